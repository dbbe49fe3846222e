/*
 * Holds a class name and an assembly name as a pair; the constructor sets both and either can be
 * changed later.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class RegistrationInfo
    {
        public string ClassName { get; set; }
        public string AssemblyName { get; set; }
        public RegistrationInfo(string ClassName, string AssemblyName)
        {
            this.ClassName = ClassName;
            this.AssemblyName = AssemblyName;
        }
    }
}
