/*
 * Save-as options that hold only whether every layer is shown. DisplayAllLayers starts false, and
 * the Rad subclass adds nothing to it.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class AbsSaveAsParams : ISaveAsParams
    {

        #region ISaveAsParams Members
        public bool DisplayAllLayers { get; set; }
        #endregion

        public AbsSaveAsParams()
        {

        }
    }

    internal class RadSaveAsParams : AbsSaveAsParams
    {
        public RadSaveAsParams()
        {

        }
    }
}
