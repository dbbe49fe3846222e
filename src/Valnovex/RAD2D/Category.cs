/*
 * Wraps one command category of the drawing application's COM automation layer and forwards every
 * property read, property write and Delete call to the COM Category object it holds. Each member
 * follows the same path: it may log entry, reaches the COM object through ComRadObject, converts
 * or wraps the result, sends any exception to HandleRADError, may log the result, and returns.
 * ComRadObject is the only way to the COM object, so once Dispose has released it and cleared the
 * field, every later call meets Rad2dStalePointerException. Images cross as stdole pictures
 * converted by Utilities; Application comes from the wrapper cache manager, while Commands and
 * Parent build new wrappers on each read.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using Valnovex.RAD2D.Stubs;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Each Category object represents a Category in the Radball. 
    /// 
    /// A Category is a unit of grouping for commands.  Each command belongs to a category.
    /// 
    /// Similarly, command toolbuttons preferentially appear in the category that the command
    /// belongs to.
    /// 
    /// </summary>
    public class Category:RADObject
    {
      /// <summary>
      /// The runtime callable wrapper for the category. It is non-null from construction until
      /// Dispose releases it; after that, ComRadObject treats the null as a stale wrapper.
      /// </summary>
      private Valnovex.RAD2D.Interop.RAD2D.Category m_oComRadCategory = null; 
      /// <summary>
      /// Dispose(bool) sets this once, so the release steps run only on the first of Delete,
      /// Dispose or the finalizer, whichever comes first.
      /// </summary>
      private bool m_bDisposed = false;

      /// <summary>
      /// Optional link to a cache entry for this wrapper. Dispose calls its Dispose(false) and
      /// clears the link before it releases the COM object.
      /// </summary>
      Internal.CacheItem m_oCacheItem = null;
      
      #region Constructor/Destructor
      /// <summary>
      /// Constructor. (Internal)
      /// </summary>
      /// <param name="category"></param>
      internal Category(Valnovex.RAD2D.Interop.RAD2D.Category oComRadCategory)
      {
          // Rejecting null here means a new wrapper never starts out stale. A wrapper only becomes
          // stale later, through Dispose.
          if (null == oComRadCategory)
              throw new ArgumentNullException("category");

          // From this point the wrapper holds the COM reference until Dispose(bool) releases it
          // with FinalReleaseComObject.
          this.m_oComRadCategory = oComRadCategory;
      }

      /// <summary>
      /// Destructor.
      /// </summary>
      ~Category()
      {
          // The finalizer takes the same release path as explicit disposal. If Delete or Dispose
          // already ran, m_bDisposed turns this call into a no-op.
          Dispose(false);
      }

      #endregion

      #region Private Properties
      /// <summary>
      /// Every member reaches the COM object through this getter. Throwing instead of returning
      /// null gives the caller a specific exception once the wrapper has been disposed or deleted.
      /// </summary>
      private Valnovex.RAD2D.Interop.RAD2D.Category ComRadObject
      {
        get
        {
          //Check if the _valid_ object exists if not throw an exception.
          if (null == this.m_oComRadCategory)
          {
            throw new Rad2dStalePointerException("Category is invalid/stale.");
          }
          return m_oComRadCategory;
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
          // Hands the underlying COM object to other library code. Because it goes through
          // ComRadObject, calling it on a disposed wrapper throws Rad2dStalePointerException
          // instead of returning null.
          return ComRadObject;
      }

    
      /// <summary>
      /// The setter is internal, so only library code assigns the entry. The wrapper itself reads
      /// it only during Dispose.
      /// </summary>
      internal Valnovex.RAD2D.Internal.CacheItem CacheItem
      {
          get { return m_oCacheItem; }
          set { m_oCacheItem = value; }
      }
   
      /// <summary>
      /// Return the wrapper to Application object. (Read Only)
      /// </summary>
      /// <value>The WrapperApplication object</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public WrapperApplication Application
      {
          // The application wrapper is not constructed here. The COM Application object goes to
          // ApplicationStarter.WrapperCacheManager.GetWrappedObject, and the result is cast to
          // WrapperApplication. A result of another type makes the cast throw
          // InvalidCastException, which the catch block sends to HandleRADError like any other
          // failure.
          get
          {
              object oComAppl = null;
              WrapperApplication oApplication = null;

              // m_bIsLogging and m_log come from RADObject. When logging is off, no log calls are
              // made and the accessor only forwards to COM, which is the pattern of every member
              // below.
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Application", this, 1);
              }

              try
              {
                  // Get value.
                  oComAppl = ComRadObject.Application;
                  oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComAppl);
                  
                  // A null lookup result becomes RAD2dNullReturned inside the try block, so it
                  // reaches the caller through the same HandleRADError path as a COM failure.
                  if (null == oApplication)
                  {
                      throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                  }
              }
              catch (Exception e)
              {
                  // If HandleRADError returns instead of throwing, execution falls through to the
                  // logging below. The getter then returns whatever oApplication holds, which is
                  // null when the failure came before the assignment.
                  HandleRADError(e, "Error in getting Category.Application object.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", oApplication);
                  m_log.LogFunctionEnd("Category.Application");
              }

              return oApplication;
          }
      }

      /// <summary>
      /// Return the Commands collection. (Read Only)
      /// </summary>
      /// <value>The Commands collection</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public Commands Commands
      {
          // Every read builds a new Commands wrapper around the COM collection, unlike
          // Application, which goes through the wrapper cache. Two reads therefore give two
          // distinct wrapper objects over the same COM collection.
          get
          {
              Commands oCommands = null;
              Valnovex.RAD2D.Interop.RAD2D.Commands oComCommands = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Commands", this, 1);
              }

              try
              {
                  // Get value.
                  oComCommands = ComRadObject.Commands;

                  // A null COM collection is rejected before construction, so no Commands wrapper
                  // is ever built around null.
                  if (null == oComCommands)
                  {
                      throw new RAD2dNullReturned("Category.Commands failed.", m_log);
                  }

                  // Return a wrapped object.
                  oCommands = new Commands(oComCommands);

                  if (null == oCommands)
                  {
                      throw new RAD2dNullReturned("Category.Commands failed.", m_log);
                  }
              }
              catch (Exception e)
              {
                  // A failed read that HandleRADError does not rethrow leaves oCommands null, and
                  // that null is what the caller receives.
                  HandleRADError(e, "Error in getting Category.Commands object.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", oCommands);
                  m_log.LogFunctionEnd("Category.Commands");
              }

              return oCommands;
          }
      }

      /// <summary>
      /// Deletes a category.
      /// </summary>
      /// <value>No return value</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public void Delete()
      {
          // Delete passes 0 as the last LogFunctionStart argument, where the property accessors
          // pass 1.
          if (m_bIsLogging)
          {
              m_log.LogFunctionStart("Category.Delete", this, 0);
          }

          try
          {
              // Run the method.
              ComRadObject.Delete();
              // Dispose(true) runs only after the COM Delete succeeds. If Delete throws, the
              // wrapper keeps its COM reference and stays usable. On success, every later member
              // call meets the stale-pointer check. GC.SuppressFinalize is not called here, so the
              // finalizer still runs later but finds m_bDisposed already set.
              Dispose(true);
          }
          catch (Exception e)
          {
              HandleRADError(e, "Error in Category.Delete.");
          }

          if (m_bIsLogging)
          {
              m_log.LogFunctionEnd("Category.Delete");
          }
      }
      
      /// <summary>
      /// Use this property to determine if the category is hidden. (Read Write)
      /// </summary>
      /// <value>True is returned if the category is hidden..</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public bool Hide
      {
          // Returns the COM flag unchanged. The caller also sees false when the read fails and
          // HandleRADError returns, so the return value alone cannot tell a failed read from a
          // category that is not hidden.
          get
          {
              bool bRetVal = false;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Hide", this, 1);
              }

              try
              {
                  // Get value.
                  bRetVal = ComRadObject.Hide;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.Hide value.");
              }
              if (m_bIsLogging)
              {
                  m_log.LogParameter("System.Boolean", bRetVal);
                  m_log.LogFunctionEnd("Category.Hide");
              }

              return bRetVal;
          }
          // The setter writes straight through to COM. The wrapper keeps no copy of the flag, so
          // the next read always asks the COM object again.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Hide", this, 1);
                  // The incoming value is logged before the COM write, so the log records the
                  // attempted value even when the write then fails.
                  m_log.LogParameter("In", "System.Boolean", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.Hide = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.Hide value.");

              }
              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.Hide");
              }
          }
      }
      
      /// <summary>
      /// Returns the 50 pixel color image. (Read Write)
      /// </summary>
      /// <value>Bitmap picture.</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public System.Drawing.Image LargeColorPictureStrip
      {
          // The COM property yields a stdole.StdPicture, which Utilities.ConvertToImage turns into
          // a System.Drawing.Image. A null picture is reported as RAD2dNullReturned before any
          // conversion is tried.
          get
          {
              System.Drawing.Image retImage = null;
              stdole.StdPicture oComStdPicture;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeColorPictureStrip", this, 1);
              }
              try
              {
                  oComStdPicture = null;

                  oComStdPicture = ComRadObject.LargeColorPictureStrip;

                  if (null == oComStdPicture)
                  {
                      throw new RAD2dNullReturned("Could not return a valid stdole.StdPicture object.", m_log);
                  }

                  // No null check follows the conversion in this getter, so a null result from
                  // ConvertToImage goes back to the caller as null without raising an error.
                  retImage = Utilities.ConvertToImage(oComStdPicture);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.LargeColorPictureStrip object.");
              }

              if (m_bIsLogging)
              {
                  // Only a non-null image is logged. A failed read or conversion closes the log
                  // entry without a Return parameter.
                  if (retImage != null)
                  {
                      m_log.LogParameter("Return", retImage);
                  }


                  m_log.LogFunctionEnd("Category.LargeColorPictureStrip");
              }

              return retImage;
          }
          // Utilities.ConvertToIPicture turns the Image into a COM picture before assignment. If
          // the conversion throws, the COM property is never written and the exception goes to
          // HandleRADError like a COM failure.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeColorPictureStrip", this, 1);
                  m_log.LogParameter("In", value);
              }

              try
              {
                  // Set value.
                  ComRadObject.LargeColorPictureStrip = Utilities.ConvertToIPicture(value);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.LargeColorPictureStrip value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.LargeColorPictureStrip");
              }
          }
      }
      
      /// <summary>
      /// This property stores the RIDs for a dynamically generated large color category picture strip. (Read Write)
      /// </summary>
      /// <value>The RadIcon RID</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public int LargeColorRID
      {
          // Returns the resource id as the COM object stores it. The caller also gets 0 when the
          // read fails and HandleRADError returns, so the return value cannot tell a failure from
          // a stored 0.
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeColorRID", this, 1);
              }

              try
              {
                  // Get value.
                  nRetVal = ComRadObject.LargeColorRID;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.LargeColorRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("Category.LargeColorRID");
              }
              return nRetVal;
          }
          // The wrapper passes the id to COM with no range or validity check. Any rejection comes
          // back as an exception from the COM call and goes to HandleRADError.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeColorRID", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.LargeColorRID = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.LargeColorRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.LargeColorRID");
              }
          }
      }
      
      /// <summary>
      /// Returns the 50 pixel black and white image. (Read Write)
      /// </summary>
      /// <value>Bitmap picture</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public System.Drawing.Image LargeMonoPictureStrip
      {
          // Follows the same conversion path as LargeColorPictureStrip. A null StdPicture raises
          // RAD2dNullReturned, but a null result from ConvertToImage is returned without an error.
          get
          {
              System.Drawing.Image retImage = null;
              stdole.StdPicture oComStdPicture;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeMonoPictureStrip", this, 1);
              }

              try
              {
                  oComStdPicture = null;

                  oComStdPicture = ComRadObject.LargeMonoPictureStrip;

                  if (null == oComStdPicture)
                  {
                      throw new RAD2dNullReturned("Could not return a valid stdole.StdPicture object.", m_log);
                  }

                  retImage = Utilities.ConvertToImage(oComStdPicture);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.LargeMonoPictureStrip value.");
              }

              if (m_bIsLogging)
              {
                  if (retImage != null)
                  {
                      m_log.LogParameter("Return", retImage);
                  }

                  m_log.LogFunctionEnd("Category.LargeMonoPictureStrip");
              }

              return retImage;
          }
          // Converts before writing, as the other picture setters do. A conversion failure leaves
          // the COM mono strip unchanged.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeMonoPictureStrip", this, 1);
                  m_log.LogParameter("In", value);
              }

              try
              {
                  // Set value.
                  ComRadObject.LargeMonoPictureStrip = Utilities.ConvertToIPicture(value);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.LargeMonoPictureStrip value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.LargeMonoPictureStrip");
              }
          }
      }
      
      /// <summary>
      /// Use this property to determine the RID you can get the 50 pixel monocolor image from.
      /// </summary>
      /// <value>The RadIcon RID</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public int LargeMonoRID
      {
          // A pass-through of the COM integer. When a failed read is not rethrown, the caller sees
          // the initial 0.
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeMonoRID", this, 1);
              }

              try
              {
                  // Get value.
                  nRetVal = ComRadObject.LargeMonoRID;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.LargeMonoRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("Category.LargeMonoRID");
              }
              return nRetVal;
          }
          // The value goes to COM unchanged. For example, setting 12 makes the next read of
          // LargeMonoRID ask COM again rather than return a cached 12.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.LargeMonoRID", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.LargeMonoRID = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.LargeMonoRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.LargeMonoRID");
              }
          }
      }
      
      /// <summary>
      /// Return the name of a category. (Read Write)
      /// </summary>
      /// <value>The name of the category</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public string Name
      {
          // The COM string is returned unchanged. sRetVal starts as null, so a failed read that
          // HandleRADError does not rethrow yields null, not an empty string.
          get
          {
              string sRetVal = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Name", this, 1);
              }

              try
              {

                  // Get value.
                  sRetVal = ComRadObject.Name;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.Name value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.String", sRetVal);
                  m_log.LogFunctionEnd("Category.Name");
              }
              return sRetVal;
          }
          // The wrapper does not check the name; the COM object decides whether to accept an empty
          // or duplicate name. Any refusal arrives as an exception from the assignment.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Name", this, 1);
                  m_log.LogParameter("In", "System.String", value);
              }

              try
              {
                  // Set value.
                  ComRadObject.Name = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.Name value.");
              }
              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.Name");
              }
          }
      }
      
      /// <summary>
      /// Return the category parent object. (Read Only)
      /// </summary>
      /// <value>The Categories collection</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public override RADObject Parent
      {
          // The COM Parent value is cast to the interop Categories interface. If the parent object
          // does not support that interface, the cast throws InvalidCastException, which is caught
          // and handled like the other errors.
          get
          {
              Categories retCategories = null;
              Valnovex.RAD2D.Interop.RAD2D.Categories oComCategories = null;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.Parent", this, 1);
              }

              try
              {
                  // Get value.
                  oComCategories = (Valnovex.RAD2D.Interop.RAD2D.Categories)ComRadObject.Parent;
                  // Every read builds a new Categories wrapper, which is returned as the base
                  // RADObject type that the override requires.
                  retCategories = new Categories(oComCategories);
                  if (null == retCategories)
                  {
                      throw new RAD2dNullReturned("Could not return a valid Categories object.", m_log);
                  }
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.Parent object.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", retCategories);
                  m_log.LogFunctionEnd("Category.Parent");
              }

              return retCategories;
          }
      }
      
      /// <summary>
      /// Return the 16 pixel color image. (Read Write)
      /// </summary>
      /// <value>Bitmap picture</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public System.Drawing.Image SmallColorPictureStrip
      {
          // Unlike the large strips, this getter also checks the converted Image. When
          // ConvertToImage returns null it raises RAD2dNullReturned, so a StdPicture that fails to
          // convert counts as an error here.
          get
          {
              System.Drawing.Image retImage = null;
              stdole.StdPicture oComStdPicture;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallColorPictureStrip", this, 1);
              }

              try
              {
                  oComStdPicture = null;

                  oComStdPicture = ComRadObject.SmallColorPictureStrip;

                  if (null == oComStdPicture)
                  {
                      throw new RAD2dNullReturned("Could not return a valid stdole.StdPicture object.", m_log);
                  }

                  retImage = Utilities.ConvertToImage(oComStdPicture);

                  if (null == retImage)
                  {
                      throw new RAD2dNullReturned("Could not return a valid Image object.", m_log);
                  }
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.SmallColorPictureStrip object.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", retImage);
                  m_log.LogFunctionEnd("Category.SmallColorPictureStrip");
              }

              return retImage;
          }
          // The same conversion-then-assign order as the other picture setters. The COM property
          // is written only when ConvertToIPicture completes without throwing.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallColorPictureStrip", this, 1);
                  m_log.LogParameter("In", value);
              }

              try
              {
                  // Set value.
                  ComRadObject.SmallColorPictureStrip = Utilities.ConvertToIPicture(value);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.SmallColorPictureStrip value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.SmallColorPictureStrip");
              }
          }
      }
      
      /// <summary>
      /// This property stores the RIDs for a dynamically generated small color category picture strip. (Read Write)
      /// </summary>
      /// <value>The RadIcon RID</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public int SmallColorRID
      {
          // Reads the small colour id straight from COM. The initial 0 is what the caller receives
          // when the read fails and HandleRADError returns.
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallColorRID", this, 1);
              }

              try
              {

                  // Get value.
                  nRetVal = ComRadObject.SmallColorRID;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.SmallColorRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("Category.SmallColorRID");
              }
              return nRetVal;
          }
          // The id is forwarded unchanged. The wrapper keeps no copy, so the COM object stays the
          // only place the value lives.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallColorRID", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.SmallColorRID = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.SmallColorRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.SmallColorRID");
              }
          }
      }
      
      /// <summary>
      /// Return the 16 pixel mono image. (Read Write)
      /// </summary>
      /// <value>Bitmap picture</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public System.Drawing.Image SmallMonoPictureStrip
      {
          // Like SmallColorPictureStrip, this getter rejects both a null StdPicture and a null
          // converted Image. Either case goes to HandleRADError instead of returning null
          // silently.
          get
          {
              System.Drawing.Image retImage = null;
              stdole.StdPicture oComStdPicture;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallMonoPictureStrip", this, 1);
              }

              try
              {
                  oComStdPicture = null;

                  oComStdPicture = ComRadObject.SmallMonoPictureStrip;

                  if (null == oComStdPicture)
                  {
                      throw new RAD2dNullReturned("Could not return a valid stdole.StdPicture object.", m_log);
                  }

                  retImage = Utilities.ConvertToImage(oComStdPicture);

                  if (null == retImage)
                  {
                      throw new RAD2dNullReturned("Could not return a valid Image object.", m_log);
                  }
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.SmallMonoPictureStrip object.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", retImage);
                  m_log.LogFunctionEnd("Category.SmallMonoPictureStrip");
              }

              return retImage;
          }
          // Converts the Image to a COM picture before assigning it. If the conversion throws, the
          // previous mono strip stays in place.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallMonoPictureStrip", this, 1);
                  m_log.LogParameter("In", value);
              }

              try
              {
                  // Set value.
                  ComRadObject.SmallMonoPictureStrip = Utilities.ConvertToIPicture(value);
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.SmallMonoPictureStrip value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.SmallMonoPictureStrip");
              }
          }
      }
      
      /// <summary>
      /// Return The RadIcon RID. (Read Write)
      /// </summary>
      /// <value>The RadIcon RID</value>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dException">A generic RAD2D programming error has occurred</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">The object is no longer valid</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNoValueException">A requested value for a property does not currently exist</exception>
      /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dNullReturned">An interface returned null instead of a valid object</exception>
      public int SmallMonoRID
      {
          // The fourth id accessor with the same shape: a COM read, 0 on a failure that is not
          // rethrown, and the value logged as an Int32 string.
          get
          {
              int nRetVal = 0;

              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallMonoRID", this, 1);
              }

              try
              {

                  // Get value.
                  nRetVal = ComRadObject.SmallMonoRID;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in getting Category.SmallMonoRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                  m_log.LogFunctionEnd("Category.SmallMonoRID");
              }
              return nRetVal;
          }
          // Forwards the id to COM without a check. An error from the COM setter is sent to
          // HandleRADError with the setter's context message.
          set
          {
              if (m_bIsLogging)
              {
                  m_log.LogFunctionStart("Category.SmallMonoRID", this, 1);
                  m_log.LogParameter("In", "System.Int32", value.ToString());
              }

              try
              {
                  // Set value.
                  ComRadObject.SmallMonoRID = value;
              }
              catch (Exception e)
              {
                  HandleRADError(e, "Error in setting Category.SmallMonoRID value.");
              }

              if (m_bIsLogging)
              {
                  m_log.LogFunctionEnd("Category.SmallMonoRID");
              }
          }
      }

      #endregion

      #region IDisposable Members

      /// <summary>
      /// Dispose the COM object.
      /// </summary>
      internal void Dispose()
      {
          // Explicit disposal releases the COM object and then suppresses finalization, since the
          // finalizer would only repeat a release that has already happened. The method is
          // internal, so only library code can release a category before finalization.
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
          // The guard makes disposal idempotent: a second call, including the finalizer after
          // Delete, skips both the cache-item step and the COM release. The bDisposing flag does
          // not change the steps, so all callers take the same path.
          if (!m_bDisposed)
          {
              if (null != m_oCacheItem)
              {
                  // Do Not Dispose the item since we are in the item's dispose it's calling us.
                  m_oCacheItem.Dispose(false);
                  m_oCacheItem = null;
              }

              // No matter what, make sure to release the COM object.
              if (null != m_oComRadCategory)
              {
                  // FinalReleaseComObject drops every reference the runtime callable wrapper
                  // holds, not just one. Any other managed variable that shares this RCW can no
                  // longer use it after this call.
                  int nRelease = Marshal.FinalReleaseComObject(m_oComRadCategory);
                  // Clearing the field is what makes later member calls throw
                  // Rad2dStalePointerException through ComRadObject.
                  m_oComRadCategory = null;
              }

              // Set last, after both releases, so a call that finds m_bDisposed false has not yet
              // done either release.
              m_bDisposed = true;
          }
      }

      #endregion
        
    }







}
