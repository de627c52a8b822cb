// Stand-in for the viewer's IGALib remote DIDB (the archive database on the server): it serves the
// predicates that the archive's scan calculates, one per value of a scanned column and series modality,
// with its hit count. The archive here is the patient model data file (the one XNODELib serves): the
// scanned columns are the dictionary tool's tags in the configuration (their column_name, else the tag),
// and a value's hits are the series of that modality whose node (or study, patient) holds it.
// The data file is DataFile when set (start or test), else sample/patients.xml found walking up from this
// assembly, $CFG_SETTINGS_DIR, the settings folder, the base and the current folder, as CFGLib finds settings/.
using System;
using System.Collections.Generic;
using System.IO;
using CFGLib;
using XNODELib;

namespace IGALib
{
    public interface IGA_IRemoteDidb : IGA_IBaseArchive
    {
        int get_PredicateNum();
        void get_Predicate(int i, out string sValue, out string sColumn, out string sModality, out int nHits);
    }

    public class IGA_RemoteDidbClass : IGA_IRemoteDidb
    {
        private const string ToolConfig = @"imaginet\system\applications\default\dictionary\tool";

        /// <summary>The patient model data file; null for sample/patients.xml.</summary>
        public static string DataFile { get; set; }

        private readonly List<string[]> m_predicates = new List<string[]>();
        private readonly List<int> m_hits = new List<int>();
        private readonly Dictionary<string, int> m_index = new Dictionary<string, int>();

        /// <summary>Calculates the predicates from the data file as it is now.</summary>
        public IGA_RemoteDidbClass()
        {
            Calculate(ScannedColumns());
        }

        /// <summary>The series of the archive: those of the data file as it is now.</summary>
        public static IEnumerable<XNODE_INode> ArchiveSeries()
        {
            return Series(XNODE_ModelTree.Load(DataFile ?? FindDataFile()));
        }

        private static IEnumerable<XNODE_INode> Series(XNODE_INode node)
        {
            node.Explore(null, null);
            for (int n = 0; n < node.NoChildNodes; n++)
            {
                XNODE_INode child = node.get_ChildNode(n);
                if (child.Type == XNODE_NodeType.XNODE_NT_SERIES)
                    yield return child;
                else
                    foreach (XNODE_INode series in Series(child))
                        yield return series;
            }
        }

        public int get_PredicateNum()
        {
            return m_predicates.Count;
        }

        public void get_Predicate(int i, out string sValue, out string sColumn, out string sModality, out int nHits)
        {
            sValue = m_predicates[i][0];
            sColumn = m_predicates[i][1];
            sModality = m_predicates[i][2];
            nHits = m_hits[i];
        }

        private static List<string> ScannedColumns()
        {
            List<string> columns = new List<string>();
            CFG_ITree tool = new CFG_CFGClass().get_SubTree(ToolConfig);
            if (tool == null)
                return columns;
            int tagNum = tool.get_SubTreeNum("tags");
            CFG_IPathList tags = tool.get_SubTreePaths("tags");
            for (int i = 0; i < tagNum; i++)
            {
                string tag = tags.get_PathAt(i);
                columns.Add(tool.get_DefaultValue("tags\\" + tag + "\\column_name", tag));
            }
            return columns;
        }

        private void Calculate(List<string> columns)
        {
            foreach (XNODE_INode child in ArchiveSeries())
            {
                string modality = child.get_Field("MODALITY", 0);
                foreach (string column in columns)
                {
                    string value = child.get_Field(column, -1);
                    if (value == "")
                        continue;
                    string key = column + "\n" + value + "\n" + modality;
                    int i;
                    if (m_index.TryGetValue(key, out i))
                    {
                        m_hits[i]++;
                        continue;
                    }
                    m_index[key] = m_predicates.Count;
                    m_predicates.Add(new string[] { value, column, modality });
                    m_hits.Add(1);
                }
            }
        }

        private static string FindDataFile()
        {
            List<string> starts = new List<string>();
            try { starts.Add(Path.GetDirectoryName(typeof(IGA_RemoteDidbClass).Assembly.Location)); } catch { }
            starts.Add(Environment.GetEnvironmentVariable("CFG_SETTINGS_DIR"));
            starts.Add(CFG_Store.SettingsFolder);
            starts.Add(AppDomain.CurrentDomain.BaseDirectory);
            starts.Add(Directory.GetCurrentDirectory());
            return CFG_Store.FindUp(Path.Combine("sample", "patients.xml"), starts.ToArray()) ?? Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "sample"), "patients.xml");
        }
    }
}
