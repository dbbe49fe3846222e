/*
 * Subclasses the tab-bar ActiveX wrapper to expose Orientation as the public igrOrientation enum,
 * casting by number to and from obbeliaOrientation. Reads and writes are logged when logging
 * was on at construction, and any exception goes to Logger.HandleRADError instead of the caller.
 */
using System;

using AxValnovex.RAD2D.Interop.Components.SPTools;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Interop.Components.SPTools;
using RADLogger = Valnovex.RAD2D.Components.ErrorLogger.Logger;

namespace Valnovex.RAD2D.Components.SPTools
{
    /// <summary>
    /// Cast by number against obbeliaOrientation, so each value must match the control's
    /// constant.
    /// </summary>
    public enum igrOrientation
    {
        spTop = 0,
        spLeft = 1,
        spBottom = 2,
        spRight = 3,
    }

    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(IgrMultiBar))]
    public class IgrMultiBar : AxIgrMultiBar412
    {
        #region members

        private bool m_bIsLogging;

        #endregion members

        public IgrMultiBar()
            : base()
        {
            // Logging state is read once here, so later changes to the logger leave this instance
            // unaffected.
            m_bIsLogging = RADLogger.m_log.IsLogging();
        }

        #region properties

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes Orientation into a
        /// form's generated code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility
    (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public igrOrientation Orientation
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrMultiBar.orientation", this, 1);
                }

                // spBottom is what the getter returns when the control read fails and
                // HandleRADError returns.
                igrOrientation ret = igrOrientation.spBottom;
                try
                {
                    ret = (igrOrientation)base.Orientation;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrMultiBar.orientation wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", ret);
                    RADLogger.m_log.LogFunctionEnd("IgrMultiBar.orientation");
                }

                return ret;
            }

            set
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrMultiBar.orientation", this, 1);
                    RADLogger.m_log.LogParameter("In", value);
                }
                try
                {
                    // The cast does not validate, so numbers outside the four members reach the
                    // control unchanged.
                    base.Orientation = (obbeliaOrientation)(value);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrMultiBar.orientation wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionEnd("IgrMultiBar.orientation");
                }
            }
        }
        #endregion properties
    }
}
