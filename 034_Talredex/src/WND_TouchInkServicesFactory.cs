/*
 * Optionally loads an assembly named "WND7" by reflection and, when present, creates its
 * WND7.WND7_TouchInkServices type as a WND_ITouchInkServices bound to a control. IsWND7 makes the
 * load attempt on its first call and keeps the outcome in static state. CreateInstance uses only
 * that stored assembly, so it returns null until IsWND7 has been called and the load has
 * succeeded. Progress and failures are written to the console.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Remoting;
using System.IO;

namespace Talredex
{
    public static class WND_TouchInkServicesFactory
    {
        #region Public members

        /// <summary>
        /// The first call attempts the load; later calls return the stored answer. A failed load is
        /// not retried because the initialized flag is set either way.
        /// </summary>
        public static bool IsWND7()
        {
            if (!m_initialized)
            {
                init_WND7();
            }

            m_initialized = true;

            return (m_wnd7 != null);

        }

        public static WND_ITouchInkServices CreateInstance(Control c)
        {
            if (m_wnd7 != null)
            {
                Console.WriteLine("Creating WND7.WND7_TouchInkServices");

                object[] args = new object[] { c };

                // Type lookup ignores case and binds to a public instance constructor that takes
                // the control. Assembly.CreateInstance returns null when the type is not found.
                object objWND_TouchInkServices = m_wnd7.CreateInstance("WND7.WND7_TouchInkServices",
                                                                        true,
                                                                        BindingFlags.Instance | BindingFlags.Public,
                                                                        null,
                                                                        args,
                                                                        System.Globalization.CultureInfo.CurrentCulture,
                                                                        null);

                if (objWND_TouchInkServices != null)
                {
                    Console.WriteLine("Object Created");

                    // A direct cast, so an object that does not implement WND_ITouchInkServices
                    // raises an exception here rather than yielding null.
                    WND_ITouchInkServices WND_TouchInkServices = (WND_ITouchInkServices)objWND_TouchInkServices;

                    if (WND_TouchInkServices != null)
                    {
                        Console.WriteLine("Object converted to WND7.WND7_TouchInkServices");
                        return WND_TouchInkServices;
                    }
                }
                else
                {
                    Console.WriteLine("Failed to create Object");
                }
            }
            return null;
        }

        #endregion Public members

        #region Private members

        /// <summary>
        /// Every load exception is caught and logged, leaving m_wnd7 null, so a missing assembly
        /// simply means touch services are unavailable.
        /// </summary>
        private static bool init_WND7()
        {
            try
            {
                Console.WriteLine("Loading assembly WND7");
                m_wnd7 = Assembly.Load("WND7");


            }
            catch (FileNotFoundException)
            {
                Console.WriteLine("Loading assembly WND7 Failed - FileNotFoundException");
            }
            catch (FileLoadException)
            {
                Console.WriteLine("Loading assembly WND7 Failed - FileLoadException");
            }
            catch (Exception)
            {
                Console.WriteLine("Loading assembly WND7 Failed - Unknown Reason");
            }


            if (m_wnd7 != null)
            {
                Console.WriteLine("Assembly WND7 loaded successfully");
            }
            return m_wnd7 != null;
        }


         //data
        private static bool m_initialized  =  false;
        /// <summary>
        /// Stays null when the assembly is absent or has not been loaded yet; CreateInstance checks
        /// it.
        /// </summary>
        private static Assembly m_wnd7     =  null;
        #endregion Private members

    }//WND_TouchInkServicesFactory
}
