/*
 * Holds shared label strings and looks up numbered resource strings for the place-label control.
 * The fields start null. The PlaceLabel constructor fills the TAG_ strings and SetApp fills
 * LABEL_SET_DEFAULT. Because they are static, every instance overwrites the same values.
 */
namespace Valnovex.RAD2D.Components.PlaceLabel
{
using System;
using System.Text;

using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SPResource;

public static class PlaceLabelUtilities
{
    #region Internal variables
    //Internal Strings
    public static string LABEL_SET_DEFAULT = null;

    public static string TAG_DOCUMENT_NAME = null;            
    public static string TAG_FULL_DOCUMENT_NAME = null;       
    public static string TAG_LAST_MODIFIED = null;            
    public static string TAG_CREATION_DATE = null;            
    public static string TAG_CURRENT_TIME = null;             
    public static string TAG_CURRENT_DATE = null;             
    #endregion

    #region Internal Functions

    /// <summary>
    /// Builds a new resource object on every call. Returns null for indices below 1, or when the
    /// lookup throws, after logging the error.
    /// </summary>
    internal static string GetResourceString(short stringIndex)
    {
        try
        {
            if(stringIndex < 1)
            {
                return null;
            }

            SPRes objResource = new SPRes();
            objResource.AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            objResource.SPCompName = "igrMarker_";
                    
            return objResource.GetString(stringIndex);
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabelUtilities.GetResourceString");
        }

        return null;
    }//End of Internal Function- GetResourceString
    #endregion
    //End of Internal Functions
}//End of class PlaceLabelUtilities
}//End of namespace
