/*
 * Turns a NavigationXML query into the data pile's ISPNavigation. It sends the query's XML to the
 * "GetISPNavigationFromXML" service request and takes the first returned object.
 */
using Valnovex.BELTEVIK;
using Valnovex.Spel.ApplicationManager;
using System.Collections.Generic;

namespace Valnovex.Spel.BO
{
    internal static class Helper
    {
        #region internal methods
        /// <summary>
        /// Convert navigation xml to navigation pile.
        /// </summary>
        /// <param name="navigation">Navigation xml.</param>
        /// <returns>Navigation pile.</returns>
        public static ISPNavigation NavigationConvert(SpelUtilities.NavigationXML navigation)
        {
            Valnovex.Spel.BO.Common.IBOCommon boCommon = Valnovex.Spel.ApplicationManager.Factory.GetBOCommon();

            //Call service request to convert from NavigationXML to ISPNavigation server side.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("xml", navigation.Xml);
            List<object> lst = boCommon.ServiceRequest("GetISPNavigationFromXML", param);
            // The "as" cast gives null when the first result is not an ISPNavigation.
            ISPNavigation navigationPile = lst[0] as ISPNavigation;

            return navigationPile;
        }
        #endregion
    }
}
