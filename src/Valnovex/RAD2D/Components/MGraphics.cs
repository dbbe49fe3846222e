/*
 * Scans a label's drawing objects, reached through late binding, and returns the first one whose
 * type is a symbol, or null when the label is null or holds none.
 */
using System;
using System.Linq;

namespace Valnovex.RAD2D.Components
{
    partial class MGraphics : RADObject
{	
	//*****************************************
	//  Get Symbol from Balloon (text or graphic)
	//*****************************************
	internal static Symbol2d GetSymbolOutput(dynamic objSymbolLabel)
	{
		int intOutputCounter=0;
		dynamic objLabel = objSymbolLabel;
		// Get the Symbol from this label 
		if(objLabel != null)
		{
			// get drawing graphics
			dynamic objDrawingEntities = objLabel.DrawingObjects;

			// go through each drawing entity to find Sketch 2D symbol
			foreach(DrawingObjectBase drawingObject in objDrawingEntities)
			{
				// Null entries are skipped. Each entry is cast to DrawingObjectBase by the loop,
				// so an entry of another type throws at run time.
				if (drawingObject!= null && drawingObject.Type == ObjectType.igSymbol2d)
				{
					// Looking for the symbol output item.  Throw out any recursive symbols
					intOutputCounter ++; 
					// The counter reaches 1 at the first symbol, and the method returns at once,
					// so later symbols are never examined.
					if (intOutputCounter == 1)
					{
						return (Symbol2d) drawingObject;
					}	
				}
			}
		}
		return null;
	}	// End, GetSymbolOutput function
}
}
