/*
 * Lazily finds a reference-count logger in an optional diagnostics assembly, using reflection, and
 * forwards Log calls to it through dynamic dispatch. On its first call, Log runs Init. Init asks
 * InstantiateRefCountLogger, which calls LoadDiagnostics to find or load the assembly and then
 * reads the logger type's static Instance property. If the assembly is missing, a
 * NullRefCountLogger takes its place, so later calls do nothing. The chosen logger lives in one
 * static field that all callers share.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Proxy for runtime instantiation of graphics diagnostics ref count logging.
    /// Gracefully bypasses if the diagnostics assembly is not present.
    /// </summary>
    internal class RefCountLoggerProxy
    {
        #region members

        private const string DIAGNOSTICS_ASSEMBLY_NAME = "Valnovex.Schematics.Graphics.Diagnostics";
        /// <summary>
        /// Declared dynamic so that Log binds at runtime to either the diagnostics logger or
        /// NullRefCountLogger; the two share only the Log(int, string) shape.
        /// </summary>
        private static dynamic _refCountLogger;
        #endregion members

        #region methods

        /// <summary>
        /// Logs the reference count of a collection through the diagnostics ref count logger, if it is available.
        ///             A ref count can indicate if a collection is dependent on the instance and if it reaches zero
        ///             The instance can be deleted.
        /// </summary>
        /// <param name="referenceCount">Reference count after collection change has occurred</param>
        /// <param name="variableName">Name of the collection variable </param>
        public static void Log(int referenceCount, string variableName)
        {
            // Init never leaves the field null, because it falls back to the null object, so the
            // reflection lookup runs only on the first call.
            if (_refCountLogger == null)
                Init();

            // Call log method
            _refCountLogger.Log(referenceCount, variableName);

        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private static void Init()
        {
            _refCountLogger = InstantiateRefCountLogger();
            // Covers both a missing assembly and an Instance property that returns null.
            if (_refCountLogger == null)
                _refCountLogger = new NullRefCountLogger();
        }

        /// <summary>
        /// Instantiates the refcount logger.
        /// </summary>
        /// <returns>Instance of graphics diagnostics refcount logger, or null if the assembly could not be loaded.</returns>
        private static object InstantiateRefCountLogger()
        {
            var assembly = LoadDiagnostics();
            if (assembly == null)
                return null;

            var loggerType = assembly.GetType("Valnovex.Schematics.Graphics.Diagnostics.RefCountLogger");

            // DeclaredOnly restricts the lookup to a public static property declared on the logger
            // type itself, ignoring inherited ones.
            PropertyInfo instanceMember = loggerType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.GetProperty);

            return instanceMember.GetValue(null);
        }

        /// <summary>
        /// Loads the diagnostics.
        /// </summary>
        /// <returns>Diagnostics assembly, or null if it could not be loaded</returns>
        private static Assembly LoadDiagnostics()
        {
            // The match compares the simple assembly name as a whole, so an assembly already loaded
            // in the AppDomain is reused before any load is tried.
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(asm => string.Equals(asm.GetName().Name, DIAGNOSTICS_ASSEMBLY_NAME, StringComparison.OrdinalIgnoreCase));

            if (assembly != null)
                return assembly;

            try
            {
                // Any load failure is swallowed, so a missing assembly gives null instead of an
                // exception.
                assembly = Assembly.Load(DIAGNOSTICS_ASSEMBLY_NAME);
            }
            catch
            {
            }

            return assembly;
        }

        #endregion methods
    }
}
