/*
 * Loads a command extension class and drives it through reflection. InitializeAssembly creates the
 * instance, Command_Initialize must follow with the host's command object, and only after that can
 * GetToolTip read the extension's tooltip, because the cached type is set there. UnloadAssembly
 * disposes the instance and forces a collection.
 */
using System;
using System.Windows.Forms;
using System.Reflection;


namespace RADNetLoader413
{
    // This handles Command Extensions using any .Net Compliant language
    // Currently Maxm4(5000) handles Commands with just 2 methods: Command_Initialize and its own multi argument Execute
    // The dll also needs an interop assembly for Maxm4 COM Objects used in the command extension
    public class RadCommandLoader : IDisposable
    {
        private Assembly asm;   // the assembly. do not expose this
        private object cls;     // the class created from the assembly. do not expose this
        private Type type;      // the type obtained from the control . do not expose this.
        /// <summary>
        /// Set to the extension's full type name in Command_Initialize.
        /// </summary>
        private string MacroName; // the name of the command

        // this is used internally
        private bool disposedValue = false;        

        /// <summary>
        /// Initialize the assembly and create an instance of the class
        /// </summary>
        /// <param name="AssemblyFileName">the full path of the assembly</param>
        /// <param name="ClassName">the name of the class to instantiate</param>
        /// <returns></returns>
        public bool InitializeAssembly(string AssemblyFileName, string ClassName)
        {
            // True can come back with cls null when the class is not found; Command_Initialize
            // then does nothing.
            return NetLoaderUtils.LoadAssembly(AssemblyFileName, ClassName, out asm, out cls);
        }

        /// <summary>
        /// The Not Rad Config Loader. This should be used only by the Rad NEt Config Manager
        /// </summary>
        public void Command_Initialize(ref object BasicCmd)
        {
            try
            {
                if (cls != null && BasicCmd != null)
                {
                    type = cls.GetType();
                    MacroName = type.FullName;      // this will be the name of the binary in debugging mode
                    // The lookup includes NonPublic, so a private or internal Command_Initialize
                    // on the extension is also called; unlike the other members, a failure here is
                    // shown in a message box.
                    type.InvokeMember("Command_Initialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, cls, new object[] { BasicCmd });

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        public object GetToolTip()
        {
            // This text is returned when no instance exists or the read fails. Before
            // Command_Initialize the cached type is null, so the invoke throws and this default
            // comes back. The tooltip is read as a property named GetTooltip.
            string _tt = "Macro from RADloader";
            try
            {
                if(cls!=null)
                    _tt = (string)type.InvokeMember("GetTooltip", BindingFlags.GetProperty, null, cls, null);
            }
            catch (Exception)
            {
                
            }
            return _tt;
        }

        /// <summary>
        /// call this method to unload the addin
        /// </summary>
        public void UnloadAssembly()
        {
            try
            {
                this.Dispose();
                // The same amount of memory pressure is added before the forced collection and
                // removed after it, so the runtime's pressure count stays balanced.
                GC.AddMemoryPressure(100000000);
                GC.Collect();
                GC.RemoveMemoryPressure(100000000);
            }
            catch (Exception)
            {

            }
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // When the instance is null or does not implement IDisposable, the cast or the
                // call throws and the catch swallows it; the finally block still clears every
                // reference and marks the loader disposed.
                if (!this.disposedValue)
                {
                    if (disposing)
                    {
                        IDisposable val = (IDisposable)cls;
                        val.Dispose();
                    }
            }
            }
            catch (Exception)
            {

            }
            finally
            {
                type = null;
                this.cls = null;
                 this.asm = null;
                this.disposedValue = true;
            }
        }

        #region IDisposable Support
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void IDisposable.Dispose()
        {
            Dispose();
        }
        #endregion
        #endregion
    }
}
