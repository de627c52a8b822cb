/*
 * Holds small data carriers: a pair of procedure and report indexes, an event argument that wraps
 * one such pair under the string "reporting.copy.prior.from.browser", and field mappings grouped
 * in a dictionary whose keys ignore case. CopyPriorToEditorEventArgs builds its CopyPriorInfo in
 * the constructor and exposes it read-only, and the pair's setters are private, so the indexes
 * cannot change after creation. DiagnosticAideContainer maps a string key to a list of
 * DiagnosticAideFieldMapping entries, each carrying a field code, a bullet-list flag and a code
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace REPINFRA
{
    /// <summary>
    /// Wrapper class of the connection between the Prior and the procedure index and the report index of the prior
    /// </summary>
    public class CopyPriorInfo
    {
        public CopyPriorInfo(int procedureIndex, int reportIndex)
        {
            ProcedureIndex = procedureIndex;
            ReportIndex = reportIndex;
        }

        /// <summary>
        /// The procedure index
        /// </summary>
        public int ProcedureIndex { get; private set; }

        /// <summary>
        /// The report index
        /// </summary>
        public int ReportIndex { get; private set; }
    }

    public class CopyPriorToEditorEventArgs : BaseEventArgs
    {
        private CopyPriorInfo m_copyPriorInfo;
        public CopyPriorToEditorEventArgs(int procedureIndex, int reportIndex)
            : base("reporting.copy.prior.from.browser")
        {
            m_copyPriorInfo = new CopyPriorInfo(procedureIndex, reportIndex);
        }

        public CopyPriorInfo CopyPriorInfo { get { return m_copyPriorInfo; } }
    }

    public class DiagnosticAideFieldMapping
    {
        public string FieldCode { get; protected set; }
        public bool UseBulletList { get; protected set; }
        public Dictionary<string, string> ToolsCodeDic { get; protected set; }
        
        public DiagnosticAideFieldMapping(string fieldCode, bool useBulletList, Dictionary<string, string> codesDic)
        {
            FieldCode = fieldCode;
            UseBulletList = useBulletList;
            ToolsCodeDic = codesDic;
        }
        public DiagnosticAideFieldMapping(string fieldCode, bool useBulletList)
        {
            FieldCode = fieldCode;
            UseBulletList = useBulletList;
            // This constructor makes an empty code dictionary that compares keys with the
            // invariant culture and ignores case, so "CT" and "ct" hit one entry; the other
            // constructor keeps the caller's dictionary, with its own comparer, or null.
            ToolsCodeDic = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }
    }

    public class DiagnosticAideContainer : Dictionary<string, List<DiagnosticAideFieldMapping>>
    {
        public DiagnosticAideContainer()
            : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }
    }
}
