/*
 * Wraps the Win32 profile-string functions so that one object reads and writes section/key values
 * in the single INI file whose path it was given.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace WebQQ
{
    public class Ini
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val,string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        //定义Ini文件路径
        private string sPath = null;

        public Ini(string path)
        {
            this.sPath = path;
        }

        public void WriteValue(string section, string key, string value)
        {
            // Writes straight to the file on every call and creates the section or key if it is
            // missing.
            WritePrivateProfileString(section, key, value, this.sPath);
        }

        public string ReadValue(string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);
            // Reads at most 254 characters into the buffer. A missing key or file yields the empty
            // default.
            GetPrivateProfileString(section, key, "", temp, 255, this.sPath);
            return temp.ToString();
        }
    }
}
