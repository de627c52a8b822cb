// Stand-in for the viewer's remote report archive (REP_RemoteManager, reached by REPSTOR's native
// half): it keeps procedures and reports as files in a folder, one folder per study:
//   <archive>/<study instance uid>/procedure          the procedure's message
//   <archive>/<study instance uid>/reports/<report>   one file per report (version)
// The archive folder is settings/archive (the settings folder of stubs/CFGLib) unless given.
// The files' content is written and read by the caller. That default archive is seeded from the sample
// archive (sample/archive.xml, beside the sample patient data file, found walking up from this assembly,
// the settings folder and the current folder): each sample study that the folder lacks is written to it,
// its procedure and reports as messages (Infra's IOD_MsgWrapper), a <data> element's text as its data tag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CFGLib;
using Infra;

namespace REP_Remote
{
    public class REP_RemoteManager
    {
        private readonly string m_folder;

        public REP_RemoteManager()
            : this(Path.Combine(CFG_Store.SettingsFolder, "archive"))
        {
            seed(sample_archive());
        }

        public REP_RemoteManager(string folder)
        {
            m_folder = folder;
        }

        public string Folder
        {
            get { return m_folder; }
        }

        /// <summary>sample/archive.xml found walking up from this assembly, the settings folder and the current folder; null when there is none.</summary>
        private static string sample_archive()
        {
            return CFG_Store.FindUp(Path.Combine("sample", "archive.xml"), Path.GetDirectoryName(typeof(REP_RemoteManager).Assembly.Location), CFG_Store.SettingsFolder, Directory.GetCurrentDirectory());
        }

        /// <summary>Writes each study of the sample archive that this archive lacks: its reports, then its procedure.</summary>
        private void seed(string sampleFile)
        {
            if (sampleFile == null)
                return;
            foreach (XElement study in XDocument.Load(sampleFile).Root.Elements("study"))
            {
                string uid = (string)study.Attribute("STUDY_INSTANCE_UID");
                if (HasProcedure(uid))
                    continue;
                foreach (XElement report in study.Elements("report"))
                    write(ReportFile(uid, (string)report.Attribute("TAMAR_REPORT_UID")), study, report);
                write(ProcedureFile(uid), study);
            }
        }

        /// <summary>Writes the message of the elements' attributes (later ones win) and data tags (base64, type in "&lt;tag&gt;_TYPE").</summary>
        private static void write(string path, params XElement[] elements)
        {
            using (IOD_MsgWrapper msg = new IOD_MsgWrapper())
            {
                foreach (XElement element in elements)
                {
                    foreach (XAttribute a in element.Attributes())
                        msg.SetTag(a.Name.LocalName, a.Value);
                    foreach (XElement data in element.Elements("data"))
                    {
                        msg.SetTag((string)data.Attribute("tag"), Convert.ToBase64String(Encoding.UTF8.GetBytes(data.Value)));
                        msg.SetTag((string)data.Attribute("tag") + "_TYPE", (string)data.Attribute("type"));
                    }
                }
                IOD_MsgWrapper.Serialize(msg, path, false);
            }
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
