using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// The repository's root and new copies of its settings, and the controls, dialogs and message loop as the tests
    /// drive them: the helpers of every folder (the folders that build alone include this file; the editor tests'
    /// start-up is in tests/026_REPEDIT/SettingsCopy.cs).
    /// </summary>
    static partial class SettingsCopy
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

        /// <summary>
        /// A new copy of the repository's settings in the temporary folder: settings/ of an installation root whose name
        /// starts with prefix (the spooler process finds the settings under the root it is given); the caller may delete the root.
        /// </summary>
        internal static string NewSettings(string prefix)
        {
            string settings = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N"), "settings");
            CopyTree(Path.Combine(Root(), "settings"), settings);
            string archive = Path.Combine(settings, "archive"); // the archive stand-in's folder, which runs fill: it starts from the sample
            if (Directory.Exists(archive)) Directory.Delete(archive, true);
            return settings;
        }

        /// <summary>Answers the first visible form of type T once it shows (answer returns true when it did); the caller disposes the timer.</summary>
        internal static Timer Answer<T>(Func<T, bool> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(30); // a dialog left open must not hang the test
            bool answering = false; // an answer that opens a dialog runs its message loop, where the timer ticks again
            timer.Tick += (s, e) =>
            {
                if (answering) return;
                answering = true;
                try
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        var form = f as T;
                        if (form != null && form.Visible && answer(form)) return;
                    }
                    if (DateTime.Now > deadline) { timer.Stop(); foreach (Form f in Application.OpenForms) if (f is T) { f.Close(); return; } }
                }
                finally
                {
                    answering = false;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the message loop until done or the seconds are over.</summary>
        internal static void Pump(Func<bool> done, double seconds = 5)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>The first control of type T inside the parent (depth first).</summary>
        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }
    }
}
