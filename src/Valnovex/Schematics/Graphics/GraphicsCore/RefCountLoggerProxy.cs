/*
 * Sends reference-count log calls to a singleton logger from a diagnostics assembly when one can
 * be found, and otherwise to a logger that does nothing. The first Log call runs Init, which reads
 * the public static Instance property by reflection. Init stores that logger in a static dynamic
 * field, so later calls are bound at runtime without repeating the lookup.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class RefCountLoggerProxy
    {
        private const string DIAGNOSTICS_ASSEMBLY_NAME = "Valnovex.Schematics.Graphics.Diagnostics";

        /// <summary>
        /// This is null until the first Log call, and afterwards it is never null, so the lookup
        /// runs only once.
        /// </summary>
        private static dynamic _refCountLogger;

        public static void Log(int referenceCount, string variableName)
        {
            if (_refCountLogger == null)
            {
                Init();
            }

            _refCountLogger.Log(referenceCount, variableName);
        }

        private static void Init()
        {
            _refCountLogger = InstantiateRefCountLogger();

            if (_refCountLogger == null)
            {
                _refCountLogger = new NullRefCountLogger();
            }
        }

        private static dynamic InstantiateRefCountLogger()
        {
            var diagnosticsAssembly = LoadDiagnostics();

            if (diagnosticsAssembly == null)
            {
                return null;
            }

            var refCountLoggerType = diagnosticsAssembly.GetType("Valnovex.Schematics.Graphics.Diagnostics.RefCountLogger");
            var instanceResult = refCountLoggerType.GetProperty("Instance",
                BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty).GetValue(null);

            return instanceResult;
        }

        private static Assembly LoadDiagnostics()
        {
            // An assembly that is already loaded is reused if its simple name is the constant.
            var diagnosticsAssembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(asm => string.Equals(asm.GetName().Name, DIAGNOSTICS_ASSEMBLY_NAME, StringComparison.OrdinalIgnoreCase));

            if (diagnosticsAssembly != null)
            {
                return diagnosticsAssembly;
            }

            // If loading fails, the result stays null and Init falls back to NullRefCountLogger.
            try
            {
                diagnosticsAssembly = Assembly.Load(DIAGNOSTICS_ASSEMBLY_NAME);
            }
            catch { }

            return diagnosticsAssembly;
        }
    }

    /// <summary>
    /// Its Log signature matches the dynamic call, so it can take the place of the real logger.
    /// </summary>
    internal class NullRefCountLogger
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", 
            "CA1801:ReviewUnusedParameters", MessageId = "variableName")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", 
            "CA1801:ReviewUnusedParameters", MessageId = "referenceCount")]
        public void Log(int referenceCount, string variableName) { }
    }
}
