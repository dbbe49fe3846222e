/*
 * Connects the symbol-label add-in to the host application. Install stores the application in
 * shared MSymbolLabel statics, subscribes to document activation events, registers custom event
 * actions, creates the symbol behaviors object, loads the handle and cursor bitmaps and reads the
 * arc/circle point preference. That work lives in Initialize, which runs again on every document
 * activation. Terminate releases behaviors and bitmaps on every deactivation and during UnInstall.
 * All of this state is static on MSymbolLabel, so other classes such as CBitmapLoader see what is
 * loaded here, and see null after Terminate. Every method catches and logs its own exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Components.ErrorLogger;


namespace Valnovex.RAD2D.Components
{
	public class CAddIn : RADObject
	{
		/// <summary>
		/// Name and description stay empty when InitializeApplication cannot read the resource
		/// strings.
		/// </summary>
		private string m_strName = "";
		private string m_strDescription = "";
		/// <summary>
		/// Backing field of m_ApplicationEvents; assign through the property so that handlers are
		/// attached and detached.
		/// </summary>
		private Valnovex.RAD2D.ApplicationEvents m_ApplicationEventsField;	
		/// <summary>
		/// Install sets this and UnInstall clears it; Terminate on document deactivation leaves it
		/// unchanged.
		/// </summary>
		private Boolean m_bIsInstalled;

		public CAddIn()
		{
			if(m_bIsLogging)
				m_log.LogFunctionStart("CAddIn.CAddIn",this,0);

			m_bIsInstalled = false;

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.CAddIn");
		}

		/// <summary>
		/// Runs when the object is collected and, if still installed, calls UnInstall, which clears
		/// the shared static MSymbolLabel state, not just this instance's fields.
		/// </summary>
		~CAddIn()
		{
			if(m_bIsLogging)
				m_log.LogFunctionStart("CAddIn.~CAddIn",this,0);

			try
			{

			if(m_bIsInstalled)
				UnInstall(null, null);

			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.~CAddIn") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.~CAddIn");
		}

	

		public void InitializeApplication(object objApp)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddIn.InitializeApplication",this,1);
				m_log.LogParameter("object",objApp);
			}

			SPRes objResources = null;
			try
			{
				// The loader gets the application base folder and the component prefix before
				// GetString, so ids 111 and 112 are looked up under this component's prefix.
				objResources = new SPRes();

                string modulePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
				objResources.AppPath = modulePath;
				objResources.SPCompName = "igrSymbolLabel_";

				m_strName = objResources.GetString(111);
				m_strDescription = objResources.GetString(112);
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.InitializeApplication") ;
			}
			finally
			{
				// Disposal sits in finally, so the loader is released even when a lookup throws.
				if (null != objResources)
				{  ((IDisposable)(objResources)).Dispose();}
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.InitializeApplication");
		}

		public bool Hidden
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.Hidden",this,0);
					m_log.LogParameter("System.Boolean",true);
					m_log.LogFunctionEnd("CAddIn.Hidden");
				}
				// Always true, and there is no setter.
				return true ;
			}
		}

		public string Name
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.Name",this,0);
					m_log.LogParameter("System.String",m_strName);
					m_log.LogFunctionEnd("CAddIn.Name");
				}
				return m_strName;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.Name",this,1);
					m_log.LogParameter("System.String",value);
				}

				m_strName = value;

				if(m_bIsLogging)
					m_log.LogFunctionEnd("CAddIn.Name");
			}
		}

		

		public string Description
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.Description",this,0);
					m_log.LogParameter("System.String",m_strDescription);
					m_log.LogFunctionEnd("CAddIn.Description");
				}
				return m_strDescription;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.Description",this,1);
					m_log.LogParameter("System.String",value);
				}

				m_strDescription = value;

				if(m_bIsLogging)
					m_log.LogFunctionEnd("CAddIn.Description");
			}
		}

		public bool IsInstalled
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddin.IsInstalled",this,0);
					m_log.LogParameter("System.Boolean",m_bIsInstalled);
					m_log.LogFunctionEnd("CAddin.IsInstalled");
				}
				return m_bIsInstalled;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddin.IsInstalled",this,1);
					m_log.LogParameter("System.Boolean",value);
				}

				m_bIsInstalled = value;

				if(m_bIsLogging)
					m_log.LogFunctionEnd("CAddin.IsInstalled");
			}
		}

		
		/// <summary>
		/// The setter first detaches both handlers from the old event source and then attaches them
		/// to the new one. Repeated Initialize calls that assign the same EventObject therefore
		/// leave one subscription of each handler, and assigning null only detaches.
		/// </summary>
		private Valnovex.RAD2D.ApplicationEvents m_ApplicationEvents 
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.m_ApplicationEvents",this,0);
					m_log.LogParameter("Out",(object)this.m_ApplicationEventsField);
					m_log.LogFunctionEnd("CAddIn.m_ApplicationEvents");
				}
				return this.m_ApplicationEventsField;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAddIn.m_ApplicationEvents",this,1);
					m_log.LogParameter("object",(object)value);
				}

				try
				{

				if(null != this.m_ApplicationEventsField) 
				{
					this.m_ApplicationEventsField.DocumentActivated -= 
						new  Valnovex.RAD2D.ApplicationEvents.DocumentActivatedEventHandler(m_ApplicationEvents_DocumentActivated);

					this.m_ApplicationEventsField.DocumentDeactivated -= 
						new  Valnovex.RAD2D.ApplicationEvents.DocumentDeactivatedEventHandler(m_ApplicationEvents_DocumentDeactivated);
				}
				this.m_ApplicationEventsField = value;
				if(null != this.m_ApplicationEventsField) 
				{
					this.m_ApplicationEventsField.DocumentActivated += 
						new  Valnovex.RAD2D.ApplicationEvents.DocumentActivatedEventHandler(m_ApplicationEvents_DocumentActivated);

					this.m_ApplicationEventsField.DocumentDeactivated += 
						new  Valnovex.RAD2D.ApplicationEvents.DocumentDeactivatedEventHandler(m_ApplicationEvents_DocumentDeactivated);
				}
				}
				catch(Exception ex)
				{
					Logger.HandleRADError(ex,"Error in CAddIn.m_ApplicationEvents") ;
				}

				if(m_bIsLogging)
				{
					m_log.LogParameter("Out",(object)this.m_ApplicationEventsField);
					m_log.LogFunctionEnd("CAddIn.m_ApplicationEvents");
				}
			}
		}

		/// <summary>
		/// The field is passed by ref, so the caller's static itself becomes null after disposal,
		/// and a second call on the same field does nothing.
		/// </summary>
		private void ClearBitMap(ref System.Drawing.Bitmap bitmap)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddIn.ClearBitMap",this,1);
				m_log.LogParameter("object",(object)bitmap);
			}

			try
			{
				if (bitmap != null)
				{  bitmap.Dispose(); bitmap = null;}
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.ClearBitMap") ;
			}

			if(m_bIsLogging)
			{
				m_log.LogParameter("Out",(object)bitmap);
				m_log.LogFunctionEnd("CAddIn.ClearBitMap");
			}
		}

		private void Terminate()
		{
			if(m_bIsLogging)
				m_log.LogFunctionStart("CAddIn.Terminate",this,0);

			try
			{
				// The behaviors object gets its own Terminate call before the reference is
				// dropped.
				if (MSymbolLabel.g_SymbolBehaviors != null)
					MSymbolLabel.g_SymbolBehaviors.Terminate();

				MSymbolLabel.g_SymbolBehaviors = null;
				MSymbolLabel.g_GeometryServices = null;

				// These are the same instances CBitmapLoader.GetBitmap returns for ids 201 to 210,
				// so those callers get null afterwards until Initialize reloads them.
				ClearBitMap(ref MSymbolLabel.g_BitmapBullseye);
				ClearBitMap(ref MSymbolLabel.g_BitmapSolidCircle);
				ClearBitMap(ref MSymbolLabel.g_BitmapHollowCircle);
				ClearBitMap(ref MSymbolLabel.g_ParamScaleBitmap);
				ClearBitMap(ref MSymbolLabel.g_RotateBitmap);
				ClearBitMap(ref MSymbolLabel.g_LeaderlineBitmap);
				ClearBitMap(ref MSymbolLabel.g_MirrorBitmap);
				ClearBitMap(ref MSymbolLabel.g_DragPointBitmap);
				ClearBitMap(ref MSymbolLabel.g_DragPointTargetBitmap);
				ClearBitMap(ref MSymbolLabel.g_CopyCursorBitmap);
				ClearBitMap(ref MSymbolLabel.g_LockedBitmap);
				ClearBitMap(ref MSymbolLabel.g_UnlockedBitmap);
				ClearBitMap(ref MSymbolLabel.g_LockedBitmapForBlackBackground);
				ClearBitMap(ref MSymbolLabel.g_UnlockedBitmapForBlackBackground);
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.Terminate") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.Terminate");
		}

		public void UnInstall(object app, object doc)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddin.UnInstall",this,2);
				m_log.LogParameter("object",app);
				m_log.LogParameter("object",doc);
			}

			try
			{

				Terminate();

				// Setting null through the property setter unsubscribes both document handlers, so
				// later activations no longer call back into this object.
				m_ApplicationEvents = null;

				MSymbolLabel.g_Application = null;
				MSymbolLabel.g_objOuterApplication = null;
					
				m_bIsInstalled = false;
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddin.UnInstall") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddin.UnInstall");
		}

		/// <summary>
		/// Install calls this with the host object. Document activation calls it with no argument,
		/// and it then reuses the MSymbolLabel.g_Application already stored.
		/// </summary>
		private void Initialize(object app = null)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddIn.Initialize",this,1);
				m_log.LogParameter("object",app);
			}

			try
			{
				if(app != null)
				{
					MSymbolLabel.g_objOuterApplication = app;

					try
					{
						// The host object is late bound. If it has no RADApplication member, the
						// error is logged and g_Application keeps its previous value, so the null
						// check below decides whether setup continues.
						MSymbolLabel.g_Application = ((dynamic)app).RADApplication;

					}
					catch(Exception ex) 
					{  Logger.HandleRADError(ex,"Error in CAddIn.Initialize : app.RADApplication not implemented") ;  }
				}



				// With no application, for example when the first Install passes null, the throw
				// skips all remaining setup and lands in the catch below.
				if(MSymbolLabel.g_Application == null)
					throw new Exception("Application object is null in CAddIn.Initialize");


				
				// Assigning through the property rather than the field is what subscribes the
				// activation and deactivation handlers.
				m_ApplicationEvents = MSymbolLabel.g_Application.EventObject;

	
     			// Required for drag and drop
     			String csDragnDrop = "igrSymbolPlace412.CDragNDrop";
                MSymbolLabel.g_Application.SetEventAction(ObjectType.ALL_OBJECT_TYPES, EventType.EvCOMMAND_AID, ActionType.igActionMacroByProgID, csDragnDrop);
                // Registers a named custom action for in-focus events on 2D symbols, alongside the
                // command-aid action for all object types above.
                MSymbolLabel.g_Application.SetEventAction(ObjectType.igSymbol2d, EventType.EvINFOCUS , ActionType.igActionMacroByProgID, "igrSymbolModify412.ucModify" );

				
				Terminate();
				MSymbolLabel.g_GeometryServices = MSymbolLabel.g_Application.GeometryServices;
				// Each run of Initialize creates a fresh behaviors object and hands it the
				// application.
				MSymbolLabel.g_SymbolBehaviors = new CSymbolBehaviors();
				MSymbolLabel.g_SymbolBehaviors.Initialize(MSymbolLabel.g_Application);

				MSymbolLabel.g_BitmapBullseye = global::Valnovex.RAD2D.Components.Properties.Resources.bmp103;
				MSymbolLabel.g_BitmapSolidCircle = global::Valnovex.RAD2D.Components.Properties.Resources.bmp105;
				MSymbolLabel.g_BitmapHollowCircle = global::Valnovex.RAD2D.Components.Properties.Resources.bmp106;

				// Only these three bitmaps are replaced by a monochrome conversion; the others
				// stay as loaded.
				MSymbolLabel.g_BitmapBullseye = CBitMap.ConvertToMonochrome(MSymbolLabel.g_BitmapBullseye);
			   	MSymbolLabel.g_BitmapSolidCircle  = CBitMap.ConvertToMonochrome(MSymbolLabel.g_BitmapSolidCircle);
				MSymbolLabel.g_BitmapHollowCircle = CBitMap.ConvertToMonochrome(MSymbolLabel.g_BitmapHollowCircle);

				MSymbolLabel.g_LeaderlineBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp108;
				MSymbolLabel.g_ParamScaleBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp201;
				MSymbolLabel.g_RotateBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp202;
	    		MSymbolLabel.g_MirrorBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp203;
				MSymbolLabel.g_DragPointBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp204;
				MSymbolLabel.g_DragPointTargetBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp205;
	  			MSymbolLabel.g_CopyCursorBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp206;
				MSymbolLabel.g_LockedBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp207;
				MSymbolLabel.g_UnlockedBitmap = global::Valnovex.RAD2D.Components.Properties.Resources.bmp208;
				MSymbolLabel.g_LockedBitmapForBlackBackground = global::Valnovex.RAD2D.Components.Properties.Resources.bmp209;
				MSymbolLabel.g_UnlockedBitmapForBlackBackground = global::Valnovex.RAD2D.Components.Properties.Resources.bmp210;

				//
				// Read the user preference from the local machine registry:
				//
				//  Key   - SOFTWARE\...\<ProgID>\Environments\Sketch\SymbolLabelBehavior
				//  value - AllowArcCirclePoint
				//  data  - 0 or 1 ( by default 0 ). If this value is 1, treat arc/circle points as dragpoints.
				//
              	MSymbolLabel.g_bAllowArcCirclePointAsWatch = false;


				String sProgID = MSymbolLabel.g_Application.ProgID;
      
				// The key path is built from the application's ProgID. For example, ProgID X gives
				// ...\Applications\X\Environments\Sketch\SymbolLabelBehavior under the local
				// machine hive.
				string strSubKey = "Software\\Pelrenor\\Applications\\" + sProgID + "\\Environments\\Sketch\\SymbolLabelBehavior";


                RegistryKey regKey = Registry.LocalMachine;

				// Only the exact string "1" turns the flag on. A missing value, "0", " 1" or
				// "true" all leave it false, and the earlier false stays in place if the read
				// throws.
				String sAllowArcCirclePoint = CRegistryUtilities.GetRegistryValueString(regKey, strSubKey, "AllowArcCirclePoint");
				if(String.Equals(sAllowArcCirclePoint, "1"))
                	MSymbolLabel.g_bAllowArcCirclePointAsWatch = true;
				else
				  	MSymbolLabel.g_bAllowArcCirclePointAsWatch = false;
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.Initialize") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.Initialize");
		}

		public void Install(object app, object doc)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddin.Install",this,2);
				m_log.LogParameter("object",app);
				m_log.LogParameter("object",doc);
			}

			try
			{
				// Initialize catches and logs its own exceptions, so this flag becomes true even
				// when setup logged an error.
				Initialize(app);

				m_bIsInstalled = true;
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddin.Install") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddin.Install");
		}

		private void m_ApplicationEvents_DocumentActivated(Valnovex.RAD2D.Document DocumentActivated)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddIn.m_ApplicationEvents_DocumentActivated",this,1);
				m_log.LogParameter("object",(object)DocumentActivated);
			}

			try
			{
				// Runs full setup again with no argument, reusing the stored application and
				// reloading the bitmaps and behaviors released on the last deactivation.
				Initialize();	
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.m_ApplicationEvents_DocumentActivated") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.m_ApplicationEvents_DocumentActivated");
		}

		private void m_ApplicationEvents_DocumentDeactivated(Valnovex.RAD2D.Document DocumentDeactivated)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CAddIn.m_ApplicationEvents_DocumentDeactivated",this,1);
				m_log.LogParameter("object",(object)DocumentDeactivated);
			}

			try
			{
				// Releases behaviors and bitmaps but keeps the application and the event
				// subscription, so the next activation can rebuild them.
				Terminate();
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CAddIn.m_ApplicationEvents_DocumentDeactivated") ;
			}

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAddIn.m_ApplicationEvents_DocumentDeactivated");
		}
	}
}
