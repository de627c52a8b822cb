/*
 * Declares opaque value types that the managed code only handles through pointers: window, command
 * and helper types in WndA, C++ standard library shapes in std, and ATL shapes in ATL. Every
 * struct has no fields, a sequential layout with Size = 4 and the NativeCppClass attribute. So
 * sizeof reports 4, pointer arithmetic steps 4 bytes, and contents can only be reached by raw
 * casts like the int writes in Module1. Nested structs and memberless enums only supply qualified
 * type names. Where one simple name exists in two namespaces, C# name lookup decides which one a
 * bare reference means.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that WndA's managed half only passes by pointer:
// the viewer's window and command objects (WND.dll), COM/ATL, STL and Rogue Wave helpers and the
// compiler's own nested structs. Their layouts live in the absent native half.

namespace WndA
{
    /// <summary>
    /// The ACMD-prefixed declarations have no relation to each other in C#. A pointer to
    /// ACMD_BaseCmdImpl cannot stand where an ACMD_BaseCmd pointer is expected without an explicit
    /// cast, and the compiler does not check that cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ACMD_AsyncTarget
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ACMD_BaseCmd
    {
    }

    /// <summary>
    /// Module1.fjk takes two pointers of this type and has an empty body, so neither the target nor
    /// the source is read or written there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ACMD_BaseCmdImpl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ACMD_BaseCmdNoCOM
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ACMD_IProducer
    {
    }

    /// <summary>
    /// AlgJunkForVC7Linking and AlgJunkForVC7LinkingAlg are two distinct types. A signature that
    /// names one will not accept a pointer to the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AlgJunkForVC7Linking
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct AlgJunkForVC7LinkingAlg
    {
    }

    /// <summary>
    /// Declared as a struct, so it does not derive from System.Exception, and a C# catch clause
    /// cannot name it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CException
    {
    }

    /// <summary>
    /// HINSTANCE__, HKEY__, HRSRC__ and HWND__ follow the Windows naming for handle tag structs. In
    /// that convention a handle is a pointer to such a struct, and only its address carries
    /// meaning.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HINSTANCE__
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HKEY__
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HRSRC__
    {
    }

    /// <summary>
    /// Module1.SetTimer takes an HWND__* and Ref_HWND stores one. Both use it only as an address:
    /// Ref_HWND compares and hashes the pointer value, never the 4 bytes behind it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HWND__
    {
    }

    /// <summary>
    /// Declares no methods, so from C# it can only be stored and passed on as a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IMG_ImageInterface
    {
    }

    /// <summary>
    /// Module1.dvq writes an IUnknown address into a bq without calling AddRef or any other method,
    /// and this empty declaration offers no methods to call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct IUnknown
    {
    }

    /// <summary>
    /// The RW-prefixed declarations up to RWThreadImp share the same opaque form.
    /// RWSlistCollectables and RWSlistCollectablesPRWGVector are separate types despite their
    /// common prefix.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWCondition
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWDate
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWSlistCollectables
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWSlistCollectablesPRWGVector
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWStringID
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWTHRHandle
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWTHRxmsg
    {
    }

    /// <summary>
    /// ThreadLocalDestructor is nested, so it is written RWThreadImp.ThreadLocalDestructor. Nesting
    /// adds nothing to the outer struct, which stays at 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct RWThreadImp
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct ThreadLocalDestructor
        {
        }
    }

    /// <summary>
    /// Many SCMD_ declarations have an I-prefixed twin, such as SCMD_IDragEnterCmd beside
    /// SCMD_DragEnterCmd. C# structs cannot inherit from one another, so converting a pointer
    /// between twins needs an explicit cast that the compiler will not check.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_ApplicationCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_DragEnterCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_DragOverCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_DragStartCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_DropCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_ExternalShortcutCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IApplicationCmd
    {
    }

    /// <summary>
    /// SCMD_IBaseCmd has no declared link to ACMD_BaseCmd or to any SCMD_I interface that follows.
    /// Each is its own pointer type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IBaseCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IDragEnterCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IDragOverCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IDropCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IExternalShortcutCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IKeyboardCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IMouseButtonCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IMouseMoveCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IPopupClosedCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IRenditionCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IRibbonMenuCreateCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_ISliderCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_ITimerCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IUICmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IWindowFocusCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IWindowResizeCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_IWindowSizingCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_KeyboardCmd
    {
    }

    /// <summary>
    /// Several concrete commands, such as SCMD_MouseActivateCmd, SCMD_MouseWheelCmd and
    /// SCMD_ProcessFinishedCmd, have no I-prefixed twin in this file, yet they are declared in the
    /// same opaque way.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_MouseActivateCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_MouseButtonCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_MouseMoveCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_MouseWheelCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_PopupClosedCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_ProcessFinishedCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_RenditionCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_RibbonMenuCreateCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_SliderCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_TimerCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_UICmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowActivateCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowCloseCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowFocusCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowPaintCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowResizeCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowRestoreCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SCMD_WindowSizingCmd
    {
    }

    /// <summary>
    /// SR_GraphRenderer and WndA_GraphRenderer further down are distinct types, so a pointer to one
    /// cannot stand in for the other without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct SR_GraphRenderer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct Tmr_LogFile
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_ButtonOrientedCmd
    {
    }

    /// <summary>
    /// Module1.fjl receives a pointer to this command and returns without touching it, so the
    /// command's memory is neither cleared nor released by that call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_ChangeTabsModeCmd
    {
    }

    /// <summary>
    /// Module1.fsv accepts a pointer to this type and does nothing with it.
    /// WNDA_GDAStripWavingModeCmd below is a separate type, so fsv does not accept it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_GDAStripModeCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_GDAStripWavingModeCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_ITaskUpdate
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_TabCmd
    {
    }

    /// <summary>
    /// Module1.InitTaskProgressFactoryWrapper writes the address of a newly allocated
    /// TaskProgressFactoryRoot into the first 4 bytes of one of these. Module1.factoryInstance is
    /// declared as a pointer to this type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_TaskProgressFactoryWrapper
    {
    }

    /// <summary>
    /// Module1.InitTaskProgressWrapper writes zeros through a pointer to this type and allocates
    /// nothing, so the caller must supply the memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDA_TaskProgressWrapper
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WNDM_IBarBuilderWrapper
    {
    }

    /// <summary>
    /// WndCollection keeps addresses of this type as dictionary values, Module1.dpw returns such a
    /// pointer unchanged, and Module1.dse ignores it. None of them read its contents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_BaseWnd
    {
    }

    /// <summary>
    /// Module1.dqd passes a pointer to this type straight back, and Module1.fjt does nothing with
    /// it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_ContainerWnd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_CustomLayoutDialogState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_DragFormats
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_GraphRenderer
    {
    }

    /// <summary>
    /// Module1.dqh returns its pointer to this type unchanged, and Module1.fxi has an empty body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_ImageWnd
    {
    }

    /// <summary>
    /// Module1.fyy takes a pointer to this type and does nothing with it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_MDIFrameWnd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_ScrollbarModeCmd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_UIPadding
    {
    }

    /// <summary>
    /// The nested enum _WndA_UserEventType has no named members. Its underlying type is int and its
    /// default value is 0, so any other value can only come from a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct WndA_UserEvent
    {
        internal enum _WndA_UserEventType
        {
        }
    }

    /// <summary>
    /// _EXCEPTION_POINTERS, _FILETIME, _GUID, _RTL_CRITICAL_SECTION and _SECURITY_ATTRIBUTES carry
    /// Windows struct names. With no fields, a by-value copy moves only the 4 declared bytes, so
    /// they are meant to be handled behind pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _EXCEPTION_POINTERS
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _FILETIME
    {
    }

    /// <summary>
    /// Every query routine in Module1, such as flp, takes riid as _GUID* and never reads it, so the
    /// requested interface id has no effect on the result.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _GUID
    {
    }

    /// <summary>
    /// _RTL_CRITICAL_SECTION and ATL.CComCriticalSection are unrelated types here. Module1.czr
    /// takes the ATL one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _RTL_CRITICAL_SECTION
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _SECURITY_ATTRIBUTES
    {
    }

    /// <summary>
    /// The three __MIDL___MIDL_itf_SCMD_ declarations differ only in their last digits, and each is
    /// its own type. Match the exact name when writing a signature.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct __MIDL___MIDL_itf_SCMD_0000_0000_0004
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct __MIDL___MIDL_itf_SCMD_0000_0000_0005
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct __MIDL___MIDL_itf_SCMD_0000_0000_0006
    {
    }

    /// <summary>
    /// Data_t is nested, so outside the struct it is written _bstr_t.Data_t. The outer struct's 4
    /// bytes do not include it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _bstr_t
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Data_t
        {
        }
    }

    /// <summary>
    /// From aat onward, the short names are used as they stand. Each is a separate opaque type, and
    /// only the signatures that mention them tell them apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aat
    {
    }

    /// <summary>
    /// A struct named en also exists in namespace ATL. Inside namespace WndA a bare en means this
    /// one, because the enclosing namespace is searched before any using directive such as using
    /// ATL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct en
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct my
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct mz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct na
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ne
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ng
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct no
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct np
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ns
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ny
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct nz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ob
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct od
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct of
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct og
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct oh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct pk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct pl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct pm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct pn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct px
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct py
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct pz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qn
    {
    }

    /// <summary>
    /// Module1.eek takes a qo pointer and does nothing with it. The nested types are written
    /// qo.Iterator and qo.Node, and the same names nested in qs and qu are different types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qo
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Iterator
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qp
    {
    }

    /// <summary>
    /// Module1.egg accepts a qq pointer and has an empty body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qr
    {
    }

    /// <summary>
    /// Module1.eeq accepts a qs pointer and has an empty body. qs.Iterator and qs.Node cannot be
    /// used where qo.Iterator or qo.Node are expected.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qs
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Iterator
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qt
    {
    }

    /// <summary>
    /// Module1.eeu takes a qu pointer and does nothing. qu nests its own Iterator and Node, in the
    /// same way as qo and qs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qu
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Iterator
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct rk
    {
    }

    /// <summary>
    /// tagMSG, tagPOINT, tagRECT and tagVARIANT use Windows tag names. Each is an opaque
    /// declaration here, to be passed by pointer like the Windows names above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tagMSG
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tagPOINT
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tagRECT
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tagVARIANT
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ts
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct tx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ty
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ua
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ub
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ud
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ue
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ug
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct uh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct uj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct uk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct um
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct un
    {
    }

    // The C++ runtime's module start-up state (CrtImplementationDetails).
    namespace b
    {
        /// <summary>
        /// Progress is a static class, so it has no instances and only scopes the State enum. Like
        /// _WndA_UserEventType, State has no named members, so its only unnamed value is the
        /// default 0.
        /// </summary>
        internal static class Progress
        {
            internal enum State
            {
            }
        }
    }
}

namespace std
{
    /// <summary>
    /// _Container_base_aux and the types after it live in the global namespace std, outside WndA.
    /// Code inside WndA therefore writes std.aak, as Module1 does, unless a using directive for std
    /// is added.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct _Container_base_aux
    {
    }

    /// <summary>
    /// Module1.fvz takes std.aak and does nothing with it. The nested aak.aal and aak.aam are
    /// distinct from the types nested in aan and aaq.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aak
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aal
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aam
        {
        }
    }

    /// <summary>
    /// Module1.fvm accepts a std.aan pointer and has an empty body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aan
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aao
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aap
        {
        }
    }

    /// <summary>
    /// Module1.fvs accepts a std.aaq pointer and leaves it untouched.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aaq
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aar
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct aas
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aau
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aav
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aaw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aax
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aay
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aaz
    {
    }

    /// <summary>
    /// aba, abb and abc each nest a type named _Node. These are three separate types, reached as
    /// aba._Node, abb._Node and abc._Node.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aba
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abb
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abc
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abd
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abg
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abi
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abj
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct abl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct adn
    {
    }

    /// <summary>
    /// std.exception, std.logic_error and std.runtime_error have no declared relation to one
    /// another. None derives from System.Exception, so a C# catch clause cannot name any of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct exception
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ios_base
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

    /// <summary>
    /// facet is nested, so from outside std it is written std.locale.facet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct facet
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct logic_error
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ok
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ou
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ow
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct qb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct rl
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct rm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct rn
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct runtime_error
    {
    }
}

namespace ATL
{
    /// <summary>
    /// CComAutoDeleteCriticalSection, CComCriticalSection and CComSafeDeleteCriticalSection are
    /// three unrelated structs here. Module1 imports this namespace with using ATL and passes only
    /// CComCriticalSection, to czr, which returns 0 without reading it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CComAutoDeleteCriticalSection
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CComCriticalSection
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CComSafeDeleteCriticalSection
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aaa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aab
    {
    }

    /// <summary>
    /// Module1.fnr takes ATL.aac and does nothing with it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aac
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aad
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct aae
    {
    }

    /// <summary>
    /// Module1.dvq stores an IUnknown address in the first 4 bytes of a bq, which is the whole
    /// declared size of the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct bq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct bu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct dh
    {
    }

    /// <summary>
    /// dx is nested, so it is written ATL.dw.dx from outside this namespace.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct dw
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct dx
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct dy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct dz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct eb
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ec
    {
    }

    /// <summary>
    /// From WndA code this struct is reachable only as ATL.en, because a bare en resolves to
    /// WndA.en first. In a file outside both namespaces that imports both WndA and ATL, a bare en
    /// is a compile-time ambiguity error.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct en
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct gk
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zv
    {
    }

    /// <summary>
    /// Module1.fmn takes ATL.zw and does nothing with it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zy
    {
    }

    /// <summary>
    /// Module1.fnc takes ATL.zz and has an empty body, so the struct's 4 bytes are left as they
    /// were.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct zz
    {
    }
}
