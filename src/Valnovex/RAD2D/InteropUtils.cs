/*
 * Converts between COM drawing objects and their cached RADObject wrappers. COM-to-.NET lookups go
 * through ApplicationStarter.WrapperCacheManager, optionally with an object-type hint, while
 * .NET-to-COM asks the wrapper itself via ComfromNet. A null input always returns null without any
 * lookup, and failures surface as Rad2dException.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    public static class InteropUtils
    {
        public static RADObject COMToNetWrapper(object comRadObject, bool bCanThrowException = true)
        {
            RADObject radObj = null;
            if (comRadObject != null)
            {
                try
                {
                    // If the cached result is not a RADObject, this cast throws, and the catch
                    // below turns that into Rad2dException.
                    radObj = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadObject);

                    if (radObj == null)
                    {
                        if (bCanThrowException)
                        {
                            // This plain exception only serves to reach the catch, which replaces
                            // it with Rad2dException; with the flag false, a null result is
                            // returned instead.
                            throw new Exception();
                        }
                       
                    }
                }
                catch
                {
                    // With bCanThrowException false, a lookup or cast failure yields null.
                    if (bCanThrowException)
                    {
                        throw new Rad2dException("Cannot return .NET Wrapper for the COM Object");
                    }

                }
               
            }
            return radObj;

        }

        //Overloading for Mixed COM Objects
        public static RADObject COMToNetWrapper(object comRadObject,int intType, bool bCanThrowException = true)
        {
            RADObject radObj = null;
            if (comRadObject != null)
            {
                try
                {
                    // The integer hint is cast directly to ObjectType with no range check before
                    // the lookup.
                    radObj = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadObject,
                        (Valnovex.RAD2D.Interop.RAD2D.ObjectType)intType);

                    if (radObj == null)
                    {
                        if (bCanThrowException)
                        {
                            throw new Exception();
                        }

                    }
                }
                catch
                {
                    if (bCanThrowException)
                    {
                        throw new Rad2dException("Cannot return .NET Wrapper for the COM Object");
                    }

                }

            }
            return radObj;

        }

        public static object NetWrapperToCOM(RADObject NetWrapper, bool bCanThrowException = true)
        {
            object comRadObject = null;

            if (NetWrapper != null)
            {
                try
                {
                    comRadObject = NetWrapper.ComfromNet();

                    if (comRadObject == null)   
                    {
                        if(bCanThrowException)
                        {
                            throw new Exception();
                        }
                    }

                }
                catch
                {
                    // The flag is checked here as well, so with it false
                    // any failure in ComfromNet yields null.
                    if (bCanThrowException)
                    {
                        throw new Rad2dException("Cannot return COM Object for the Wrapper");
                    }
                }
            }

            return comRadObject;

        }
    }

}
