/*
 * Subclasses the list-view ActiveX wrapper so that each overridden property and method logs its
 * call and reports failures through Logger.HandleRADError instead of throwing. Column headers and
 * list items are exposed through managed wrappers that are created on first access and cached in
 * fields, so every later call returns the same object. Dispose disposes both wrappers before
 * disposing the base control. Style converts between the public igrStyle enum and the control's
 * obbeliaStyle by numeric cast.
 */
using System;
using System.Collections.Generic;

using AxValnovex.RAD2D.Interop.Components.SPTools;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Interop.Components.SPTools;
using RADLogger = Valnovex.RAD2D.Components.ErrorLogger.Logger;

namespace Valnovex.RAD2D.Components.SPTools
{
    /// <summary>
    /// Style casts these values to and from obbeliaStyle by number, so each one must equal the
    /// control's matching constant.
    /// </summary>
    public enum igrStyle
    {
        spIcon = 0,
        spReport = 1,
        spSmallIcon = 2,
        spList = 3
    }

    /// <summary>
    /// Makes the control available in the Windows Forms designer toolbox, with its toolbox icon
    /// looked up through this type.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(IgrListView))]
    public class IgrListView : AxIgrListView412
    {
        #region members

        /// <summary>
        /// Created on the first read of ColumnHeaders and kept until Dispose.
        /// </summary>
        private IgrColumnHeaders m_ColHeaders;
        /// <summary>
        /// Created on the first read of ListItems and kept until Dispose, so the item wrappers it
        /// tracks survive between calls.
        /// </summary>
        private IgrListItems m_listitems;

        private bool m_bDisposed;
        private bool m_bIsLogging;

        #endregion members

        #region constructor and destructor

        public IgrListView()
            : base()
        {
            // Logging state is captured once here; later changes to the logger do not affect this
            // control.
            m_bIsLogging = RADLogger.m_log.IsLogging();
        }

        ~IgrListView()
        {
            Dispose(false);
        }

        #endregion constructor and destructor

        #region Dispose and private Dispose functions

        /// <summary>
        /// Runs for both explicit disposal and the finalizer; the flag keeps the child wrappers and
        /// the base control from being disposed twice.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing && m_ColHeaders !=null)
                {
                    m_ColHeaders.Dispose();
                    m_ColHeaders = null;
                }
                if (bDisposing && m_listitems != null)
                {
                    m_listitems.Dispose();
                    m_listitems = null;
                }

                // Called on both paths, so after an explicit dispose the finalizer never runs this
                // method again.
                GC.SuppressFinalize(this);

                base.Dispose(bDisposing);
            }
            
