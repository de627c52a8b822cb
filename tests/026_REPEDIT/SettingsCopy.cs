using System.IO;
using System.Runtime.CompilerServices;

namespace Tests
{
    /// <summary>The repository's root and copies of its settings, for the editor tests that start the reporting module over a copy.</summary>
    static class SettingsCopy
    {
        internal static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(from)) CopyTree(d, Path.Combine(to, Path.GetFileName(d)));
        }

        internal static string Root([CallerFilePath] string sFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sFile), "..", ".."));
        }
    }
}
