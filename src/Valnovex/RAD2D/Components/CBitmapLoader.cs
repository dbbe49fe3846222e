/*
 * Returns a bitmap for a numeric id. Ids 201 to 210 map to the shared bitmaps that CAddIn loads
 * into MSymbolLabel, and any other id is fetched from the embedded resources by name. Failures are
 * logged and yield null.
 */
using System;
using System.Drawing;

using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
	public class CBitmapLoader : RADObject
	{
		public static Bitmap GetBitmap(int index)
		{
			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogFunctionStart("CBitmapLoader.GetBitmap",null,1) ;
				Logger.m_log.LogParameter("System.Int32",index) ;
			}

			Bitmap objBitMap = null;

			try
			{
				switch(index)
				{
					// These shared instances belong to the add-in: CAddIn.Terminate disposes them,
					// and they are null until CAddIn.Initialize has run, so callers should not
					// dispose them.
					case 201:
						objBitMap = MSymbolLabel.g_ParamScaleBitmap;
						break;

					case 202:
						objBitMap = MSymbolLabel.g_RotateBitmap;
						break;

					case 203:
						objBitMap = MSymbolLabel.g_MirrorBitmap;
						break;

					case 204:
						objBitMap = MSymbolLabel.g_DragPointBitmap;
						break;

					case 205:
						objBitMap = MSymbolLabel.g_DragPointTargetBitmap;
						break;

					case 206:
						objBitMap = MSymbolLabel.g_CopyCursorBitmap;
						break;

					case 207:
						objBitMap = MSymbolLabel.g_LockedBitmap;
						break;

					case 208:
						objBitMap = MSymbolLabel.g_UnlockedBitmap;
						break;

					case 209:
						objBitMap = MSymbolLabel.g_LockedBitmapForBlackBackground;
						break;

					case 210:
						objBitMap = MSymbolLabel.g_UnlockedBitmapForBlackBackground;
						break;

					default:
						try
						{
                            // Builds the resource name from the id, so 103 gives "bmp103". An
                            // unknown name returns null, and a non-bitmap resource throws on the
                            // cast, which is logged. Ids 103, 105 and 106 come back as loaded, not
                            // as the monochrome copies held in MSymbolLabel.
                            objBitMap = (Bitmap)global::Valnovex.RAD2D.Components.Properties.Resources.ResourceManager.GetObject("bmp" + index.ToString());
						}
						catch(Exception ex) 
						{  Logger.HandleRADError(ex,"Error in CBitmapLoader.GetBitmap executing default case") ;  }
						break;

				}//End of switch
			}
			catch(Exception ex)
			{
				Logger.HandleRADError(ex,"Error in CBitmapLoader.GetBitmap") ;
			}
					
			if( Logger.m_log.IsLogging() )
			{
				Logger.m_log.LogParameter("Out",objBitMap) ;
				Logger.m_log.LogFunctionEnd("CBitmapLoader.GetBitmap") ;
			}

			return objBitMap;
		}
	}
}
