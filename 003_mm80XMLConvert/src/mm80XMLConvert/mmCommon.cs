/*
 * Reads values from INI files through the Win32 GetPrivateProfileString call and returns them as a
 * string, an int or a bool. The typed readers ask for an empty default and fall back to the
 * caller's default whenever parsing fails, which also covers a missing key.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace mm80XMLConvert
{
    public class mmCommon
    {
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        [DllImport("KERNEL32.DLL")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName);

        public string FileReadIni(string iniFilePath, string section, string key, string dfstr)
        {
            // 1024 characters is the largest value returned; longer values are cut off by the API.
            StringBuilder RetVal = new StringBuilder(1024);
            GetPrivateProfileString(section, key, dfstr, RetVal, Convert.ToUInt32(RetVal.Capacity), iniFilePath);
            return RetVal.ToString();
        }

        public int FileReadIniNumber(string iniFilePath, string section, string key, int dfnum)
        {
            string keyS = "";
            int keyD = 0;

            // An empty default makes a missing key fail to parse, so dfnum is returned. For
            // example, "12" gives 12, while "" or "abc" gives dfnum.
            keyS = FileReadIni(iniFilePath, section, key, "");

            try
            {
                keyD = int.Parse(keyS);
            }
            catch
            {
                keyD = dfnum;
            }
            return keyD;
        }

        public bool FileReadIniBoolean(string iniFilePath, string section, string key, bool dfbl)
        {
            string keyS = "";
            bool keyD = false;

            keyS = FileReadIni(iniFilePath, section, key, "");

            try
            {
                // Convert.ToBoolean accepts only "True" or "False" in any letter case. Values such
                // as "1" or "" throw and yield dfbl.
                keyD = System.Convert.ToBoolean(keyS);
            }
            catch
            {
                keyD = dfbl;
            }

            return keyD;
        }

    }
}
