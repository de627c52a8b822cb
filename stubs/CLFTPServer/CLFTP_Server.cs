// Stand-in for the imaging server's command-line service (CLFTP server), which 007's CLFTPWrapper hands its
// commands to when the server it names is this machine. The server's archive is the patient data file that the
// IGALib stand-in's remote DIDB counts its predicates over. One command is served, "Calculate Predicates", whose
// command line names the columns to scan (separated by spaces): the archive's series are scanned, and each tag of
// the dictionary tool's configuration whose column is named gets the scan's date (last_scan), the series scanned
// (series_count) and those per modality (modalities\<MODALITY>), between the scan's start_timestamp and
// finish_timestamp. The values that the tool then reads (GetAllPredicates) are the remote DIDB's, over the same data.
using System;
using System.Collections.Generic;
using CFGLib;
using IGALib;
using XNODELib;

namespace CLFTPServer
{
    public static class CLFTP_Server
    {
        private const string ToolConfig = @"imaginet\system\applications\default\dictionary\tool";

        /// <summary>Runs a command: 0 when done, -1 for a command the server does not know; output tells which.</summary>
        public static int RunCommandLine(string title, string commandLine, string input, out string output)
        {
            if (title != "Calculate Predicates")
            {
                output = "Unknown command '" + title + "'";
                return -1;
            }
            CFG_CFGClass cfg = new CFG_CFGClass();
            cfg.set_Value(ToolConfig + @"\start_timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Dictionary<string, int> series = new Dictionary<string, int>();
            int seriesCount = 0;
            foreach (XNODE_INode node in IGA_RemoteDidbClass.ArchiveSeries())
            {
                string modality = node.get_Field("MODALITY", 0);
                int count;
                series.TryGetValue(modality, out count);
                series[modality] = count + 1;
                seriesCount++;
            }

            List<string> columns = new List<string>(commandLine.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            CFG_ITree tool = cfg.get_SubTree(ToolConfig);
            int tagNum = tool.get_SubTreeNum("tags");
            CFG_IPathList tags = tool.get_SubTreePaths("tags");
            int scanned = 0;
            for (int i = 0; i < tagNum; i++)
            {
                string tag = ToolConfig + @"\tags\" + tags.get_PathAt(i);
                if (!columns.Contains(tool.get_DefaultValue(@"tags\" + tags.get_PathAt(i) + @"\column_name", tags.get_PathAt(i)).ToUpper()))
                    continue;
                cfg.set_Value(tag + @"\last_scan", DateTime.Now.ToString("yyyy-MM-dd"));
                cfg.set_IntValue(tag + @"\series_count", seriesCount);
                cfg.DeleteSubTree(tag + @"\modalities");
                foreach (KeyValuePair<string, int> modality in series)
                    cfg.set_IntValue(tag + @"\modalities\" + modality.Key, modality.Value);
                scanned++;
            }
            cfg.set_Value(ToolConfig + @"\finish_timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            output = "Predicates calculated for " + scanned + " tag(s) over " + seriesCount + " series";
            return 0;
        }
    }
}
