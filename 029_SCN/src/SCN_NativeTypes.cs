/*
 * Declares opaque value types for native C++ classes so that managed code can name them and hold
 * pointers to them. Each is an empty sequential struct whose Size attribute fixes what sizeof
 * reports: 4 bytes for all of them except the one-byte iterator tag. Nesting and the std and ATL
 * namespaces give some types qualified names, so equal simple names in different scopes are
 * different types. SCN_ButtonPressImitation alone has behaviour: a key press is first raised to
 * SCN_Viewer's listeners, then opens the dictionary maintenance tool if the shortcut manager binds
 * the key to that command. A flags enum of the worklist's operation bits ends the file.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that SCN's managed half only passes by pointer:
// the viewer's SCN managers, commands and workflow handlers, COM/ATL and STL helpers and the
// compiler's own nested structs. Their layouts live in the absent native half.

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ACMD_BaseCmdImpl
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ACMD_IBaseCmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ACMD_IProducer
{
}

/// <summary>
/// This global CComBSTR and ATL.CComBSTR further down are two unrelated types, so a pointer to one
/// converts to the other only through an explicit unsafe cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CComBSTR
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CFG_ITree
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct LM2_DockableElementDesc
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_PMUICmdImpl
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_ReportingCmdImpl
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_UICmdImpl
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_AppRepLoadAdditionalStudiesCmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_AppRepRequestCmd
{
}

/// <summary>
/// A 4-byte struct with no fields; its one method reads nothing from the instance, so it behaves
/// the same whatever the pointer it is called through holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_ButtonPressImitation
{
    /// <summary>
    /// The viewer presses the button that the shortcut's key is bound to (its stand-in raises
    /// SCN_Viewer.ButtonPress); the client-tools button of the dictionary maintenance tool opens
    /// the tool.
    /// </summary>
    public void NotifyPressEvent(int keyCode, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
    {
        // This raise comes first, so SCN_Viewer's subscribers see every press, including the one
        // that opens the dictionary tool, before that tool's login starts.
        SCN.SCN_Viewer.RaiseButtonPress(keyCode, bShiftPressed, bCtrlPressed, bAltPressed);
        // The lookup uses the same key code and all three modifier flags, so Ctrl+K and plain K
        // can be bound to different tools; only an exact match with the dictionary maintenance
        // command goes on.
        if (Talredex.Wnd_ShortcutManager.Instance.GetToolID(keyCode, bShiftPressed, bCtrlPressed, bAltPressed) == Talredex.AECommand.AE_SCN_CLIENT_TOOLS_DICTIONARYMAINTENANCE)
        {
            // The returned form is not kept. It is null when the login is refused or cancelled,
            // and otherwise the tool's window closes itself on the controller's Exit, so nothing
            // here has to hold it.
            SCN.SCN_ViewerWindows.OpenDictionaryTool();
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_ManagedApp
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_ManagedServices
{
}

/// <summary>
/// This is the only public declaration among these structs, so it can appear in signatures of
/// public members. Making it internal would fail to compile wherever a public member exposes it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
public struct SCN_PMAManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_RepHandler
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_RepProducer
{
}

/// <summary>
/// Its handlers are nested types, named SCN_Workflow.LoadHandler and so on. They never clash with
/// top-level types of the same simple name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_Workflow
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AddImagesHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct BrowseReportsHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CancelHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CloseHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ConfirmHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct DictateReportHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct DoneTranscribeHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HoldHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LoadAutoPrintHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LoadHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LoadNextStudyHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LoadRISStudyHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LoadStudyHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct OperationHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct PlayReportHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct PreliminarySignHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RISAddImagesHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SignHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct TranscribeHandler
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WorklistOperationHandler
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SN_IManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct UI_IDesktop
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct WF_Reason
{
}

/// <summary>
/// sizeof reports 4 for this declaration, whatever the native object's real size, so managed code
/// should only pass pointers to it and never size buffers or copy values by it. The same holds for
/// tagVARIANT and every other declaration here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct _GUID
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct _bstr_t
{
    /// <summary>
    /// Referenced as _bstr_t.Data_t; it is a separate type from its enclosing struct, not a field
    /// of it, so _bstr_t itself stays an empty 4-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct Data_t
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct fa
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct hh
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ia
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ib
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ie
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ig
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ih
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct nc
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct tagVARIANT
{
}

/// <summary>
/// ACMD_BaseCmd and ACMD_BaseCmdImpl are separate types with no conversion between them. The same
/// holds for SCMD_PMUICmd, SCMD_ReportingCmd and SCMD_UICmd and their Impl counterparts.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct ACMD_BaseCmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CINE_AppEndCineCmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct NativeHandle
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct REPMAIN_IListener
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_PMUICmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_ReportingCmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCMD_UICmd
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SCN_CmdWrapper
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct SN_AddReportingCrnCmd
{
}

namespace std
{
    /// <summary>
    /// These are C# types in a namespace called std, reached as std.bd and so on. The name only
    /// mirrors the native side's qualification and brings in nothing of the C++ library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct bd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oc
    {
    }


    /// <summary>
    /// The only declaration sized 1: an empty C++ class still takes one byte, so sizeof here
    /// reports 1 rather than 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct bv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct bx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct fz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct hy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ik
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ip
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct it
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct iu
    {
        /// <summary>
        /// iu, iv, iw, lu and mw each nest their own _Node, and the five _Node types are distinct.
        /// Code must name the outer type, as in std.iu._Node, to pick the right one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct iv
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct iw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ix
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct iz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ja
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct jb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct jc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lu
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oo
    {
    }
}

namespace ATL
{
    /// <summary>
    /// Types in this namespace are reached as ATL.gg and so on. ATL.CComBSTR and ATL.nc differ from
    /// the global CComBSTR and nc declared above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CComBSTR
    {
    }

    /// <summary>
    /// A separate type from the global nc, even though both are empty 4-byte structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ic
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct id
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ii
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct im
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct io
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct jd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct je
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct jj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct li
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ll
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct lr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ls
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct my
    {
    }
}

// The worklist's workflow operation masks (WL type library), one bit each.
[System.Flags]
internal enum __MIDL___MIDL_itf_wl_0000_0000_0012
{
    /// <summary>
    /// Each member is a distinct power of two, so any set of operations fits in one value. For
    /// example, WF_LOAD_STUDY_MASK | WF_SIGN_MASK is 0x2 | 0x2000 = 0x2002, and an operation is
    /// present when value &amp; mask is non-zero.
    /// </summary>
    WF_LOAD_EXCUTE_MASK = 0x1,
    WF_LOAD_STUDY_MASK = 0x2,
    WF_LOAD_AUTOPRINT_MASK = 0x4,
    WF_LOAD_NEXT_STUDY_MASK = 0x8,
    WF_LOAD_RIS_MASK = 0x10,
    WF_RIS_ADD_IMAGES_MASK = 0x20,
    WF_ADD_IMAGES_MASK = 0x40,
    /// <summary>
    /// A report-creation bit with no nested SCN_Workflow handler type declared for it, unlike most
    /// of the other bits.
    /// </summary>
    WF_CREATE_REPORT_MASK = 0x80,
    WF_BROWSE_REPORTS_MASK = 0x100,
    WF_PLAY_REPORT_MASK = 0x200,
    WF_TRANSCRIBE_MASK = 0x400,
    WF_DONE_TRANSCRIBE_MASK = 0x800,
    WF_PRELIMINARY_SIGN_MASK = 0x1000,
    WF_SIGN_MASK = 0x2000,
    WF_CONFIRM_MASK = 0x4000,
    /// <summary>
    /// A value with WF_HOLD_MASK and WF_CANCEL_MASK is 0x8000 | 0x10000 = 0x18000; clearing one is
    /// value &amp; ~WF_HOLD_MASK, which leaves 0x10000.
    /// </summary>
    WF_HOLD_MASK = 0x8000,
    WF_CANCEL_MASK = 0x10000,
    WF_CLOSE_MASK = 0x20000,
    /// <summary>
    /// The highest bit, 2 to the 18th. The nineteen members take bits 0 through 18, so a new member
    /// would start at 0x80000; reusing a value would merge two operations into one bit.
    /// </summary>
    WF_INCLUDE_STUDY_MASK = 0x40000
}

// The PMA manager's toggle kinds (SCN type library).
internal enum __MIDL___MIDL_itf_SCN_0000_0000_0002
{
}
