/*
 * Base for parameters that carry a plant data item, either as an object or as just its ID and
 * type.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Encapsulates IApplicationItem
    /// </summary>
    public abstract class ActionParameterApplicationItem : BaseActionParameter
    {
        private IApplicationItem _applicationItem;

        public IApplicationItem ApplicationItem
        {
            get { return _applicationItem; }
            // Setting an item copies its SPID and Type into the ID and type properties; setting
            // null clears the item but leaves the earlier ID and type in place.
            set
            {
                _applicationItem = value;
                if (null != _applicationItem)
                {
                    ApplicationItemID = _applicationItem.SPID;
                    ApplicationItemType = _applicationItem.Type;
                }
            }
        }

        public string ApplicationItemID { get; set; }

        public string ApplicationItemType { get; set; }

        public override void Initialize()
        {
        }
    }
}
