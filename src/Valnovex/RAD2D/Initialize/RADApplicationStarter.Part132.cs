/*
 * Starts the in-process engine once through a COM initializer, caches the automation object
 * obtained from it, and tears both down on exit. Both references are static, so repeated
 * InitializeRADApplication calls return the same object until ExitRADApplication clears it.
 */
using System;
using Valnovex.RAD2D.Interop.RADInitializeDraft;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Initialize
{
    public sealed class RADApplicationStarter
    {
        //member objects to hold the instances
        private static RADInitializerClass m_oRADInprocInitializer = null;
        private static object m_oDraftApplication = null;

        private static readonly RADApplicationStarter instance = new RADApplicationStarter();

        //Private constructor to stop instance creation
        private RADApplicationStarter()
        {
        }

        //Static reference to instance
        public static RADApplicationStarter Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Loads RAD with some additional arguments
        /// </summary>
        public Object InitializeRADApplication(String appName, String appPath, String appResourceName,
            String appStartupDllClsid, String appDispatchObjectClsid, String appEnvironmentName)
        {
            try
            {
                if (m_oRADInprocInitializer == null)
                {
                    m_oRADInprocInitializer = new RADInitializerClass();
                }

                if (m_oDraftApplication == null)
                {
                    // appResourceName is passed ahead of appPath, and the count 1 and the flag
                    // true are fixed for every start.
                    object oTemp = m_oRADInprocInitializer.InitializeRAD(appName, appResourceName,
                    appPath, appStartupDllClsid, appDispatchObjectClsid, 1, true, appEnvironmentName);

                    // The returned object is late-bound through dynamic, and callers receive only
                    // the result of GetNetAPIObject.
                    m_oDraftApplication = ((dynamic)oTemp).GetNetAPIObject();
                    oTemp = null;
                }
            }
            catch
            {
                // Any failure, whether from COM or from the dynamic call, surfaces as this single
                // generic exception without the original attached.
                throw new System.Exception("Rad Application could not be started");
            }

            return m_oDraftApplication;
        }

        /// <summary>
        /// Stops RAD main thread.
        /// Releases the main thread initializer object.
        /// </summary>
        public void ExitRADApplication()
        {
            // Exit requires a live initializer, so a second exit without a new start throws.
            if (m_oRADInprocInitializer == null)
            {
                throw new System.Exception("InprocRADApplication is already stopped.");
            }

            if (m_oDraftApplication != null)
            {
                m_oDraftApplication = null;
            }

            m_oRADInprocInitializer.ExitRAD();

            // Releases every runtime reference to the COM initializer after ExitRAD, and clearing
            // the field lets a later InitializeRADApplication create a fresh one.
            Marshal.FinalReleaseComObject(m_oRADInprocInitializer);
            m_oRADInprocInitializer = null;
        }
    }
}
