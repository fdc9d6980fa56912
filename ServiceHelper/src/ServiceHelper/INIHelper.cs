/*
 * Reads and writes key values in a single INI file through the Win32 private-profile functions,
 * using a file path fixed at construction.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ServiceHelper
{
    public class INIHelper
    {
        private const string fileName = "kernel32";

        [DllImport(fileName)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport(fileName)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        private string sPath;
        public INIHelper(string path)
        {
            sPath = path;
        }
        public void WriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, sPath);
        }

        public string ReadValue(string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);
            // The 255-character buffer caps a returned value at 254 characters plus the
            // terminator. A missing section or key yields the empty default.
            GetPrivateProfileString(section, key, "", temp, 255, sPath);
            return temp.ToString();
        }
    }
}
