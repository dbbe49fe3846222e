/*
 * Captures drag-and-drop coordinates: each drop is cancelled, its position is snapped to the
 * application grid and stored, and the finished drop completes the parameter through Done.
 */
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
	public class ActionParameterDDCoordinates : ActionParameterCoordinates
	{
		public ActionParameterDDCoordinates()
		{
			ParameterID = ParameterNames.Coordinates;
		}

        public override void DoDropFinished(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
		{
			
			bCancel = true;
			Done();
		}

        public override void DoDrop(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
		{
			
			// Every drop is cancelled, so the parameter only records where it happened.
			bCancel = true;

			RadServices.GetRadApplication().GetGridSnapCoordinates(ref x,ref y);
				
			coordX = x;
			coordY = y;
		}
	}
}
