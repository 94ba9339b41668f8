using System.Runtime.InteropServices;
using System.Text;

namespace ZalsaLor
{
    // see https://msdn.microsoft.com/en-us/library/ms724353(v=VS.85).aspx
    public class INIFileProcesses
    {
        /// <summary>
        /// Full path of the INI-format file used by every read and write.
        /// </summary>
        public string path;

        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        public INIFileProcesses(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Write Data to the INI File.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Read Data Value From the INI File.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // Reads at most 254 characters plus terminator. A missing key or section yields an
            // empty string, and the count of characters returned is not used.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }

    }//class INIFile
}//namespace ZalsaLor
