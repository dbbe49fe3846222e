/*
 * Gives COM callers the shared configuration manager by loading the adapter library's manager type
 * through reflection and reading its static Manager property, then caching the result so every
 * later call returns the same instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SpelCgfInterfaces;

namespace SpelComFactory
{
  /// <summary>
  /// Provides a ICGFManager for the SPEL COM Interop
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("C958CCE4-FEFF-4DDD-8761-FBA5ECCCA087")]
  public class ComFactory : IComFactory
  {
    /// <summary>
    /// Static, so the cached manager is shared by every ComFactory object and stays null until a
    /// lookup succeeds.
    /// </summary>
    private static ICgfManager _manager;
    /// <summary>
    /// Get the CGF Manager
    /// </summary>
    public ICgfManager GetCgfManager()
    {
      if (_manager == null)
      {
        //Get the type of the .Net CGFManger
        var t = Type.GetType("SpelCgfAdapter.CgfManager,Spel");
        // If the type or its property cannot be found, nothing is cached, null is returned, and
        // the next call tries again.
        if (t != null)
        {
          // Get the Manager Property
          PropertyInfo mgr_prop = t.GetProperty("Manager");
          if (mgr_prop != null)
          {
            // Both arguments are null because Manager is read as a static property with no index.
            _manager = (ICgfManager)mgr_prop.GetValue(null, null);
          }
        }
      }

      return _manager;
    }
    }
}
