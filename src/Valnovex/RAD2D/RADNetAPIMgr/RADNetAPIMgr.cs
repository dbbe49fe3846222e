using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Configuration.Assemblies;
using System.Resources;
using System.Reflection.Emit;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Services;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Text;



namespace Valnovex.RAD2D.RADNetAPIMgr
{
    /// <summary>
    /// Interface of the NetAPI Manager class which is used to load the AutomationStartup assembly from the RADNetStartup.dll.
    /// It cannot be created as extern since it will Marshal "WrapperApplication" as interface.
    /// </summary>    
    public interface INetAPIMgr
    {
        /// <summary>
        /// Initializes the Net API with the COM Application object (RAD VBA client). 
        /// COM Application object will not hold the reference to WrapperApplication Object.
        /// </summary>
        /// <param name="oComApplication">Object which is the RAD VBA "Application" object</param>
        void InitializeNetAPI(object oComApplication);

        /// <summary>
        /// Releases the Net API Object.
        /// </summary>
        void ReleaseNetAPI();

        #region ObjectMethods
        /// <summary>
        /// Gets Native Net API object 
        /// Returns NULL on any error.
        /// </summary>
        /// <returns>Object (it is WrapperApplication)</returns>
        object GetNetAPIObject();
        #endregion

               
        #region AssemblySearchPath
        //AssemblySearchPath Support    

        /// <summary>
        /// Appends the specified path to the list of paths when iis searching for an assembly.
        /// If array contains the specified path or if the path does not exist, returns without adding the path.
        /// </summary>
        /// <param name="AssemblyPath">Full Path to be added.</param>
        void AppendAssemblySearchPath(String AssemblyPath);

        /// <summary>
        /// Removes the specified path from the list of paths when iis searching for an assembly.
        /// If the array does not contain the specified path, this method returns without updating the current list of paths.
        /// </summary>
        /// <param name="AssemblyPath">Full Path to be removed.</param>
        void RemoveAssemblySearchPath(String AssemblyPath);

        /// <summary>
        /// Returns a read-only list of paths that are currently being used as assembly search paths.        
        /// </summary>        
        String[] GetAssemblySearchPaths();
        #endregion

    }

    // Interface used to finalize the Net API
    public interface IFinalizeRADNetAPI
    {        
        void ExitInstance();
    }

    // Class used to make sure that the Net API is unloaded and Garbage collection is invoked in the Net API proccess
    [ClassInterface(ClassInterfaceType.None)]
    public class ExitObject : IFinalizeRADNetAPI
    {
        public ExitObject() { }

        public void ExitInstance()
        {
            GC.Collect(); // garbage collection executed second time. 
                                            // Because default garbage collection will only release the RAD VBA .NET proxy objects (create every time we invoke RAD VBA Object model Automation methids). 
                                            // This issue is because we are unloading the domain after releasing the VBA application object.
            GC.WaitForPendingFinalizers(); // Wait for pending finalizers because we are unloading the domain next
        }
    }

