// Stand-in for the host SDK's extension folder (mm50simple.拡張.dllPath): plug-in DLLs sit in the host's folder.
namespace mm50simple.拡張
{
    public static class dllPath
    {
        public static string FolderPath() { return 実行環境.フォルダ.AppFolderPath; }
    }
}
