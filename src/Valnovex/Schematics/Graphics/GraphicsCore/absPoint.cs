/*
 * Defines point graphics. The abstract base always reports the POINT graphic type and the RAD2D
 * application type and keeps a settable sequence number. radPoint adds nothing beyond a public
 * parameterless constructor.
 */
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class absPoint : Graphic2D
    {
        private int index;

        /// <summary>
        /// Sequence reads and writes the index field directly with no range check, so any int,
        /// including a negative one, is stored as given.
        /// </summary>
        public int Sequence
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public override Valnovex.Schematics.Graphics.IGraphicsCore.GraphicTypes GraphicType
        {
            get
            {
                return GraphicTypes.POINT;
            }
        }

        public override Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationTypes ApplicationType
        {
            get
            {
                return Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationTypes.RAD2D;
            }
        }
 
    }
    public class radPoint : absPoint
    {
        public radPoint()
        {

        }
    }
}
