using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Minimal declarations of the native (C++) types that the managed half of Workflow passes only by
// pointer. The engine itself is the managed WF_Workflow (WF_Workflow.cs); a WF_WorkflowEngine*,
// ContextProxy*, ExecuterProxy* and CallbackProxy* point at blocks that hold a handle to the managed
// object, and a CFG_SubTree* handed to Init is the handle of a CFGLib tree.

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct WF_WorkflowEngine
{
	internal IntPtr handle;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ContextProxy
{
	internal IntPtr handle;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ExecuterProxy
{
	internal IntPtr handle;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct CallbackProxy
{
	internal IntPtr handle;
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CFG_SubTree
{
}

/// <summary>
/// A native string: the address of its null-terminated ANSI text.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
public struct NativeStdString
{
}

/// <summary>
/// The native reason: an int code at 0, a NativeStdString at 4 and the parent window at 36.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
public struct WF_Reason
{
}
