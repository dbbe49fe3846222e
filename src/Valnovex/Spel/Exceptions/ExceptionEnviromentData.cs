/*
 * Snapshot of user, machine, runtime, assembly and thread details, taken by the field initializers
 * when an instance is constructed. Its values therefore describe the moment and thread of
 * construction rather than of throwing. SPELBaseException creates one per exception, and the
 * setters let its serialization constructor replace the snapshot with stored values. Every
 * property is a plain field pass-through except ThreadName, which never returns null.
 */
using System;
using System.Reflection;
using System.Threading;

namespace Valnovex.Spel.Exceptions
{
    /// <summary>
    /// A class containing the enivroment data at the time of the call to new Exception()
    /// </summary>
    [Serializable]
    public class ExceptionEnviromentData
    {
        /// <summary>
        /// Initializes a new instance of the ExceptionEnviromentData class.
        /// </summary>
        public ExceptionEnviromentData()
        {
        }


        /// <summary>
        /// Gets or sets the current user name.
        /// </summary>
        public string UserName
        {
            set { m_sUserName = value; }
            get { return m_sUserName; }
        }

        /// <summary>
        /// Gets or sets the operating system version
        /// </summary>
        public string OSVersion
        {
            set { m_sOSVersion = value; }
            get { return m_sOSVersion; }
        }

        /// <summary>
        /// Gets or sets the DNS name of the local computer.
        /// </summary>
        public string MachineName
        {
            set { m_sMachineName = value; }
            get { return m_sMachineName; }
        }

        /// <summary>
        /// Gets or sets a version object describing the Common Language Runtime.
        /// </summary>
        public string CommonLanguageVersion
        {
            set { m_sCommonLanguageVer = value; }
            get { return m_sCommonLanguageVer; }
        }

        /// <summary>
        /// Gets or sets the network domain name associated with the current user.
        /// </summary>
        public string DomainName
        {
            set { m_sDomainName = value; }
            get { return m_sDomainName; }
        }

        /// <summary>
        /// Gets or sets the friendly name of the current application domain. 
        /// </summary>
        public string ApplicationDomainName
        {
            set { m_sApplicationDomainName = value; }
            get { return m_sApplicationDomainName; }
        }

        /// <summary>
        /// Gets the display name of the executing assembly, as provided by AssemblyName().FullName
        /// </summary>
        public string AssemblyName
        {
            set { m_sAssemblyName = value; }
            get { return m_sAssemblyName; }
        }

        /// <summary>
        /// Gets the current version of the executing assembly.
        /// </summary>
        public string AssemblyVersion
        {
            set { m_sAssemblyVersion = value; }
            get { return m_sAssemblyVersion; }
        }

        /// <summary>
        /// Gets a unique integer identifier for the current managed thread.
        /// </summary>
        public int ThreadID
        {
            set { m_iThreadID = value; }
            get { return m_iThreadID; }
        }

        /// <summary>
        /// Gets or sets the user for the current thread
        /// </summary>
        public string ThreadUser
        {
            set { m_sThreadUser = value; }
            get { return m_sThreadUser; }
        }
 
        /// <summary>
        /// Gets or sets the thread name for the current thread
        /// </summary>
        public string ThreadName
        {
            set { m_sThreadName = value; }
            get
            {
                // Unnamed threads have a null Name; this turns null into an empty string, so the
                // text dump and GetObjectData see text.
                if (String.IsNullOrEmpty(m_sThreadName))
                    return "";
                else
                    return m_sThreadName;
            }
        }

        #region Private Members

        /// <summary>
        /// Each initializer runs on the constructing thread before the constructor body, so an
        /// instance made on a worker thread records that worker's identity.
        /// </summary>
        private string m_sUserName = Environment.UserName;
        private string m_sOSVersion = Environment.OSVersion.ToString();
        private string m_sMachineName = Environment.MachineName;
        /// <summary>
        /// Environment.Version is the version of the running CLR, not of the application.
        /// </summary>
        private string m_sCommonLanguageVer = Environment.Version.ToString();
        private string m_sDomainName = Environment.UserDomainName;
        private string m_sApplicationDomainName = AppDomain.CurrentDomain.FriendlyName;
        /// <summary>
        /// GetExecutingAssembly returns the assembly containing this code, so both assembly fields
        /// describe the exceptions library itself, not the application that raised the error.
        /// </summary>
        private string m_sAssemblyName = Assembly.GetExecutingAssembly().FullName;
        private string m_sAssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// ManagedThreadId is the CLR's thread number, not the operating-system thread id.
        /// </summary>
        private int m_iThreadID = Thread.CurrentThread.ManagedThreadId ;
        /// <summary>
        /// Name of the thread's principal, which is separate from the Windows logon stored in
        /// UserName and may be empty.
        /// </summary>
        private string m_sThreadUser = Thread.CurrentPrincipal.Identity.Name;
        private string m_sThreadName = Thread.CurrentThread.Name;
        #endregion
    }
}
