/*
 * Reads and writes key/value entries of a single INI file through the Win32 profile-string
 * functions, using the file path given at construction.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace NORTEZO_Replication
{
    public class IniFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// INIPath
        /// </summary>
        /// <param name="INIPath">INIPath کد آدرس فایل  کانفیگ برنامه در حال اجرا می باشد</param>
        public IniFile(string INIPath) { path = INIPath; }

        /// <summary>
        /// The API's return value is discarded, so the caller gets no signal if the write does not
        /// take effect. A path without a folder is resolved by Windows against the Windows
        /// directory.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters, so a longer value comes back truncated. A missing
            // section or key returns the "" passed as the default.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();

        }
    }
}
