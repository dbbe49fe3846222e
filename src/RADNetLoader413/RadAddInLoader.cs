/*
 * Wraps an add-in object created from an extension assembly and forwards the host's lifecycle
 * calls to it by reflection. InitializeAssembly loads the assembly and records which optional
 * members the add-in type declares, so UnInstall, UIUnInitialize, InitializeApplication and the
 * startup flag are used only when present. Install, UIInitialize and the name, description,
 * installed and hidden properties are always attempted. Each forwarding call first turns the
 * host's COM application and document into wrapper objects through GetAppandDoc. Every failure is
 * swallowed and a default returned, and once Dispose has cleared the instance each call does
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Valnovex.RAD2D;

namespace RADNetLoader413
{
    /// <summary>
    /// Handles any addin loading
    /// </summary>
    public class RadAddInLoader : IDisposable
    {
        private Assembly asm;
        /// <summary>
        /// The add-in instance from NetLoaderUtils.LoadAssembly; Dispose sets it to null, and every
        /// member checks it before calling.
        /// </summary>
        private object cls;
        private Type type;

        /// <summary>
        /// Presence flags for the optional members; InitializeAssembly only ever sets them to true,
        /// so they stay false when loading fails.
        /// </summary>
        private bool bUnInstall, bUIUnInitialize, bIsAutomaticallyInstalledOnStartUp, bInitializeApplication;
        /// <summary>
        /// Initialize the assembly and create an instance of the class
        /// </summary>
        /// <param name="AssemblyFileName">the full path of the assembly</param>
        /// <param name="ClassName">the name of the class to instantiate</param>
        /// <returns></returns>
        public bool InitializeAssembly(string AssemblyFileName, string ClassName)
        {
            bool _succeeded = false;

            try
            {
                // LoadAssembly shows its own error box on failure. It can also succeed with cls
                // null when the class is not found; GetType then throws, and the catch shows a
                // second message.
                if (!NetLoaderUtils.LoadAssembly(AssemblyFileName, ClassName, out asm, out cls))
                    return _succeeded;

                type = cls.GetType();
                // GetMethod throws AmbiguousMatchException when the add-in overloads one of these
                // names, and loading then ends with an error box.
                if (type.GetMethod("UnInstall") != null)
                    bUnInstall = true;
                if (type.GetMethod("UIUnInitialize") != null)
                    bUIUnInitialize = true;
                if (type.GetProperty("IsAutomaticallyInstalledOnStartUp") != null)
                    bIsAutomaticallyInstalledOnStartUp = true;
                if (type.GetMethod("InitializeApplication") != null)
                    bInitializeApplication = true;
                _succeeded = true;
            }
            catch (Exception e)
            {
                // it is possible that an exception occurred, such as not able to 
                // find the assembly or the  class or any other exception
                // ex. not able to find the file or some COM object dependency not installed in the machine
                MessageBox.Show(e.Message, "RADNetLoader", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return _succeeded;
        }

         /// <summary>
        /// call this method to unload the addin
        /// </summary>
        public void UnloadAssembly()
        {
            try
            {
                // Dispose drops the add-in reference before the forced collection runs.
                Dispose();
                GC.Collect();
            }
            catch (Exception )
            {
             }
        }

        /// <summary>
        /// Return the managed dotnet server.
        /// </summary>
        /// <returns>an object</returns>
        public object GetManagedServer()
        {
            // Returns the add-in instance, or null before loading and after Dispose.
            return cls;
        }

        #region Read-only properties
        public string Name
        {
            get
            {
                string name = null;
                try
                {
                    // Only cls is checked because type is set whenever cls is; a missing Name
                    // property or one that is not a string yields null.
                    if (cls != null)
                        name = (string)type.InvokeMember("Name", BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                }
                return name;
            }
        }

        public string Description
        {
            get
            {
                string description = null;
                try
                {
                    if (cls != null)
                        description = (string)type.InvokeMember("Description", BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                }
                return description;
            }
        }

        public bool IsInstalled
        {
            get
            {
                bool isInstalled = false;
                try
                {
                    // False is returned when the add-in has no IsInstalled property, the value is
                    // not a bool, or the loader has been disposed.
                    if (cls != null)
                        isInstalled = (bool)type.InvokeMember("IsInstalled", BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                }
                return isInstalled;
            }
        }

        /// <summary>
        /// Pass in both the wrapper object(fromapp) and document(app.activedoicument)
        /// </summary>
        public void UnInstall(ref object app, ref object doc)
        {
            try
            {
                Valnovex.RAD2D.WrapperApplication Wapp;
                Valnovex.RAD2D.Document Doc;
                // A conversion failure is rethrown by GetAppandDoc and swallowed here, so
                // UnInstall is then skipped without notice.
                GetAppandDoc(app, doc, out Wapp, out Doc);

                // Called only when InitializeAssembly found a public UnInstall method; it receives
                // the wrapper application and the document, in that order.
                if (cls!=null && bUnInstall)
                    type.InvokeMember("UnInstall", BindingFlags.InvokeMethod, null, cls, new object[] { Wapp, Doc});
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Pass in both the wrapper object(fromapp) and document(app.activedoicument)
        /// </summary>
        /// <param name="app"></param>
        /// <param name="doc"></param>
        public void Install(ref object app, ref object doc)
        {
            try
            {
                Valnovex.RAD2D.WrapperApplication Wapp;
                Valnovex.RAD2D.Document Doc;
                GetAppandDoc(app, doc, out Wapp, out Doc);

                // Install is not probed, so an add-in without it raises a MissingMethodException
                // that the catch swallows.
                if (cls != null)
                    type.InvokeMember("Install", BindingFlags.InvokeMethod, null, cls, new object[] { Wapp, Doc });

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Pass in both the wrapper object(fromapp) and document(app.activedoicument)
        /// </summary>
        /// <param name="app"></param>
        /// <param name="doc"></param>
        public void UIInitialize(ref object app, ref object doc)
        {
            try
            {
                Valnovex.RAD2D.WrapperApplication Wapp;
                Valnovex.RAD2D.Document Doc;
                GetAppandDoc(app, doc, out Wapp, out Doc);

                if (cls != null)
                    type.InvokeMember("UIInitialize", BindingFlags.InvokeMethod, null, cls, new object[] { Wapp, Doc });

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Pass in both the wrapper object(fromapp) and document(app.activedoicument)
        /// </summary>
        /// <param name="app"></param>
        /// <param name="doc"></param>
         /// <param name="bFromApp"></param>
        public void UIUnInitialize(ref object app, ref object doc, ref bool bFromApp)
        {
            try
            {
                Valnovex.RAD2D.WrapperApplication Wapp;
                Valnovex.RAD2D.Document Doc;
                GetAppandDoc(app, doc, out Wapp, out Doc);

                // bFromApp is passed as a third argument after the application and document; it
                // goes in as a boxed copy, so changes the add-in makes do not reach the caller's
                // ref.
                if (cls != null && bUIUnInitialize)
                    type.InvokeMember("UIUnInitialize", BindingFlags.InvokeMethod, null, cls, new object[] { Wapp, Doc, bFromApp});

            }
            catch (Exception)
            {

            }
        }
        public bool IsAutomaticallyInstalledOnStartUp
        {
            get
            {
                // The default is true, so an add-in that declares no
                // IsAutomaticallyInstalledOnStartUp property, or whose read fails, counts as
                // installed automatically at startup.
                bool isAutomatic = true;
                try
                {
                    if (cls != null && bIsAutomaticallyInstalledOnStartUp)
                        isAutomatic = (bool)type.InvokeMember("IsAutomaticallyInstalledOnStartUp", BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                }
                return isAutomatic;
            }
        }
        public bool Hidden
        {
            get
            {
                // The default is false, so a missing Hidden property or a failed read gives false.
                bool hidden = false;
                try
                {
                    if (cls != null)
                        hidden = (bool)type.InvokeMember("Hidden", BindingFlags.GetProperty, null, cls, null);
                }
                catch (Exception)
                {
                }
                return hidden;
            }
        }

        /// <summary>
        /// Pass in the wrapper object(fromapp) 
        /// </summary>
        /// <param name="app"></param>
        public void InitializeApplication(ref object app)
        {
            try
            {
                Valnovex.RAD2D.WrapperApplication Wapp;
                Valnovex.RAD2D.Document Doc;
                // No document is passed, so Doc stays null and InitializeApplication receives only
                // the wrapper application.
                GetAppandDoc(app, null, out Wapp, out Doc);

                if (cls != null && bInitializeApplication)
                    type.InvokeMember("InitializeApplication", BindingFlags.InvokeMethod, null, cls, new object[] { Wapp });

            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region IDisposable Members

        #region IDisposable Support
        private bool disposedValue = false;        // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue turns repeat calls into no-ops; it is set to true even for a call with
            // disposing false, which releases nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    try
                    {
                        // The add-in is disposed only if it implements IDisposable. If its Dispose
                        // throws, cls is not cleared, yet disposedValue still becomes true.
                        if (cls is IDisposable)
                            ((IDisposable)cls).Dispose();
                        cls = null;
                        asm = null;
                    }
                    catch (Exception)
                    {
 
                    }

                }
            }
            this.disposedValue = true;
        }

       

        #endregion
        #endregion

        /// <summary>
        /// Converts the COM application, and the document when one is given, into wrapper objects
        /// through InteropUtils.COMToNetWrapper. Any exception is rethrown to the calling
        /// forwarder, whose catch then skips its invocation.
        /// </summary>
        internal void GetAppandDoc(object ComWApp, object ComDoc, out WrapperApplication Wapp, out Document Doc)
        {
            Wapp = null;
            Doc = null;
            try
            {
                Wapp = (WrapperApplication)InteropUtils.COMToNetWrapper(ComWApp, true);
                if (ComDoc != null)
                    Doc = (Document)InteropUtils.COMToNetWrapper(ComDoc, true);
                        
             }
            catch (Exception )
            {
                throw;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize tells the runtime that no finalizer run is needed once disposal has
            // taken place.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The explicit interface form forwards to the public Dispose, so both paths share one
        /// disposal.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion

    }
}
