/*
 * Converts between managed System.Drawing images and COM picture objects (stdole
 * IPictureDisp/StdPicture). The class derives from AxHost only to reach its protected static
 * picture converters. Both methods log their input and output, and they return null when the
 * conversion throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    internal class ImageConverter2 : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// The base constructor requires a class id string, even though only the static helpers are
        /// used.
        /// </summary>
        internal ImageConverter2()
            : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("ImageConverter2.ImageConverter2", null, 0);
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("ImageConverter2.ImageConverter2");
            }
        }

        /// <summary>
        /// Wraps the image as an IPictureDisp through AxHost; any exception is logged and null is
        /// returned.
        /// </summary>
        internal static stdole.IPictureDisp ImageToIpicture(System.Drawing.Image image)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("ImageConverter2.ImageToIpicture", null, 1);
                Logger.m_log.LogParameter("object", image);
            }
            stdole.IPictureDisp objRetVal = null;
            try
            {
                objRetVal = (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in ImageConverter2.ImageToIpicture");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", objRetVal);
                Logger.m_log.LogFunctionEnd("ImageConverter2.ImageToIpicture");
            }
            return objRetVal;
        }

        /// <summary>
        /// The reverse direction: builds a managed Image from a StdPicture, returning null after
        /// logging if the conversion throws.
        /// </summary>
        internal static System.Drawing.Image IPictureToImage(stdole.StdPicture picture)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("ImageConverter2.IPictureToImage", null, 1);
                Logger.m_log.LogParameter("object", picture);
            }
            System.Drawing.Image objRetVal = null;
            try
            {
                objRetVal = (AxHost.GetPictureFromIPicture(picture));
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in ImageConverter2.IPictureToImage");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", objRetVal);
                Logger.m_log.LogFunctionEnd("ImageConverter2.IPictureToImage");
            }
            return objRetVal;
        }
    }
}
