// Stand-in for the host SDK's run-time environment (mm50simple.実行環境): folders from env vars, icon, colours.
using System;
using System.Drawing;
using System.IO;

namespace mm50simple
{
    public class 実行環境
    {
        public static Icon AppIcon { get { return SystemIcons.Application; } }

        public static class フォルダ
        {
            public static string 設定フォルダ { get { return xFolder("MM_SETTINGS_DIR", "設定"); } }
            public static string 出力先フォルダ { get { return xFolder("MM_OUTPUT_DIR", "出力"); } }
            public static string AppFolderPath { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); } }

            internal static string xFolder(string env, string name)
            {
                string path = Environment.GetEnvironmentVariable(env);
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mm50", name);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static class 色設定
        {
            static readonly int[] テーマ色 = { 0x2E5C8A, 0x4A7EBB, 0xDCE6F2 };
            static readonly int[] 判定値色 = { 0xFFFFFF, 0xCCE5FF, 0xCCFFCC, 0xFFFFCC, 0xFFE0B3, 0xFFC2C2, 0xFF9999, 0xE0C2FF, 0xD9D9D9, 0xB3B3B3 };

            public static Color rz20テーマ色(int n) { return Color.FromArgb(255, Color.FromArgb(テーマ色[n % テーマ色.Length])); }
            public static Color mm40判定値色(int n) { return Color.FromArgb(255, Color.FromArgb(判定値色[n % 判定値色.Length])); }
        }
    }
}
