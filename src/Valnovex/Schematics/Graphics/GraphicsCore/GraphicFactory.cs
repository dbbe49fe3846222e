/*
 * Forwards graphic type lookup and creation to a single factory chosen for the running application
 * type. The factory is created on first use and reused afterwards.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class GraphicFactory
    {
        static GraphicFactory()
        {
        }

        #region

        #endregion

        private static AbsGraphicFactory s_factory;        

        private static AbsGraphicFactory Factory
        {
            get
            {
                // The factory is created on the first call rather than in the static constructor,
                // so the application type is read only when a graphic is first needed.
                if (s_factory == null)
                {
                    s_factory = InstantiateFactory();
                }

                return s_factory;
            }
        }

        public static Graphic2DType GetGraphic2DType(object objVisualGraphic)
        {
            return Factory.GetGraphic2DType(objVisualGraphic);
        }

        public static IGraphic2D CreateGraphic(Graphic2DType type)
        {
            return Factory.CreateGraphic(type);
        }

        private static AbsGraphicFactory InstantiateFactory()
        {
            IApplicationTypes type = General.GetApplication().Type;
            if (type == IApplicationTypes.Rad)
            {
                return new RadGraphicFactory();
            }

            // Application types other than Rad have no factory. The first call throws, and since
            // nothing is stored, later calls try again.
            throw new InvalidOperationException();
        }
    }
}