            m_bDisposed = true;
        }

        #endregion Dispose and private Dispose functions

        #region properties


        public override bool AllowLabelEditing
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.AllowLabelEditing", this, 1);
                }

                // false is what the getter returns when the control call fails and HandleRADError
                // returns; DisableScrollBars below behaves the same way.
                bool ret = false;
                try
                {
                    ret = base.AllowLabelEditing;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.AllowLabelEditing wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", "System.Boolean", ret.ToString());
                    RADLogger.m_log.LogFunctionEnd("IgrListView.AllowLabelEditing");
                }

                return ret;
            }

            set
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.AllowLabelEditing", this, 1);
                    RADLogger.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    base.AllowLabelEditing =  value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.AllowLabelEditing wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionEnd("IgrListView.AllowLabelEditing");
                }
            }
        }

        public IgrColumnHeaders ColumnHeaders
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.ColumnHeaders", this, 1);
                }

                try
                {
                    // Built only once; if building fails, the field stays null, the error is
                    // reported, and the next read tries again.
                    if (m_ColHeaders == null)
                    {
                        m_ColHeaders = new IgrColumnHeaders(base.ColumnHeaders);
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.ColumnHeaders wrapper method");
                }

                if (m_bIsLogging)
                {
                    // Logs the cached wrapper as a sequence of IgrColumnHeader; the cast and the
                    // logging run outside the try block.
                    RADLogger.m_log.LogParameter<IgrColumnHeader>("Out", (IEnumerable<IgrColumnHeader>)m_ColHeaders);
                    RADLogger.m_log.LogFunctionEnd("IgrListView.ColumnHeaders");
                }

                return m_ColHeaders;
            }
        }

        public override bool DisableScrollBars
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.DisableScrollBars", this, 1);
                }

                bool ret = false;
                try
                {
                    ret = base.DisableScrollBars;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.DisableScrollBars wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", "System.Boolean", ret.ToString());
                    RADLogger.m_log.LogFunctionEnd("IgrListView.DisableScrollBars");
                }

                return ret;
            }

            set
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.DisableScrollBars", this, 1);
                    RADLogger.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    base.DisableScrollBars = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.DisableScrollBars wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionEnd("IgrListView.DisableScrollBars");
                }
            }
        }

        /// <summary>
        /// Only the values passed in are logged; the values the control writes back through the ref
        /// parameters are not logged.
        /// </summary>
        public override void GetScrollData(ref short hRange, ref short hPage, ref short hPos, ref short hLineSize, ref short vRange, ref short vPage, ref short vPos, ref short vLineSize)
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListView.GetScrollData", this, 8);
                RADLogger.m_log.LogParameter("In", "System.Int32", hRange.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", hPage.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", hPos.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", hLineSize.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", vRange.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", vPage.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", vPos.ToString());
                RADLogger.m_log.LogParameter("In", "System.Int32", vLineSize.ToString());
            }
            try
            {
                base.GetScrollData(ref hRange, ref hPage, ref hPos, ref hLineSize,ref vRange, ref vPage, ref vPos, ref vLineSize);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListView.GetScrollData wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListView.GetScrollData");
            }
        }

        /// <summary>
        /// The position is passed straight to the control, with no range check here.
        /// </summary>
        public override void HScroll(short pos)
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListView.HScroll", this, 1);
                RADLogger.m_log.LogParameter("In", "System.Int32", pos.ToString());
            }
            try
            {
                base.HScroll(pos);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListView.HScroll wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListView.HScroll");
            }
        }

        public IgrListItems ListItems
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.ListItems", this, 1);
                }

                try
                {
                    // Same lazy pattern as ColumnHeaders: the wrapper is built from the control's
                    // own collection on first read and reused afterwards, so wrappers returned by
                    // its Add stay findable through its indexers.
                    if (m_listitems == null)
                    {
                        m_listitems = new IgrListItems(base.ListItems);
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.ListItems wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", m_listitems);
                    RADLogger.m_log.LogFunctionEnd("IgrListView.ListItems");
                }

                return m_listitems;
            }
        }

        /// <summary>
        /// Hidden from designer serialization, so the designer writes no generated code for Style.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility
            (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public igrStyle Style
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.Style", this, 1);
                }

                // spIcon, value 0, is returned when reading the control's style fails and
                // HandleRADError returns.
                igrStyle ret = igrStyle.spIcon;
                try
                {
                    ret = (igrStyle)base.Style;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.Style wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", ret);
                    RADLogger.m_log.LogFunctionEnd("IgrListView.Style");
                }

                return ret;
            }

            set
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListView.Style", this, 1);
                    RADLogger.m_log.LogParameter("In", value);
                }
                try
                {
                    // A C# enum cast does not validate, so a number outside the four members
                    // reaches the control unchanged, and any exception it raises is reported.
                    base.Style = (obbeliaStyle)(value);
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListView.Style wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionEnd("IgrListView.Style");
                }
            }
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Sort and StartLabelEdit follow the same pattern as the property wrappers: log the start,
        /// call the control, report any exception, then log the end.
        /// </summary>
        public override void Sort()
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListView.Sort", this, 0);
            }
            try
            {
                base.Sort();
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListView.Sort wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListView.Sort");
            }
        }

        public override void StartLabelEdit()
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListView.StartLabelEdit", this, 0);
            }
            try
            {
                base.StartLabelEdit();
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListView.StartLabelEdit wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListView.StartLabelEdit");
            }
        }
        #endregion methods
    }
}