    /// <summary>
    /// Class which implements the INetAPIMgr interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class RADNetIFace : INetAPIMgr, System.IDisposable
    {
        // Object which references the COM Application (RAD VBA object).
        // The Net API Object is of cross domain so this object will execute in different AppDomain
        private Object m_ComApplication;

        // Object which references the Wrapper Application object.
        private WrapperApplication m_oApplication;



        // Represents if the object is already disposed.
        private bool m_bDisposed;

        
        #region References
        private string[] paths;
        #endregion

        #region Attributes

        private RADNetApplicationCache m_AppCacheMgr;
        private System.Runtime.Remoting.ObjRef m_RefRADNetApplicationCache;
        private System.Runtime.Remoting.Channels.Tcp.TcpServerChannel m_Channel;

        #endregion

        #region Native Methods
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern SafeFileHandle CreateFile(
           string pipeName,
           uint dwDesiredAccess,
           uint dwShareMode,
           IntPtr lpSecurityAttributes,
           uint dwCreationDisposition,
           uint dwFlagsAndAttributes,
           IntPtr hTemplate);
        #endregion


        #region Constructor/Destructor
        // Constructor 
        public RADNetIFace()
        {
            m_AppCacheMgr = null;
            m_RefRADNetApplicationCache = null;
            m_Channel = null;
        }

        ~RADNetIFace()
        {
            this.Dispose(false);
        }

        #endregion


        #region Public Methods

        internal static void SetUpNamedPipeClient(out SafeFileHandle clientHandle, out FileStream clientStream)
        {
            bool m_bSuccess = false;

            clientHandle = null;
            clientStream = null;

            try
            {
                clientHandle = CreateFile(
                @"\\.\pipe\C1ACAFC5-134E-462a-A9D4-7579C9C378CA",
                0xC0000000,       // Read+Write 
                0,                // No sharing
                IntPtr.Zero,      // Default Security attributes
                3,                // Open existing
                0x40000000,      // Async 
                IntPtr.Zero);     // No template file
                if (clientHandle == null ||
                    clientHandle.IsInvalid)
                {
                    return;
                }

                clientStream = new FileStream(clientHandle, FileAccess.ReadWrite, 0x0104, true); // Async 

                if (clientStream == null)
                {
                    return;
                }
                m_bSuccess = true;
            }
            catch (Exception e)
            {
                // Do Nothing
                // Just in order for us to release the NamedPipe
            }
            finally
            {
                if (m_bSuccess == false)
                {
                    if (clientHandle != null)
                    {
                        clientHandle.Close();
                        clientHandle.Dispose();
                        clientHandle = null;
                    }
                }
            }
        }

        private void PushPortIDToNamedPipe(ref FileStream clientStream)
        {
            string sChannelPortUri = "";
            try
            {
                sChannelPortUri = m_Channel.GetChannelUri();

                // Parse the port id
                int iIndex = sChannelPortUri.LastIndexOf(':');
                if (iIndex >= 0)
                {
                    sChannelPortUri = sChannelPortUri.Substring(iIndex + 1);
                }

                //Write the port Id to the client stream which will be read by the external client (WPF)
                ASCIIEncoding asEncoding = new ASCIIEncoding();
                byte[] arrBytesToSendPort = asEncoding.GetBytes(sChannelPortUri);
                clientStream.Write(arrBytesToSendPort, 0, arrBytesToSendPort.Length);
                clientStream.Flush();
            }
            catch (Exception e)
            {
            }
        }

        private void StartRemoteProcedures()
        {
            // There is no need to start RPC if we are RAD Control as we can directly use RPCs from the RAD application. 
            // Also RAD VBA 'Not all COM Objects are released' BugTels 5894667 and 5874919 - Setting Marshalling options in AppDomain.CreateDomain(ADOptions.DisableTransparentProxy) for creation of RADNetStartup causes this issue while creating Marshalling of WrapperApplication in RAD applications
            if (m_oApplication.RADApplication.RunningAsRADControl == true)
            {
                return;
            }

            SafeFileHandle clientHandle = null;
            FileStream clientStream = null;

            // Till the WPF application is open and listening on a namedPipe at m_strPipeName, SetupNamedPipeClient() will work
            SetUpNamedPipeClient(out clientHandle, out clientStream);

            if (clientHandle == null || clientStream == null)
            {
                return; // That means Wpf does not exist. So we don't need Remote procedures, Hence we don't need to expose our NetAPI object for those
            }

            try
            {
                // Start the RemotingServices
                m_AppCacheMgr = new RADNetApplicationCache();
                m_AppCacheMgr.AttachRAD2DApplication(m_oApplication);

                BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
                serverProv.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
                IDictionary channelProties = new Hashtable();
                channelProties["name"] = "RADNetApplicationCache";
                channelProties["port"] = 0;
                channelProties["typeFilterLevel"] = "Full";
                channelProties["rejectRemoteRequests"] = true;

                m_Channel = new TcpServerChannel(channelProties, serverProv);

                ChannelServices.RegisterChannel(m_Channel, false);
                m_RefRADNetApplicationCache = RemotingServices.Marshal(m_AppCacheMgr, channelProties["name"].ToString());

                //Write back the channel port.
                PushPortIDToNamedPipe(ref clientStream);
            }
            catch (Exception e)
            {
                // Don't want to fail Ras because of Remoting Services failure.
                // So Catching the exception and returning.
            }
            finally
            {
                if (clientHandle != null)
                {
                    clientHandle.Close();
                    clientHandle.Dispose();
                    clientHandle = null;
                }

                if (clientStream != null)
                {
                    clientStream.Close();
                    clientStream.Dispose();
                    clientStream = null;
                }
            }
        }

        /// <summary>
        /// Initialize the Net API with the COM Application object (RAD VBA client)
        /// </summary>
        /// <param name="ComApp">Object which is the RAD VBA "Application" object</param>
        public void InitializeNetAPI(Object ComApp)
        {
            // ComApplication cannot be null
            if (ComApp == null)
            {
                throw new Exception("Cannot initialize RAD Net without COM object");
            }

            // can share only one RAD Application object at the moment!
            if (m_oApplication != null)
            {
                throw new Exception("RAD .Net API already started");
            }

            try
            {
                
                // Send the RAD VBA com application object to the RAD Net library. The com application object has to be released outside.
                m_oApplication = (WrapperApplication)ApplicationStarter.GetApplication(ComApp);

                // Start The remote procedure for the COM Client
                StartRemoteProcedures();
            }
            catch (Exception e)
            {
                throw new Exception("Failed to initialize .Net application");
            }
        }

        /// <summary>
        /// Releases the Net API Object.
        /// </summary>
        public void ReleaseNetAPI()
        {
            if (m_ComApplication != null)
            {
                // Release the COM Object. This should ulitmately allow to unload the Net API
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ComApplication);
                m_ComApplication = null;
            }

            // Caching the application object might hold extra references in VBA. 
            // So releasing here.
            ApplicationStarter.ExitRadApplication();
        }

