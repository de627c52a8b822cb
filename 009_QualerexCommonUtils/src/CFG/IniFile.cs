/*
 * Reads and writes keys in a Windows INI file at Path through the kernel32 profile-string
 * functions, without any caching.
 */
using System.IO;
using System.Text;
using System.Runtime.InteropServices;


namespace Qualerex.Common.Utils.CFG
{
    public class IniFile
    {
        public string Path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        public IniFile(string path)
        {
            Path = path;
        }

        public void Write(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, this.Path);
        }

        /// <summary>
        /// Returns an empty string when the section or key is missing. Values longer than size - 1
        /// characters are cut to fit the buffer.
        /// </summary>
        public string Read(string section, string key, int size = 1024)
        {
            var sb = new StringBuilder(size);
            GetPrivateProfileString(section, key, string.Empty, sb, size, this.Path);
            return sb.ToString();
        }

    }
}
