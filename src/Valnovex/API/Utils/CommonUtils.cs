/*
 * Helpers that create COM objects from a ProgID and release their runtime-callable wrappers.
 */
namespace Valnovex.API.Utils
{
    using System;

    public static class CommonUtils
    {
        public static object COMCreateObject(string sProgID)
        {
            Type comType = Type.GetTypeFromProgID(sProgID);
            // GetTypeFromProgID returns null for an unregistered ProgID, so callers get null
            // instead of an exception.
            if (comType != null)
            {
                return Activator.CreateInstance(comType);
            }
            return null;
        }

        public static void ReleaseComObj(object comObj)
        {
            if (!Object.ReferenceEquals(comObj, null))
            {
                // Decrements the wrapper's reference count; it throws ArgumentException when
                // comObj is not a COM object.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(comObj);
                comObj = null;
            }
        }
    }
}
