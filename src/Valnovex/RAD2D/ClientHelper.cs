using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Microsoft.Win32.SafeHandles;
using System.Runtime.Serialization.Formatters;
using System.Runtime.InteropServices;
using Valnovex;

namespace Valnovex.RAD2D
{
    public sealed class ClientHelper : IDisposable
    {
        
            internal const int BUFFER_SIZE = 260;

            [DllImport("user32.dll", SetLastError = true)]
            private static extern UInt32 GetWindowThreadProcessId(
            IntPtr hWnd,
            out UInt32 lpdwProcessId);

            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern SafeFileHandle CreateNamedPipe(
               String pipeName,
               UInt32 dwOpenMode,
               UInt32 dwPipeMode,
               UInt32 nMaxInstances,
               UInt32 nOutBufferSize,
               UInt32 nInBufferSize,
               UInt32 nDefaultTimeOut,
               IntPtr lpSecurityAttributes);

            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern int DisconnectNamedPipe(SafeFileHandle hNamedPipe);

            [DllImport("kernel32.dll", SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            private static extern bool GetNamedPipeClientProcessId(SafeFileHandle Pipe, out UInt32 ClientProcessId);

            /// <summary>
            /// Set to "true" after one succesful connection is established
            /// </summary>
            private bool m_IsInitialized = false;

            /// <summary>
            /// MarshallByRef object from RAD.Net via .Net Remoting
            /// </summary>
            private RADNetApplicationCache m_AppCache = null;

            /// <summary>
            /// Has this object been disposed
            /// </summary>
            private bool m_IsDisposed = false;

            /// <summary>
            /// Reference to the .Net Remoting channel this client is using
            /// </summary>
            private TcpChannel m_channel = null;

            /// <summary>
            /// RAD application object obtained via interop
            /// </summary>
            private object m_RADInterOp = null;

            public ClientHelper()
            {
            }

            /// <summary>
            /// Dipose all managed and unmanaged resources
            /// </summary>
            ~ClientHelper()
            {
                Dispose(false);
            }

            /// <summary>
            /// Implements IDisposable
            /// </summary>
            public void Dispose()
            {
                Dispose(true);

                //call this incase user did not destory this object and someone else called Dispose(true) of this object
                GC.SuppressFinalize(this);
            }

            internal void Dispose(bool bDisposeWrapper)
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;

                    if (bDisposeWrapper)
                    {

                    }

                    m_AppCache = null;

                    if (m_channel != null)
                    {
                        ChannelServices.UnregisterChannel(m_channel);

                        m_channel = null;
                    }

                    // release rf interop (even though draft doesn't quit, we'll still do this just in case no-na)
                    if (m_RADInterOp != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_RADInterOp);

                        m_RADInterOp = null;
                    }
                }
            }

            /// <summary>
            /// Create a Named pipe and connect it to the TCP port over which .Net remoting object will get created
            /// </summary>
            internal static void CreateNamedPipe(out SafeFileHandle serverHandle, out FileStream serverStream)
            {
                bool bFailed = false;
                serverHandle = null;
                serverStream = null;

                try
                {
                    serverHandle = CreateNamedPipe(
                        @"\\.\pipe\C1ACAFC5-134E-462a-A9D4-7579C9C378CA",
                        0x00000003 | 0x40000000, //duplex and overlapped io
                        0, //byte read mode, byte write mode, blocking,
                        1, //1 one instance at a time as we will nuke it once we get finished with
                        BUFFER_SIZE, //read and write buffer sizes
                        BUFFER_SIZE,
                        0,
                        IntPtr.Zero); //system will default the time out value

                    if (serverHandle == null || serverHandle.IsInvalid)
                    {
						throw new Exception();
                    }

                    serverStream = new FileStream(serverHandle, FileAccess.ReadWrite, BUFFER_SIZE, true);
                    if (serverStream == null)
                    {
						throw new Exception();
                    }
                }
                catch (Exception)
                {
                    bFailed = true;
                }

                if (bFailed)
                {
                    if (serverHandle != null)
                    {                        
                        serverHandle.Close();
                        serverHandle.Dispose();
                        serverHandle = null;
                    }
                }
            }

            /// <summary>
            /// Read bytes off the named pipe to get the .Net remoting port ID
            /// </summary>
            internal static int GetPortIDFromServerStream(ref FileStream serverStream)
            {
                int portID = 0;
                try
                {
                    byte[] readBuffer = new byte[BUFFER_SIZE];
                    int iRead = 0;

                    //Wait till signaled by the sender
                    iRead = serverStream.Read(readBuffer, 0, BUFFER_SIZE);
                    if (iRead != 0)
                    {
                        //get port id from the pipe
                        string szPort = null;
                        System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                        szPort = encoding.GetString(readBuffer, 0, iRead);

                        if (!int.TryParse(szPort, out portID))
                        {
                            portID = 0;
                        }
                    }
                }
                catch (Exception)
                {
                }

                return portID;
            }

