using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;


using System.IO;
using System.Windows.Forms;

namespace Qualerex.Managed.Helpers
{
    public class FileSystemHelper
    {          
        [DllImport("Shell32.dll")]
        private static extern int SHGetKnownFolderPath(
        [MarshalAs(UnmanagedType.LPStruct)]
                     Guid rfid,
                     uint dwFlags,
                     IntPtr hToken,
                     out IntPtr ppszPath);

        [Flags]
        public enum KnownFolderFlags : uint
        {
            SimpleIDList = 0x00000100,
            NotParentRelative = 0x00000200,
            DefaultPath = 0x00000400,
            Init = 0x00000800,
            NoAlias = 0x00001000,
            DontUnexpand = 0x00002000,
            DontVerify = 0x00004000,
            Create = 0x00008000,
            NoAppcontainerRedirection = 0x00010000,
            AliasOnly = 0x80000000
        }

        public static void DeleteFolder(string path, bool recursive)
        {
            // Without recursive, a non-empty folder throws IOException.
            Directory.Delete(path, recursive);
        }

        public static void DeleteFile(string fileName)
        {
            File.Delete(fileName);
        }

        // return 0 if there are not files under the folder
        public static int GetDirecoryFilesNum(string path, bool includeSubDirectories)
        {
            // Counts files only, not folders; a missing path throws DirectoryNotFoundException
            // rather than returning 0.
            SearchOption op = (includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            return Directory.GetFiles(path, "*", op).Length;
        }

        public static bool IsDirecoryExist(string path)
        {
            return Directory.Exists(path);
        }

        // return the first file's name in the directory, if there is no file, return an empty string.
        public static string GetDirecoryFirstFileName(string path)
        {
            // Enumerate the files in a directory
            String[] files = Directory.GetFiles(path);
            // Entries include files only, not subdirectories; order is
            // not guaranteed to be alphabetical.
            if (files.Length > 0)
            {
                return Path.GetFileName(files[0]);
            }
            return "";
        }

        // return the file's name in the directory by index, if no file exist for the index, return an empty string.
        public static string GetDirecoryFileNameByIndex(string path, int index)
        {
            // Enumerate the files in a directory
            String[] files = Directory.GetFiles(path);
            // A negative index passes this check and throws IndexOutOfRangeException; entries
            // are files only, and their order is whatever the file system returns.
            if (files.Length > 0 && index < files.Length)
            {
                return Path.GetFileName(files[index]);
            }
            return "";
        }

        // return first file that matches the pattern, if no file found, return an empty string.
        public static string GetFileNameByPattern(string path, string filter)
        {
            string[] Paths = Directory.GetFiles(path, filter);
            if (Paths.Length > 0)
            {
                return Path.GetFileName(Paths[0]);
            }
            return "";
        }

        // return newest file created that matches the pattern
        public static string GetNewestFileByPattern(string path, string filter)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            // Sorted oldest to newest by creation time, so the last element is the newest; ties
            // keep no defined winner.
            FileInfo[] fileInfo = directoryInfo.GetFiles(filter).OrderBy(p => p.CreationTime).ToArray();
            if(fileInfo.Length > 0)
            {
                return fileInfo[fileInfo.Length-1].Name;
            }
            return "";
        }

        public static long GetSizeOfFile(string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            return info.Length;
        }

        // This method Opens a FolderBrowserDialog and return the path choosen by user
        public static string OpenFolderBrowserDialog(string path, string description)
        {
            // Stays empty when the user cancels, which callers can test for.
            string selectedPath = "";

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = path;
            dlg.Description = description;
            dlg.ShowNewFolderButton = false;
            // An invisible topmost owner keeps the picker in front of other windows; the form
            // itself is never shown or disposed.
            Form form = new Form { TopMost = true };
            if (dlg.ShowDialog(form) == DialogResult.OK)
            {
                selectedPath = dlg.SelectedPath;
            }
            return selectedPath;
        }

        // This method Opens a Message Box Dialog with Ok and Cancel button
        public static bool OpenMessageBoxDialog(string message, string caption)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            DialogResult result;
            // Displays the MessageBox.
            result = MessageBox.Show(message, caption, buttons);
            return (result == DialogResult.OK);
        }

        public static string GetPath(string RegStrName, KnownFolderFlags flags)
        {
            // A negative HRESULT means failure and yields an empty string. The returned buffer is
            // allocated by the shell and is not freed here.
            if (SHGetKnownFolderPath(new Guid(RegStrName), (uint)flags, IntPtr.Zero, out IntPtr outPath) >= 0)
            {
                return Marshal.PtrToStringUni(outPath);
            }
            else
                return "";
        }
        
        public static string GetDownloadsFolder()
        {
            // Downloads has no Environment.SpecialFolder value, so it is looked up by its
            // known-folder GUID with no flags.
            return GetPath("{374DE290-123F-4565-9164-39C4925E467B}", 0);
        }

    }
}
