using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PACS.SessionManager.ManagedWrapper
{
    /// <summary>
    /// The native side's PS360 method; Module1.tranform_method_enum maps each member to the
    /// PS360MethodM member of the same name.
    /// </summary>
    public enum PS360Method
    {
        NONE,
        INIT,
        LOGON,
        OPEN,
        OPEN_MULTIPLE,
        RAISE_REPORT_STATUS_CHANGED,
        SAVE,
        SIGN,
        DISCARD,
        SHOW,
        REPORT_WAS_OPENED_BY_PS360,
        CLOSE_PS360,
        UPDATE_AUTO_SIGN_OP
    }

    /// <summary>
    /// Native study record: its first member is the vector (std.aw) that Module1 copies and clears.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct StudyDataWrapper
    {
        private long _data;
    }

    /// <summary>
    /// Native extra study record, laid out like StudyDataWrapper.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct StudyExtraDataWrapper
    {
        private long _data;
    }
}
