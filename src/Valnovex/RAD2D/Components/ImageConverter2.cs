/*
 * Converts between System.Drawing images and OLE picture objects by calling the protected static
 * helpers of AxHost, which the class derives from to reach them. Both static methods return null
 * when conversion fails, after logging the error through Logger.HandleRADError. Neither needs an
 * instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using stdole;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    internal class ImageConverter2 : AxHost
    {
        /// <summary>
        /// AxHost's constructor demands a class ID string. This constructor only logs, and the
        /// static converters below never create an instance.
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

        internal static stdole.IPictureDisp ImageToIpicture(Image image)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("ImageConverter2.ImageToIpicture", null, 1);
                Logger.m_log.LogParameter("object", image);
            }

            IPictureDisp picture = null;
            try
            {
                // The helper returns object, so the result is cast to stdole.IPictureDisp; a
                // failed cast lands in the catch like any other error and leaves picture null.
                picture = (IPictureDisp)GetIPictureDispFromPicture(image);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in ImageConverter2.ImageToIpicture");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", picture);
                Logger.m_log.LogFunctionEnd("ImageConverter2.ImageToIpicture");
            }
            return picture;
        }

        internal static Image IPictureToImage(StdPicture picture)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("ImageConverter2.IPictureToImage", null, 1);
                Logger.m_log.LogParameter("object", picture);
            }

            Image image = null;
            try
            {
                // Any failure, including a picture the helper cannot read, leaves image null.
                image = AxHost.GetPictureFromIPicture(picture);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in ImageConverter2.IPictureToImage");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", image);
                Logger.m_log.LogFunctionEnd("ImageConverter2.IPictureToImage");
            }
            return image;
        }
    }
}
