/*
 * Maps objects taken from job files to their managed wrappers by handing them straight to the
 * shared wrapper cache, with no checks of its own.
 */
using System;
using System.Linq;

using Exceptions = Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Convert objects from job file to objects of type Valnovex.RAD2D data structures
    /// This is an internal class for support purposes for CAS LIGHT verification
    /// </summary>
    public static class Rad2dJObjectConverter
    {
        public static object ConvertJObjectToManagedObject(object oJObject)
        {
            object oRadObject = ApplicationStarter.
                                    WrapperCacheManager.GetWrappedObject(oJObject);
            return oRadObject;
        } // end of ConvertJObjectToManagedObject

        /// <summary>
        /// Uses the cache's application lookup instead of GetWrappedObject, so the result comes
        /// back already typed as WrapperApplication.
        /// </summary>
        public static WrapperApplication ConvertWrapperApplicationToManagedObject(object oWrapperApp)
        {
            WrapperApplication oRadApp = null;
            oRadApp = ApplicationStarter.WrapperCacheManager.GetWrapperApplication(oWrapperApp);
            return oRadApp;
        }
    } // end of Rad2dJObjectConverter
}
