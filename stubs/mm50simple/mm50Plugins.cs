// Stand-in for the host SDK's plug-in loader and assembly info (Norrevo.Multimarker.mm50Plugins, Norrevo.Multimarker.Utils).
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using mm50simple;

namespace Norrevo.Multimarker.mm50Plugins
{
    public static class Util
    {
        // Loads the DLL and creates its mmPluginBase subclass. The full path turns the callers' backslashes into
        // slashes, so that Mono finds the DLL's .config (its dllmap) next to it.
        public static mmPluginBase doLoadPlugin(string dllPath)
        {
            var asm = Assembly.LoadFrom(System.IO.Path.GetFullPath(dllPath));
            var type = asm.GetTypes().First(t => t.IsSubclassOf(typeof(mmPluginBase)) && !t.IsAbstract);
            return (mmPluginBase)Activator.CreateInstance(type);
        }
    }

    public static class mmPluginUtils
    {
        public static mmPluginBase doLoadPlugin(string dllPath) { return Util.doLoadPlugin(dllPath); }
    }
}

namespace Norrevo.Multimarker.Utils
{
    public static class mm50DllUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string myAppVersion() { return Assembly.GetCallingAssembly().GetName().Version.ToString(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string myAppTitle() { return Assembly.GetCallingAssembly().GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? ""; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string myAppDescription() { return Assembly.GetCallingAssembly().GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? ""; }
    }
}
