/*
 * Locates the attribute viewer panel among the application's dialog bars and returns the
 * automation object of the control it hosts. GetAttributeViewerDispatch builds on
 * GetAttributeViewerDialogBar. Neither method throws: both return null when the application is
 * null or a lookup fails, and log the error.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Components.ErrorLogger;

// Application
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Components
{
	 class AttributeViewerUtilities : RADObject
	{
		 internal static DialogBar GetAttributeViewerDialogBar(RAD2D.Application objApp)
		{
			DialogBar objDB = null ;

			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogFunctionStart("AttributeViewerUtilities.GetAttributeViewerDialogBar",null,1) ;
				Logger.m_log.LogParameter("object",objApp) ;
			}

			SPRes objResources = null;

			try
			{
				
				if (objApp != null)
				{
					objResources = new SPRes();

					// The resource loader gets the application base folder and the component
					// prefix before GetString(1002) runs, so the key used for DialogBars comes
					// from this component's strings.
					string modulePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
					objResources.AppPath = modulePath;
					objResources.SPCompName = "igrSymbolLabel_";

					string strObjName = objResources.GetString(1002);
					objDB = (DialogBar)objApp.DialogBars[strObjName] ;
				}
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in AttributeViewerUtilities.GetAttributeViewerDialogBar") ;
			}
			finally
			{
				// SPRes is disposed on every path, including when the lookup throws.
				if (null != objResources)
				{
					((IDisposable)(objResources)).Dispose();
				}
			}

			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogParameter("Out",objDB) ;
				Logger.m_log.LogFunctionEnd("AttributeViewerUtilities.GetAttributeViewerDialogBar") ;
			}

			return  objDB;

		}

		internal static object GetAttributeViewerDispatch(RAD2D.Application objApp)
		{

			object m_objavControlDisp = null ;

			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogFunctionStart("AttributeViewerUtilities.GetAttributeViewerDispatch",null,1) ;
				Logger.m_log.LogParameter("object",objApp) ;
			}

			try
			{

				if (objApp!=null)
				{
					DialogBar objDB = GetAttributeViewerDialogBar(objApp);

					// Only the first hosted control is used, and a bar with no controls yields
					// null.
					if(objDB != null && objDB.Controls.Count > 0)
						m_objavControlDisp = objDB.Controls[0].ControlDispatch;
				}

			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in AttributeViewerUtilities.GetAttributeViewerDispatch") ;
			}

			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogParameter("Out",m_objavControlDisp) ;
				Logger.m_log.LogFunctionEnd("AttributeViewerUtilities.GetAttributeViewerDispatch") ;
			}
			return m_objavControlDisp;
		}

	

	}
}
