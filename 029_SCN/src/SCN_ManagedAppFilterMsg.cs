/*
 * Registers this instance as a Windows Forms application message filter only when Init is called,
 * not in the constructor.
 */
using System;

internal partial class SCN_ManagedAppFilterMsg : System.Windows.Forms.IMessageFilter, IDisposable
{
    public SCN_ManagedAppFilterMsg()
    {
    }
    public void Init()
    {
        System.Windows.Forms.Application.AddMessageFilter(this);
    }
    protected virtual void Dispose(bool e)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
