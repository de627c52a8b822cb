using System;

namespace Qualerex.Infra.Util
{
/******************************************************************************************************************/
/*                        MUtil_GarbageCleaner                                                                    */
/*                                                                                                                */
/******************************************************************************************************************/

public class MUtil_GarbageCleaner: IDisposable
{
    static MUtil_GarbageCleaner m_singleton = null;

    unsafe static Mutex *m_Mutex;

    /// <summary>
    /// The static constructor allocates 64 bytes of native memory and builds the shared native
    /// Mutex in it once for the whole type.
    /// </summary>
    static unsafe MUtil_GarbageCleaner()
    {
        Mutex *l_memory = (Mutex*)MUtil_GarbageCleanerpinvoke.allocate(64);
        bool l_constructed = false;
        Mutex *l_Mutex;
        try {
            // If allocation returns null the Mutex is left null, and M_destruct then skips the
            // cleanup.
            if (l_memory != null) {
                l_Mutex = MUtil_GarbageCleanerpinvoke.construct_Mutex(l_memory);
            } else {
                l_Mutex = null;
            }
            l_constructed = true;
        } finally {
            // If construct_Mutex throws, the raw memory is freed here so it does not leak; if
            // construction succeeded, ownership passes to m_Mutex.
            if (!l_constructed) {
                MUtil_GarbageCleanerpinvoke.free(l_memory, 64);
            }
        }
        // Assigned only after construction fully succeeds, so m_Mutex is either null or a
        // constructed Mutex.
        m_Mutex = l_Mutex;
    }

    int  m_iRequestCount;

    int  m_iHandledRequestCount;

    int  m_iLastCleanCount;

    int  m_iIdleCleanRequestRate;
    int  m_iBusyCleanRequestRate;
    /// <summary>
    /// Only stores the two rates; nothing shown here reads them.
    /// </summary>
    public void   SetRates(int _idle_rate, int _busy_rate)
    { m_iIdleCleanRequestRate = _idle_rate; m_iBusyCleanRequestRate = _busy_rate; }

    public int  GetRequestCount ()
    { return m_iRequestCount; }

    public int  GetHandledRequestCount ()
    { return m_iHandledRequestCount; }

    public int  GetLastCleanCount ()
    { return m_iLastCleanCount; }

    /// <summary>
    /// Tears down the static Mutex shared by all instances, so disposing any one instance affects
    /// every other one. It uses the same size, 64, as the allocation.
    /// </summary>
    unsafe private void  M_destruct()
    {
        Mutex *l_Mutex = m_Mutex;
        if (l_Mutex != null)
        {
            MUtil_GarbageCleanerpinvoke.destruct_Mutex(l_Mutex);
            MUtil_GarbageCleanerpinvoke.free( l_Mutex, 64 );
            m_Mutex = null;
        }            
    }

    private void M_resetData()
    {
    }

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose(bool disposing)
    {
        // There is no finalizer, so native cleanup runs only through an explicit Dispose. The first
        // Dispose frees the shared Mutex and clears m_Mutex, so a later one frees nothing.
        if (disposing)
        {
            M_destruct(); // disposing==true: release all managed and unmanaged resources.
        }
    }

    /// <summary>
    /// Implement IDisposable.
    /// Do not make this method Virtual.
    /// A derived class should not be able to override this method.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // This object will be cleaned up by the Dispose method.
        // Therefore, you should call GC.SupressFinalize to
        // take this object off the finalization queue
        // and prevent finalization code for this object
        // from executing a second time.
        GC.SuppressFinalize(this);
    }
}
}
