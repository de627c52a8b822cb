/*
 * Reads the current process's count of GDI or USER objects through GetGuiResources, once at
 * construction and again on Dispose.
 */
using System;
using System.Diagnostics; //For Process

namespace Talredex
{
  public class Wnd_GDICounter : IDisposable
  {
      int m_initialHandles;
      bool m_bReportAllocationsOnly;
      bool m_bQueryGDIObjects = true;
      public Wnd_GDICounter()
      {
          m_initialHandles = GetGDIObjects();
      }
      public Wnd_GDICounter(bool bQueryGDIObjects)
      {
          m_bQueryGDIObjects = bQueryGDIObjects;
          m_initialHandles = GetGDIObjects();
      }
      public bool ReportAllocationsOnly
      {
          get { return m_bReportAllocationsOnly; }
          set { m_bReportAllocationsOnly = value; }
      }

      int GetGDIObjects()
      {
          IntPtr pHandle = Process.GetCurrentProcess().Handle;
          if (pHandle != IntPtr.Zero)
          {
              // Flag 0 asks GetGuiResources for GDI objects and 1 for USER objects, so passing
              // false to the constructor counts USER objects. A zero process handle yields 0.
              int nFlag = m_bQueryGDIObjects? 0 : 1;
              return Wnd_Win32NativeServices.GetGuiResources(
                  pHandle, nFlag);
          }
          return 0;
      }
      public void Dispose()
      {
          GetGDIObjects();
      }
  }
}
