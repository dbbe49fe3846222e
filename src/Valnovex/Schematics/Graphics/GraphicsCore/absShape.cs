/*
 * Wraps a drawing shape whose visual counterpart is reached through dynamic calls. absShape
 * decides whether the shape may be converted. radShape gets its persistent object, toggles
 * visibility, deletes the shape and converts it into a group, removing itself afterwards while
 * keeping the visual graphic.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
	public abstract class absShape : Graphic2D, IShape
	{
        public override GraphicTypes GraphicType
        {
			get { return GraphicTypes.Shape; }
		}

        /// <summary>
        /// True only when a visual graphic exists, it has a parent, that parent is not a symbol
        /// base and the visual graphic itself classifies as a shape.
        /// </summary>
        public override bool IsConvertible()
        {
            dynamic visualGraphic = VisualGraphic;
            if (visualGraphic == null)
                return false;

            dynamic parent = visualGraphic.Parent;
            if ((parent == null))
                return false;

            return GraphicFactory.GetGraphic2DType(parent) != Graphic2DType.SymbolBase
                   && GraphicFactory.GetGraphic2DType(visualGraphic) == Graphic2DType.Shape;
		}
	}

	public class radShape : absShape
	{
        public override IApplicationTypes ApplicationType
        {
			get { return IApplicationTypes.RadGraphics; }
		}

        public radShape()
        {
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.Shape);
		}
        
        public override void Show()
        {
            // Unbound shapes are left untouched, so IsVisible keeps its previous value.
            if (IsBind)
            {
                IsVisible = true;
                dynamic tmp1 = VisualGraphic;
                tmp1.visible = true;
            }	
		}

        public override void Hide()
        {
            if (IsBind)
            {
                IsVisible = false;
                dynamic tmp1 = VisualGraphic;
                tmp1.visible = false;
            }	
		}

        public override void Delete()
        {
            Delete(true);
		}

		internal override void Delete(bool deleteVisualGraphic)
        {
            base.Delete();

            // The visual graphic is deleted only when asked and while the document is open; a
            // failure is logged and rethrown after base.Delete has already run.
            if ((deleteVisualGraphic && Document.IsOpen))
            {
				try
	            {
                    dynamic tmp = VisualGraphic;
                    tmp.Delete();
				}
				catch (Exception ex)
				{
					Logger.Log(ex, SchematicsLibrary.SchematicsGraphics.Level.Error);
                    throw;
				}
			}
		}

        public override IGraphic2D Convert()
        {
            if (Document.IsReadOnly)
                throw new DocumentReadOnlyException();

            if (!IsConvertible())
                throw new GraphicConversionNotAllowedException();

            dynamic visualGraphic = VisualGraphic;
            IGroup group = RadSymbol.ConvertToGroup(visualGraphic);
            // Passing false removes only this wrapper and does not delete the visual graphic just
            // handed to ConvertToGroup.
            Delete(false);

            return group;
        }
	}
}
