// Stand-in for the viewer's remote report archive (REP_RemoteManager, reached by REPSTOR's native
// half): it keeps procedures and reports as files in a folder, one folder per study:
//   <archive>/<study instance uid>/procedure          the procedure's message
//   <archive>/<study instance uid>/reports/<report>   one file per report (version)
// The archive folder is settings/archive (the settings folder of stubs/CFGLib) unless given.
// The files' content is written and read by the caller.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CFGLib;

namespace REP_Remote
{
    public class REP_RemoteManager
    {
        private readonly string m_folder;

        public REP_RemoteManager()
            : this(Path.Combine(CFG_Store.SettingsFolder, "archive"))
        {
        }

        public REP_RemoteManager(string folder)
        {
            m_folder = folder;
        }

        public string Folder
        {
            get { return m_folder; }
        }

        private static string safe(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }

        private string study_folder(string studyUid)
        {
            return Path.Combine(m_folder, safe(studyUid));
        }

        /// <summary>The file of a study's procedure (its folder is made).</summary>
        public string ProcedureFile(string studyUid)
        {
            Directory.CreateDirectory(study_folder(studyUid));
            return Path.Combine(study_folder(studyUid), "procedure");
        }

        public bool HasProcedure(string studyUid)
        {
            return File.Exists(Path.Combine(study_folder(studyUid), "procedure"));
        }

        /// <summary>The study uids of every archived procedure.</summary>
        public List<string> StudyUids()
        {
            if (!Directory.Exists(m_folder))
                return new List<string>();
            return Directory.GetDirectories(m_folder).Where(d => File.Exists(Path.Combine(d, "procedure")))
                .Select(Path.GetFileName).OrderBy(n => n).ToList();
        }

        /// <summary>The file of one report of a study (its folder is made).</summary>
        public string ReportFile(string studyUid, string reportUid)
        {
            string reports = Path.Combine(study_folder(studyUid), "reports");
            Directory.CreateDirectory(reports);
            return Path.Combine(reports, safe(reportUid));
        }

        /// <summary>The report files of a study, oldest first.</summary>
        public List<string> ReportFiles(string studyUid)
        {
            string reports = Path.Combine(study_folder(studyUid), "reports");
            if (!Directory.Exists(reports))
                return new List<string>();
            return Directory.GetFiles(reports).OrderBy(f => File.GetLastWriteTimeUtc(f)).ThenBy(f => f).ToList();
        }
    }
}
