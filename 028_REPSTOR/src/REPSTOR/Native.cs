// The parts of REPSTOR's native (C++/CLI) half that the managed code names: native structs passed
// only by pointer, the remote engine's types, and the module functions over a report message.
using System.Runtime.InteropServices;
using Infra;

namespace REPSTOR
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Dicom_Msg { private long _data; }

    [StructLayout(LayoutKind.Sequential)]
    public struct Tmr_PID { private long _data; }

    [StructLayout(LayoutKind.Sequential)]
    public struct REP_RemoteFactory { private long _data; }

    [StructLayout(LayoutKind.Sequential)]
    public struct REP_RemoteManager { private long _data; }

    /// <summary>Where fetched report data is taken from.</summary>
    public enum ReturnDataFrom
    {
        XMLReport = 0,
        DicomReport = 1,
    }

    public enum ReturnDataFromManaged
    {
        XMLReport = 0,
        DicomReport = 1,
    }

    /// <summary>Whether a fetch also takes structured reports (SR) of the study.</summary>
    public enum MDLHasSrEnumManaged
    {
        MDLHasSrDoNotCare = 0,
        MDLHasSrNo = 1,
        MDLHasSrYes = 2,
    }

    /// <summary>The engine that fetches a procedure's reports.</summary>
    public class ReportBaseEngine : System.IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>The order of a procedure (the requested procedure's message and text).</summary>
    public class Order : IOD_MsgWrapper
    {
        private RawData m_textData;

        public Order(RawData textData)
        {
            m_textData = textData;
        }

        public RawData TextData
        {
            get { return m_textData; }
        }
    }

    internal static unsafe class Module1
    {
        /// <summary>The report type tag, naming a dictation, clinical or medilink report.</summary>
        internal const string REPORT_TYPE_TAG = "TAMAR_REPORT_TYPE";

        private static bool is_type(IOD_Msg* msg, string type)
        {
            using (IOD_MsgWrapper w = new IOD_MsgWrapper(msg, CopyFlag.DONT_COPY, OwnerFlag.NOT_OWNER))
                return string.Equals(w.GetTag(REPORT_TYPE_TAG), type, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Whether the report is the dictation report being recorded.</summary>
        internal static bool fql(IOD_Msg* msg)
        {
            return is_type(msg, "DICTATION") && is_type_current(msg);
        }

        private static bool is_type_current(IOD_Msg* msg)
        {
            using (IOD_MsgWrapper w = new IOD_MsgWrapper(msg, CopyFlag.DONT_COPY, OwnerFlag.NOT_OWNER))
                return !string.Equals(w.GetTag("TAMAR_REPORT_DICTATION_DONE"), "Y", System.StringComparison.OrdinalIgnoreCase);
        }

        internal static bool fox(IOD_Msg* msg)
        {
            return is_type(msg, "CLINICAL");
        }

        internal static bool fqb(IOD_Msg* msg)
        {
            return is_type(msg, "MEDILINK");
        }

        internal static bool is_dictation(IOD_Msg* msg)
        {
            return is_type(msg, "DICTATION");
        }

        /// <summary>
        /// Merges one DICOM message into another; the native message merge is absent and no job
        /// runs through it, so it reports failure.
        /// </summary>
        /// <summary>Deletes a native remote client manager (none is made here: nothing creates RemoteEngine).</summary>
        internal static void eci(REP_RemoteManager* manager, uint flags)
        {
        }

        internal static int fno(Dicom_Msg* dest, Dicom_Msg* src, bool overwrite, bool deep)
        {
            return -1;
        }
    }
}