            /// <summary>
            /// This function will instantiate RAD Mac application server and retrieve the .Net remoting port ID back
            /// through a named pipe.
            /// </summary>
            private int InstantiateApplication(string RADAppProgID)
            {
                dynamic raddObj = null;
                int activeRADMac;
                int portID = 0;
                uint pid = 0;
                SafeFileHandle serverHandle = null;
                System.IO.FileStream serverStream = null;

                try
                {
                    //create a named pipe.
                    CreateNamedPipe(out serverHandle, out serverStream);
                    if (serverHandle == null || serverStream == null)
                    {
                        throw new Exception("Failed to Instantiate .Net application. Piping failed");
                    }

                    Type objType = Type.GetTypeFromProgID(RADAppProgID);
                    raddObj = Activator.CreateInstance(objType);

                    if (raddObj == null)
                    {
                        throw new Exception("The Prog ID does not seem to work. Test the ProgID");
                    }

                    m_RADInterOp = raddObj.RADApplication;

                    portID = GetPortIDFromServerStream(ref serverStream);

                    activeRADMac = ((dynamic)m_RADInterOp).HWnd;
                    if (activeRADMac == 0)
                    {
                        throw new Exception("The windows handle returned by RAD Application is NULL");
                    }

                    IntPtr tmphandle = new IntPtr(activeRADMac);

                    GetWindowThreadProcessId(tmphandle, out pid);
                    if (pid == 0)
                    {
                        throw new Exception("Failed to retrieve the Process ID of the draft.exe");
                    }

                    if (portID != 0)
                    {
                        uint clientPid = 0;
                        if (!GetNamedPipeClientProcessId(serverHandle, out clientPid) || clientPid != pid)
                        {
                            portID = 0;
                        }
                    }

                    if (portID == 0)
                    {
                        portID = TCP.GetPortIDFromPID(pid);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Failed to Instantiate .Net application: Error " + e.Message);
                }
                finally
                {
                    if (raddObj != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(raddObj);
                        raddObj = null;
                    }

                    if (serverHandle != null && !serverHandle.IsInvalid)
                    {
                        DisconnectNamedPipe(serverHandle);
                        serverHandle.Close();
                        serverHandle.Dispose();
                        serverHandle = null;
                    }

                    if (serverStream != null)
                    {
                        serverStream.Close();
                        serverStream.Dispose();
                        serverStream = null;
                    }
                }

                return portID;
            }

            /// <summary>
            /// Initialize Client connection to the .Net remoting object on the server. This object is the TOP LEVEL .Net object
            /// for all RAD programmatic operations.
            /// </summary>
            public void InitializeClientConnection(string RADAppProgID)
            {
                if (m_IsInitialized)
                {
                    throw new Exception("Should not call InitializeConnection Again and Again");
                }

                int portID = InstantiateApplication(RADAppProgID);
                if (portID == 0)
                {
                    throw new Exception("InitializeClientConnection failed because of 0 Port ID");
                }

                m_IsInitialized = true;

                BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
                BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
                serverProvider.TypeFilterLevel = TypeFilterLevel.Full;

                System.Collections.IDictionary props = new System.Collections.Hashtable();
                props["name"] = "";
                props["port"] = 0;
                props["typeFilterLevel"] = "Full";
                props["rejectRemoteRequests"] = true;

                if (m_channel == null)
                {
                    m_channel = new TcpChannel(props, clientProvider, serverProvider);
                    ChannelServices.RegisterChannel(m_channel, false);
                }

                string rem = "tcp://localhost:" + portID.ToString() + "/RADNetApplicationCache";
                m_AppCache = (RADNetApplicationCache)Activator.GetObject(typeof(RADNetApplicationCache), rem);
            }

            /// <summary>
            /// Get the WrapperApplicaiton object and return back to callers.
            /// </summary>
            public WrapperApplication GetApplication()
            {
                if (m_AppCache == null)
                {
                    throw new Exception("Call InitializeClientConnection first before calling this function");
                }

                return m_AppCache.GetWrapperApp();
            }

            public void TerminateConnectionAndQuit()
            {
                m_AppCache = null;

                if (m_channel != null)
                {
                    ChannelServices.UnregisterChannel(m_channel);

                    m_channel = null;
                }

                //quit RAD application driven via interop assembly
                if (m_RADInterOp != null)
                {
                    ((dynamic)m_RADInterOp).Quit();

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_RADInterOp);
                    m_RADInterOp = null;
                }
            }    
    }
}
