using System;
namespace mmHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args) { Console.WriteLine("host"); }
    }
}
