/*
 * Wraps one COM highlight list so managed callers can add and remove drawing elements, clear the
 * list, read and set its highlight color and priority, attach it to a sheet window, and release
 * the COM reference. Every member reads the COM object through the ComRadObject getter, which
 * throws Rad2dStalePointerException once the field is null, so every call after Dispose fails the
 * same way. Add and Remove share one path that turns a RADObject into its underlying COM object.
 * It reads the COM object directly from a DrawingObjectBase subclass, or goes through
 * getDependencyObject for other wrappers. Failures inside each member's try block are handed to
 * HandleRADError, and logging happens only when m_bIsLogging is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This Class is the Wrapper for the HighlightList Object that has properties with which a caller can query or set the properties of HighlightList 
    /// </summary>
    /// Remarks:
    /// Instead of using HighlightList , One might consider using the HighlightStub or the HighlightCollection .
    /// <para>This version of HighlightList is now obsolete and will soon be superceded by other methods</para>
    /// <para>Also use:</para> 
    /// <para>HighlightStub</para>
    /// <para>HighlightCollection</para> 
    public class HighlightList : RADObject, IDisposable
    {
        /// <summary>
        /// variable m_bDisposed indicates if this class has been Disposed.  
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// This property contains Interop instance that is set in the constructor. To raise an exception the constructent has been used.
        /// </summary>
        private Interop.RAD2D.HighlightList m_oComRadHighlightList = null;


        #region "Constructor and Destructor"

        /// <summary>
        /// Constructor for  HighlightList requires a RAD2D Interop to be passed as input parameter
        ///</summary>
        /// Remarks:
        /// Instead of using HighlightList , One might consider using the HighlightStub or the HighlightCollection .
        /// <para>This version of HighlightList is now obsolete and will soon be superceded by other methods</para>
        /// <para>Also use:</para> 
        /// <para>HighlightStub</para>
        /// <para>HighlightCollection</para>  
        /// <param name="oComRadHighlightList">This is an Interop for HighlightList</param>
    
        internal HighlightList(Interop.RAD2D.HighlightList oComRadHighlightList)
        {
            // No null check is made here, so a null argument only shows up later, when
            // ComRadObject throws Rad2dStalePointerException on first use.
            m_oComRadHighlightList = oComRadHighlightList;
        }



        /// <summary>
        /// Destructor for  HighlightList
        /// </summary>
        /// Remarks:
        /// Instead of using HighlightList , One might consider using the HighlightStub or the HighlightCollection .
        /// <para>This version of HighlightList is now obsolete and will soon be superceded by other methods</para>
        /// <para>Also use:</para> 
        /// <para>HighlightStub</para>
        /// <para>HighlightCollection</para> 
        ~HighlightList()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            // The false flag still reaches the COM release in Dispose(bool), since that release
            // does not depend on the flag.
            Dispose(false);
        }

        #endregion

        #region "Interface for passing COM objects"

        ///<summary>
        /// Passes the underlying COM object
        ///</summary> 
        /// Remarks:
        /// Instead of using HighlightList , One might consider using the HighlightStub or the HighlightCollection .
        /// <para>This version of HighlightList is now obsolete and will soon be superceded by other methods</para>
        /// <para>Also use:</para> 
        /// <para>HighlightStub</para>
        /// <para>HighlightCollection</para> 
        /// <returns>This method returns an Interop for the HighlightList</returns>
        /// <seealso cref="#ComRadObject"/>
    
        internal override object ComfromNet()
        {
            // Going through ComRadObject rather than the field means a disposed or
            // null-constructed wrapper throws Rad2dStalePointerException instead of handing null
            // to the caller.
            return ComRadObject;
        }

        ///<summary>
        /// This property returns the underlying HighlightList COM object. This is a property specifically used internally within the Wrapper.
        ///</summary> 
        /// Remarks:
        /// Instead of using HighlightList , One might consider using the HighlightStub or the HighlightCollection .
        /// <para>This version of HighlightList is now obsolete and will soon be superceded by other methods</para>
        /// <para>Also use:</para> 
        /// <para>HighlightStub</para>
        /// <para>HighlightCollection</para>
        /// <returns>The Interop object of HighlightList</returns> 
        private Interop.RAD2D.HighlightList ComRadObject
        {
            get
            {
                // The field is null either because null was passed to the constructor or because
                // Dispose has released it; both cases are reported as a stale pointer.
                if (m_oComRadHighlightList == null)
                {
                    throw new Rad2dStalePointerException("HighlightList is invalid/stale.");
                }

                return m_oComRadHighlightList;
            }
        }
        #endregion


        /// <summary>
        ///Adds a <code>RADObject</code> to the HighlightList by Reference
        ///</summary> 
        /// <param name="graphicElement"> a<code>RADObject</code> to be added to the list</param>
        /// <seealso cref="Valnovex.RAD2D.RADObject"/>
        public void Add(RADObject graphicElement)
        {

            // The null check sits outside the try block, so ArgumentNullException reaches the
            // caller directly instead of going through HandleRADError.
            if (graphicElement == null)
                throw new ArgumentNullException("graphicElement");

            if (m_bIsLogging) {
                m_log.LogFunctionStart("HighlightList.Add", this, 1);
                m_log.LogParameter("In",graphicElement);
            }


            object comRadObject = null; // This will pass the underlying COM object to the COM level

            Interop.RAD2D.HighlightList oComRadHighlightList = null;

            try
            {
                // Binding through dynamic resolves ComRadObject or getDependencyObject at run time
                // on the concrete wrapper passed in, rather than through the members declared on
                // RADObject.
                dynamic dynamicElement = graphicElement;
                // IsSubclassOf is strict, so an instance whose type is exactly DrawingObjectBase
                // takes the else branch below. Only derived drawing types have their COM object
                // read directly here.
                if (graphicElement.GetType().IsSubclassOf(typeof (DrawingObjectBase)))
                {
                    comRadObject = dynamicElement.ComRadObject;

                    if (comRadObject == null)
                    {
                        // This exception is outside the inner try, so it reaches the outer catch
                        // and HandleRADError with its own message.
                        throw new Rad2dInvalidComObject("COM object is Null", m_log);
                    }
                }
                    // if it is a Wrapper object
                else
                {
                    // Everything in this inner block is replaced by one Rad2dException with a
                    // generic message, so the specific cause is not passed on. That covers a
                    // run-time binding failure when the object has no getDependencyObject method,
                    // a null dependency object and a null COM object.
                    try
                    {
                        
                        DependencyObject dp = dynamicElement.getDependencyObject();
                        // A wrapper that returns no dependency object is rejected here, but the
                        // RAD2dInvalidInput is caught by the inner catch and replaced.
                        if (dp == null)
                        {
                            throw new RAD2dInvalidInput("Passed an Invalid Object",m_log);
                            
                        }
                        comRadObject = dp.ComRadObject;
                        if (comRadObject == null)
                        {
                            throw new Rad2dInvalidComObject(" COM object is Null", m_log);
                        }
                    }
                    catch (Exception)
                    {
                        throw new Rad2dException("The radobject cannot be added to the HighlightList");
                    }
                    // we are sure it is a wrapper class
                }

                 // The list's own COM object is fetched only after the element's COM object has
                 // been found, so an invalid element is reported before a stale list is.
                 oComRadHighlightList = ComRadObject;
                if (oComRadHighlightList != null)
                    oComRadHighlightList.Add(comRadObject);

            }
            catch (Exception exc)
            {
                // Whether the caller sees the exception depends on HandleRADError. LogFunctionEnd
                // below is reached only if HandleRADError returns, since it is not in a finally
                // block.
                HandleRADError(exc, "Error in  HighlightList.Add");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("HighlightList.Add");
            }
        }
        /// <summary>
        ///Clears this HighlightList
        ///</summary> 
        public void Clear()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HighlightList.Clear", this, 1);
            }

            Interop.RAD2D.HighlightList oComRadHighlightList = null;

            try
            {
                // A stale list throws from ComRadObject inside the try, so it is handled like any
                // COM failure.
                oComRadHighlightList = ComRadObject;
                if ((oComRadHighlightList != null))
                    oComRadHighlightList.Clear();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in  HighlightList.Clear");
            }

            finally
            {
                // The finally block logs the end of the call even when HandleRADError throws.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("HighlightList.Clear");
                }
            }
        }
        /// <summary>
        ///Gets the Color of this HighlightList
        ///</summary> 
        /// <returns>Color  of the Highlight Color expresssed as a System.Drawing.Color</returns>

        public Color GetColor()
        {

            // White is what the caller gets if the COM read fails and HandleRADError returns
            // instead of throwing.
            Color retVal = Color.White;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HighlightList.GetColor", this, 1);

            }

            Interop.RAD2D.HighlightList oComRadHighlightList = null;


            try
            {
                oComRadHighlightList = ComRadObject;
                // The COM value is read as a Win32 color in 0x00BBGGRR layout. For example,
                // 0x563412 becomes R 0x12, G 0x34, B 0x56 with full alpha, which is the inverse of
                // the packing in SetColor.
                int color = (int)oComRadHighlightList.GetColor;
                retVal = new Color();
                retVal = ColorTranslator.FromWin32(color);
            }
            catch (Exception exception)
            {

                HandleRADError(exception, "Error in  HighlightList.GetColor");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    // The color is logged as its signed ARGB integer, the same form SetColor uses
                    // when logging its input.
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToArgb().ToString());
                    m_log.LogFunctionEnd("HighlightList.GetColor");
                }
            }

            return retVal;
        }

        /// <summary>
        ///Gets the Priority of this HighlightList
        ///</summary> 
        ///<returns>The Priority of highlight</returns>

        public int Priority
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HighlightList.Priority", this, 1);

                }
                // Zero is returned when the COM read fails and HandleRADError does not throw, so a
                // failure cannot be told apart from a real priority of 0.
                int highlightPriority = 0;

                Interop.RAD2D.HighlightList oComRadHighlightList = null;


                try
                {
                    oComRadHighlightList = ComRadObject;

                    if (oComRadHighlightList != null)
                        highlightPriority = oComRadHighlightList.Priority;
                }
                catch (Exception exception)
                {

                    HandleRADError(exception, "Error in  HighlightList.Priority");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        // The value is logged from the finally block, so a failed read is logged
                        // as 0.
                        m_log.LogParameter("Return", "System.Int32", highlightPriority.ToString());
                        m_log.LogFunctionEnd("HighlightList.Priority");

                    }
                }


                return highlightPriority;
            }


        }
        /// <summary>
        ///Removes the specified <code>RADObject</code> to the HighlightList
        ///</summary> 
        /// <param name="graphicElement"> a<code>RADObject</code> to be removed from the list</param>
        /// <seealso cref="Valnovex.RAD2D.RADObject"/>

        public void Remove(RADObject graphicElement)
        {

            if (graphicElement == null)
                throw new ArgumentNullException("graphicElement");

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HighlightList.Remove", this, 1);
                m_log.LogParameter("In", graphicElement);
            }


            object comRadObject = null; // This will pass the underlying COM object to the COM level

            Interop.RAD2D.HighlightList oComRadHighlightList = null;

            try
            {
                // The element is turned into its COM object exactly as in Add; only the final COM
                // call and the generic failure message differ.
                dynamic dynamicElement = graphicElement;
                if (graphicElement.GetType().IsSubclassOf(typeof(DrawingObjectBase)))
                {
                    comRadObject = dynamicElement.ComRadObject;

                    if (comRadObject == null)
                    {
                        throw new Rad2dInvalidComObject(" COM object is Null", m_log);
                    }
                }
                    // if it is a Wrapper object
                else
                {
                    try
                    {
                        
                        DependencyObject dp = dynamicElement.getDependencyObject();
                        if (dp == null)
                        {
                            throw new RAD2dInvalidInput("Passed an Invalid Object",m_log);
                            
                        }
                        comRadObject = dp.ComRadObject;
                        if (comRadObject == null)
                        {
                            throw new Rad2dInvalidComObject(" COM object is Null", m_log);
                        }
                    }
                    catch (Exception)
                    {
                        // This message is raised for any failure while resolving a non-drawing
                        // wrapper, whether or not the element is actually in the list.
                        throw new Rad2dException("The radobject does not exist in the HighlightList");
                    }
                    // we are sure it is a wrapper class
                }

                // What happens when the element is not in the list is decided by the COM Remove
                // call; any exception it raises goes to HandleRADError.
                oComRadHighlightList = ComRadObject;
                if (oComRadHighlightList != null)
                    oComRadHighlightList.Remove(comRadObject);

            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in  HighlightList.Remove");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("HighlightList.Remove");
            }

        }
        /// <summary>
        ///Sets the Color of the HighlightList
        ///</summary> 
        /// <param name="blnUseNewValue"> If <code>true</code> sets the RAD default Style to the
        /// new value specified by <code>color </code> else the RAD Default Style is not affected.
        /// Specifing <code>false</code> is useful if the user wants to add an element into the highlight list, 
        /// but yet be able to revert back to the RAD default style.
        /// 
        /// </param>
        /// <param name="cColor">This represents the new highlight color or the color property that is set in RADLM for the RAD default Style. 
        /// The color that is set <code>chilitepink</code> During the Review Queries Highlight commands</param>
        ///
        public void SetColor(Boolean blnUseNewValue, Color cColor)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HighlightList.SetColor", this, 2);

                m_log.LogParameter("In", "System.Boolean", blnUseNewValue.ToString());
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());

            }
            Interop.RAD2D.HighlightList oComRadHighlightList = null;

            try
            {
                // The alpha channel of cColor is ignored; only red, green and blue are packed.
                byte red, green, blue;
                uint fc;
                red = cColor.R;
                green = cColor.G;
                blue = cColor.B;

                // Packs the channels in Win32 0x00BBGGRR order, so R 0x12, G 0x34, B 0x56 gives
                // 0x563412. The mask with uint.MaxValue leaves the value unchanged.
                fc = (uint)(((uint)blue << 16) | ((uint)green << 8) | red) & uint.MaxValue;

                oComRadHighlightList = ComRadObject;
                // The packed number is cast straight to ColorConstants, so any RGB value is passed
                // through, whether or not a named constant has that number. blnUseNewValue goes to
                // COM unchanged.
                oComRadHighlightList.SetColor(blnUseNewValue, (Interop.RAD2D.ColorConstants) fc);



            }
            catch (Exception exception)
            {
                HandleRADError(exception, "Error in  HighlightList.SetColor");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("HighlightList.SetColor");
                }
            }
        }
        /// <summary>
        ///Sets the SheetWindow Parent of the HighlightList
        ///</summary> 
        /// <param name="objSheetWindow"><code>SheetWindow</code> Specifies the SheetWindow that is set to the new parent of this HighlightList</param>
        /// <seealso cref="Valnovex.RAD2D.SheetWindow"/>
        /// 
        public void SetWindow(SheetWindow objSheetWindow)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HighlightList.SetWindow", this, 1);

                m_log.LogParameter("In", objSheetWindow);

            }


            Interop.RAD2D.HighlightList oComRadHighlightList = null;

            try
            {
                // The null check is inside the try, so a null window goes to HandleRADError as
                // RAD2dInvalidInput. This differs from Add and Remove, which throw
                // ArgumentNullException directly.
                if (objSheetWindow == null)
                {

                    throw new RAD2dInvalidInput("Input SheetWindow is Null", m_log);
                }

                oComRadHighlightList = ComRadObject;
                // The window's own COM object is read before the call, so a window whose COM
                // object is null is reported as Rad2dInvalidComObject.
                Interop.RAD2D.SheetWindow rad2dsheetwindow = objSheetWindow.ComRadObject;
                if (rad2dsheetwindow == null)
                {
                    throw new Rad2dInvalidComObject(" COM object of SheetWindow is Null", m_log);
                }
                oComRadHighlightList.SetWindow(rad2dsheetwindow);
            }
            catch (Exception exception)
            {
                HandleRADError(exception, "Error in  HighlightList.SetWindow");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("HighlightList.SetWindow");
                }
            }


        }
        // End of methods #endregion


        #region "Properties"

        /// <summary>
        ///Gets the<code>Type</code> of this HighlightList
        ///</summary> 
        /// <returns>The<code>Type</code> of the HighlightList as an
        ///<code>ObjectType</code></returns>
        /// <seealso cref="Valnovex.RAD2D.RADObject"/>
        /// 
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HighlightList.Type", this, 1);

                }


                // igCircle2d is only a starting value; it is returned only if the COM read fails
                // and HandleRADError returns.
                ObjectType retVal = ObjectType.igCircle2d;
                Interop.RAD2D.HighlightList oComRadHighlightList = null;

                try
                {
                    oComRadHighlightList = ComRadObject;

                    retVal = (Valnovex.RAD2D.ObjectType)oComRadHighlightList.Type;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception, "Error in  HighlightList.Type");

                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        // Logged from the finally block, so a failed read is logged as the
                        // igCircle2d starting value.
                        m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());

                        m_log.LogFunctionEnd("HighlightList.Type");
                    }
                }

                return retVal;
            }
        }
        #endregion


        #region "Helper methods"
        /// <summary>
        /// Implements the Disposable Pattern
        /// </summary> 
        public void Dispose()
        {
            // Suppressing finalization after the release keeps the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Implements the Disposable Pattern
        /// </summary> 

        protected void Dispose(bool bDisposing)
        {
            int iRefCount = 0;

            // The flag makes repeated Dispose calls do nothing, as well as a finalizer run after
            // an explicit Dispose.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Dispose all managed resources.

                }

                // Release the underlying COM object.
                if (m_oComRadHighlightList != null)
                {
                    // ReleaseComObject lowers the runtime callable wrapper's reference count by
                    // one. Nulling the field afterwards makes every later member call throw
                    // Rad2dStalePointerException through ComRadObject.
                    iRefCount = Marshal.ReleaseComObject(m_oComRadHighlightList);
                    m_oComRadHighlightList = null;
                }


                m_bDisposed = true;
            }
        }
        #endregion

    }
}
