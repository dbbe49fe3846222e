/*
 * Wraps a single control of the application's dockable status bar and forwards reads, writes and
 * deletion to the COM DialogbarControl object it holds. Every member goes through ComRadObject,
 * which throws Rad2dStalePointerException once Dispose has released the COM object and cleared the
 * field. Most members log through the inherited logger and send failures to HandleRADError, but
 * Parent lets its exceptions reach the caller directly. ControlDispatch unwraps the control
 * object: a COM object is returned as it is, and a managed one is asked for its server object
 * through reflection.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System.Reflection;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Each DialogbarControl object represents a single control in the Dockable Status Bar.
    /// 
    /// A Dialogbar Control is one item (for example a drop down list box and its label) in a
    /// Dockable Status Bar.
    /// 
    /// Each DialogbarControl has a type (static text, dropdown list box, scale control, text control,
    /// command button, etc). 
    /// </summary>
    public class DialogbarControl:RADObject
    {
      /// <summary>
      /// The runtime callable wrapper for the control. It is non-null from construction until
      /// Dispose releases it and clears the field.
      /// </summary>
      private Valnovex.RAD2D.Interop.RAD2D.DialogbarControl m_oComRadDialogbarControl = null; 
      /// <summary>
      /// Ensures the cache item and COM object are released at most once, whichever of Delete,
      /// Dispose or the finalizer runs first.
      /// </summary>
      private bool m_bDisposed = false;

      /// <summary>
      /// Optional cache entry link. Dispose calls its Dispose(false) and clears it before the COM
      /// release.
      /// </summary>
      Internal.CacheItem m_oCacheItem = null;
      
      #region Constructor/Destructor
      /// <summary>
      /// Constructor. (Internal)
      /// </summary>
      /// <param name="DialogbarControl"></param>
      internal DialogbarControl(Valnovex.RAD2D.Interop.RAD2D.DialogbarControl oComRadDialogbarControl)
      {
          // A null COM object is refused, so a new wrapper always starts with a live reference.
          if (null == oComRadDialogbarControl)
              throw new ArgumentNullException("DialogbarControl");

          this.m_oComRadDialogbarControl = oComRadDialogbarControl;
      }

      /// <summary>
      /// Destructor.
      /// </summary>
      ~DialogbarControl()
      {
        // The finalizer calls the public Dispose(), which runs the guarded release and then
        // GC.SuppressFinalize. If Delete or Dispose already ran, m_bDisposed makes the release a
        // no-op.
        Dispose();
      }

      #endregion

      #region Private Properties
      /// <summary>
      /// The only way to the COM object. Once Dispose has cleared the field, every property read or
      /// write throws here instead of calling into a released RCW.
      /// </summary>
      private Valnovex.RAD2D.Interop.RAD2D.DialogbarControl ComRadObject
      {
        get
        {
          //Check if the _valid_ object exists if not throw an exception.
          if (null == m_oComRadDialogbarControl)
          {
            throw new Rad2dStalePointerException("DialogbarControl is invalid/stale.");
          }
          return m_oComRadDialogbarControl;
        }
      }
      #endregion

      #region Public Properties
      /// <summary>
      /// Get the internal COM object.
      /// </summary>
      /// <returns></returns>
      internal override object ComfromNet()
      {
          // Returns the live COM object for use by other library code. On a disposed wrapper it
          // throws Rad2dStalePointerException.
          return ComRadObject;
      }

    
      internal Valnovex.RAD2D.Internal.CacheItem CacheItem
      {
          get { return this.m_oCacheItem; }
          set { this.m_oCacheItem = value; }
      }
   


      /// <summary>
      /// The attribute in return is the application for DialogbarControl object. (Read Only)
      /// </summary>
      /// <value>The application associated with this radball process/the wrapper object</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public WrapperApplication Application
      {
          // The COM Application is mapped to its wrapper through
          // ApplicationStarter.WrapperCacheManager.GetWrappedObject and cast to
          // WrapperApplication. A null result becomes RAD2dNullReturned inside the try, so it
          // reaches HandleRADError with the COM failures.
          get
          {
              object oComApp = null;
              WrapperApplication oApp = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Application", this, 1);
              }

              try
              {
                  oComApp = ComRadObject.Application;

                  oApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApp);
                  
                  if (null == oApp)
                  {
                      throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBarControl.Application failed.", m_log);
                  }
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting DialogbarControl.Application value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", oApp);
                  m_log.LogFunctionEnd("DialogbarControl.Application");
              }

              return oApp;
          }
      }

      /// <summary>
      /// Dispatch pointer of Dotnet control. (Read Only)
      /// </summary>
      /// <value>Dispatch pointer of Control</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public dynamic ControlDispatch
      {
          // The COM property returns an object whose kind varies, and this getter unwraps it
          // before returning. If HandleRADError returns after a failure, the caller gets oCtrl,
          // which is null when no branch assigned it.
          get
          {
              object oRetVal = null;
              object oCtrl = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.ControlDispatch", this, 1);
              }
              try
              {

                  // Get value.
                  oRetVal = ComRadObject.ControlDispatch;

                  if (null == oRetVal)
                  {
                      throw new RAD2dNullReturned("Could not return a valid ControlDispatch object."
                                                                       , m_log);
                  }

                  // Type.IsCOMObject is true for a runtime callable wrapper. In that case the
                  // value is already the control object and is returned unchanged.
                  System.Type typeRetVal = oRetVal.GetType();
                  if( typeRetVal.IsCOMObject )
                      oCtrl = oRetVal;
                  else
                  {

                    // A managed value must expose a public method named GetManagedServer, looked
                    // up by name only. Type.GetMethod returns null when no such method exists,
                    // which is turned into RAD2dNullReturned, and it throws
                    // AmbiguousMatchException if several overloads share the name.
                    MethodInfo mInfo = typeRetVal.GetMethod("GetManagedServer");

                    if (mInfo == (MethodInfo)null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid MethodInfo"
                                                                     , m_log);
                    }

                    // Invoke with null arguments suits a parameterless method. Exceptions thrown
                    // inside it arrive wrapped in TargetInvocationException and are handled by the
                    // catch block below.
                    oCtrl = mInfo.Invoke(oRetVal, null);
                    if (oCtrl == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Control object.", m_log);
                    }
                  }

              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting DialogbarControl.ControlDispatch value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", oRetVal);
                  m_log.LogFunctionEnd("DialogbarControl.ControlDispatch");
              }
              // The caller receives oCtrl, the unwrapped object, and not the raw value read from
              // COM.
              return oCtrl;
          }
      }

      /// <summary>
      /// Deletes the DialogbarControl object.
      /// </summary>
      /// <value>No return value</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public void Delete()
      {
          if (m_bIsLogging)
          {
              m_log.LogFunctionStart("DialogbarControl.Delete", this, 0);
          }

          try
          {
              // Run the method.
              ComRadObject.Delete();
              // The wrapper is disposed only after the COM Delete succeeds. After that, every
              // member throws Rad2dStalePointerException; if the COM call throws, the wrapper
              // keeps its reference and stays usable.
              Dispose(true);
          }
          catch (Exception e)
          {
              HandleRADError(e, "Error in DialogbarControl.Delete.");
          }

          if (m_bIsLogging)
          {
              m_log.LogFunctionEnd("DialogbarControl.Delete");
          }
      }
      
      /// <summary>
      /// Return the height of status bar control. (Read Write)
      /// </summary>
      /// <value>The height of the DialogbarControl</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public int Height
      {
          // A pass-through of the COM height. The initial 0 is returned when a failed read is not
          // rethrown by HandleRADError.
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Height", this, 1);
              }

              try
              {

                  // Get value.
                  nRetVal = ComRadObject.Height;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting DialogbarControl.Height value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("DialogbarControl.Height");
              }
              return nRetVal;
          }
          // The value is logged first and then written to COM unchanged. The wrapper does no
          // bounds check, so the COM object decides whether values such as 0 or negative heights
          // are accepted.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Height", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.Height = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting DialogbarControl.Height value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("DialogbarControl.Height");
              }
          }
      }
      
      /// <summary>
      /// Return toolbutton parent object this toolbar button belongs to (I.e DialogbarControls collection). (Read Only)
      /// </summary>
      /// <value>The parent object of this DialogbarControl</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public override RADObject Parent
      {
          // This getter has no try/catch, so a stale-pointer, cast or null-return exception goes
          // straight to the caller without passing through HandleRADError, and the end of the log
          // entry is not written.
          get
          {
              DialogbarControls retCtrls = null;
              Valnovex.RAD2D.Interop.RAD2D.DialogbarControls oComCtrls = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Parent", this, 1);
              }
              // The COM Parent value is cast to the interop DialogbarControls interface. A parent
              // that does not support it makes the cast throw InvalidCastException.
              oComCtrls = (Valnovex.RAD2D.Interop.RAD2D.DialogbarControls)ComRadObject.Parent;
              if (null == oComCtrls)
              {
                  throw new RAD2dNullReturned("Could not return a valid Com DialogbarControls object.", m_log);
              }

              // Every read builds a new DialogbarControls wrapper, returned as the base RADObject
              // type that the override requires.
              retCtrls = new DialogbarControls(oComCtrls);
              if (null == retCtrls)
              {
                  throw new RAD2dNullReturned("Could not return a valid DialogbarControls object.", m_log);
              }

              if (m_bIsLogging)
              {
                  // The return value is logged through the wrapper's ToString text, whereas most
                  // other members pass the object itself to LogParameter.
                  m_log.LogParameter("Return", "object", retCtrls.ToString());
                  m_log.LogFunctionEnd("DialogbarControl.Parent");
              }

              return retCtrls;
          }
      }

      /// <summary>
      /// Width of the status bar control, read and written through COM in the same way as Height,
      /// with 0 returned after a failed read that is not rethrown.
      /// </summary>
      public int Width
      {
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Width", this, 1);
              }

              try
              {

                  // Get value.
                  nRetVal = ComRadObject.Width;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting DialogbarControl.Width value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("DialogbarControl.Width");
              }
              return nRetVal;
          }
          // Forwards the width to COM as given. A rejected value comes back as an exception and is
          // sent to HandleRADError.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("DialogbarControl.Width", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.Width = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting DialogbarControl.Width value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("DialogbarControl.Width");
              }
          }
      }

      #endregion

      #region IDisposable Members

      /// <summary>
      /// Dispose the COM object.
      /// </summary>
      public void Dispose()
      {
          // Public here, so callers can release the control's COM object early. Suppressing
          // finalization afterwards stops the finalizer from repeating the release.
          Dispose(true);
          GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Internal function to dispose object.
      /// </summary>
      /// <param name="bDisposing">Disposing or Finalizing, are we in a destructor or explicity in user code?  
      /// This allows the method to break clean when finalizing.</param>
      protected void Dispose(bool bDisposing)
      {
          // Later calls skip everything once the flag is set, so Delete followed by Dispose or
          // finalization releases only once. The bDisposing flag does not change the steps taken.
          if (!m_bDisposed)
          {
              if (null != m_oCacheItem)
              {
                  // Do Not Dispose the item since we are in the item's dispose it's calling us.
                  this.m_oCacheItem.Dispose(false);
                  this.m_oCacheItem = null;
              }

              // No matter what, make sure to release the COM object.
              if (null != m_oComRadDialogbarControl)
              {
                  // FinalReleaseComObject drops all references the RCW holds. Any other managed
                  // variable that shares it can no longer use it, and clearing the field makes
                  // this wrapper report itself as stale.
                  int nRelease = Marshal.FinalReleaseComObject(m_oComRadDialogbarControl);
                  m_oComRadDialogbarControl = null;
              }

              m_bDisposed = true;
          }
      }

      #endregion
        
    }

}
