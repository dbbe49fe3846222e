/*
 * Loads a .NET assembly either from a file path or by assembly name, creates one instance of a
 * named class in it, and hands both back through out parameters. Every loader in the program calls
 * it first and keeps the instance for its later reflection calls. A failure is shown to the user
 * in an error box and returned as false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace RADNetLoader413
{
    /// <summary>
    /// Common methods shared by all the loaders
    /// </summary>
    internal static class NetLoaderUtils
    {
        /// <summary>
        /// load an Assembly and create an instance of the class
        /// will return a messagebox if there is an exception
        /// </summary>
        /// <param name="AssemblyFileName">full path of assembly</param>
        /// <param name="ClassName">name of the class to instantiate</param>
        /// <param name="asm">an assemblu variable</param>
        /// <param name="cls">an object variable</param>
        /// <returns>true/false</returns>
        internal static bool LoadAssembly(string AssemblyFileName, string ClassName, out Assembly asm, out object cls)
        {
            bool _succeeded = false;
            asm = null;
            cls = null;
            try
            {
                string assemblyName = null;
                // load the assembly using AsemblyName class to avoid security exceptions
                AssemblyName asmName = new AssemblyName();
                // A backslash anywhere marks a file path, which is loaded through its CodeBase;
                // otherwise the text is taken as an assembly name without its extension, so
                // "Tools.Ext.dll" is looked up as the assembly "Tools.Ext".
                if (AssemblyFileName.Contains("\\"))
                    asmName.CodeBase = AssemblyFileName;
                else
                {
                    assemblyName = Path.GetFileNameWithoutExtension(AssemblyFileName);
                    asmName.Name = assemblyName;
                }
                asm = Assembly.Load(asmName);
                // Assembly.CreateInstance returns null when the class name is not found, so true
                // can come back with cls still null, and callers must check it.
                cls = asm.CreateInstance(ClassName);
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
   }
}