        /// <summary>
        /// Gets the Net API (WrapperApplication) object 
        /// </summary>
        /// <returns></returns>
        public Object GetNetAPIObject()
        {
            // No need to return if the object is free'ed
            if (m_oApplication == null)
            {
                if (m_ComApplication == null)
                {
                    throw new Exception("Cannot create Net application without COM application");
                }

                m_oApplication = (WrapperApplication)ApplicationStarter.GetApplication(m_ComApplication);

                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ComApplication);

                m_ComApplication = null;
            }
            return m_oApplication;
        }
        #endregion

        #region AssemblySearchPath

        /// <summary>
        /// Appends the specified path to the list of paths when iis searching for an assembly.
        /// If array contains the specified path or if the path does not exist, returns without adding the path.
        /// </summary>
        /// <param name="AssemblyPath">Full Path to be added.</param>
        public void AppendAssemblySearchPath(String AssemblyPath)
        {
            try
            {
                System.Type oRADNetStartupType = GetStartupType();
                if (oRADNetStartupType == null)
                {
                    throw new Exception("Not able to load RADNetStartUp Assembly.");
                }

                oRADNetStartupType.InvokeMember("AppendAssemblySearchPath", BindingFlags.InvokeMethod,
                                                    Type.DefaultBinder, "", new object[] { AssemblyPath });
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the specified path from the list of paths when iis searching for an assembly.
        /// If the array does not contain the specified path, this method returns without updating the current list of paths.
        /// </summary>
        /// <param name="AssemblyPath">Full Path to be removed.</param>
        public void RemoveAssemblySearchPath(String AssemblyPath)
        {
            try
            {
                System.Type oRADNetStartupType = GetStartupType();
                if (oRADNetStartupType == null)
                {
                    throw new Exception("Not able to load RADNetStartUp Assembly.");
                }

                oRADNetStartupType.InvokeMember("RemoveAssemblySearchPath", BindingFlags.InvokeMethod,
                                                    Type.DefaultBinder, "", new object[] { AssemblyPath });

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the AutomationStartup type from the RADNetStartup assembly, or null if it cannot be found.
        /// </summary>        
        static System.Type GetStartupType()
        {
            try
            {
                Assembly oRADNetStartUpAssembly = Assembly.Load("RADNetStartup");// Load from current dir

                Type[] oTypes = oRADNetStartUpAssembly.GetTypes();
                foreach (Type oType in oTypes)
                {
                    if (oType.FullName.Equals("Valnovex.RAD2D.AutomationStartup") && oType.IsAbstract && oType.IsSealed)
                    {
                        return oType;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns a read-only list of paths that are currently being used as assembly search paths.        
        /// </summary>        
        public string[] GetAssemblySearchPaths()
        {
            try
            {
                Object oValue = null;

                System.Type oRADNetStartupType = GetStartupType();
                if (oRADNetStartupType == null)
                {
                    // Maybe because we never loaded 
                    throw new Exception("Not able to load RADNetStartUp Assembly.");
                }

                PropertyInfo oPropertyInfo = oRADNetStartupType.GetProperty("GetAssemblySearchPaths");
                oValue = oPropertyInfo.GetValue(null);

                System.Collections.ObjectModel.ReadOnlyCollection<String> dataArr = (ReadOnlyCollection<String>)oValue;

                paths = new String[dataArr.Count];
                dataArr.CopyTo(paths, 0);

            }
            catch (System.Exception)
            {
                throw;
            }

            return paths;
        }


        #endregion


        #region IDisposable Members

        protected virtual void Dispose(bool bDisposing)
        {
            // Execute only once.
            if (m_bDisposed == true)
            {
                return;
            }

            if (bDisposing == true)
            {
                m_oApplication = null;
            }

            if (m_RefRADNetApplicationCache != null)
            {
                RemotingServices.Unmarshal(m_RefRADNetApplicationCache);
                m_RefRADNetApplicationCache = null;
            }

            if (m_AppCacheMgr != null)
            {
                RemotingServices.Disconnect(m_AppCacheMgr);
                m_AppCacheMgr = null;
            }

            // Unregister the channel
            if (m_Channel != null)
            {
                ChannelServices.UnregisterChannel(m_Channel);
                m_Channel = null;
            }

            m_bDisposed = true;
        }

        /// <summary>
        /// Called by the clinet in order to Dispose all the resources held by the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Make sure that the Garbage collection does not happen on this object after it is disposed.
            // otherwise the destructor will be called.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
