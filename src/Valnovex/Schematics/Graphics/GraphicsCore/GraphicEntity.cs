/*
 * Presents a Graphic2D as an entity in a drawing's item tree. Its display name comes from the item
 * type or a localized fallback, its children are the item's non-label children, and its link
 * details come from the associated application item.
 */
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.Localization;
using IGraphic = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic;
using IGroup = Valnovex.Schematics.Graphics.IGraphicsCore.IGroup;
using IShape = Valnovex.Schematics.Graphics.IGraphicsCore.IShape;
using ILabel = Valnovex.Schematics.Graphics.IGraphicsCore.ILabel;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class GraphicEntity : IDrawingEntity
    {
        #region Constructors

        public GraphicEntity(Graphic2D graphic2D)
        {
            this.Graphic2D = graphic2D;
        }

        #endregion

        internal Graphic2D Graphic2D { get; set; }

        #region IDrawingEntity Implementation

        public string Name
        {
            get
            {
                // When the item type is empty, groups and shapes get a localized resource string.
                // Any other item keeps the empty or null value.
                string name = this.Graphic2D.ApplicationItemType;
                if (string.IsNullOrEmpty(name))
                {
                    if (this.Graphic2D is IGroup)
                    {
                        name = GraphicsCoreResourceManager.GetString(ResourceConstants.SmartSelectionNodeNameForGroup);
                    }
                    else if (this.Graphic2D is IShape)
                    {
                        name = GraphicsCoreResourceManager.GetString(ResourceConstants.SmartSelectionNodeNameForDumbGraphic);
                    }
                }
                return name;
            }
        }

        public IEnumerable<IDrawingEntity> Childs
        {
            get
            {
                // The query is deferred and runs again on each enumeration. Each run creates new
                // wrapper objects, so the same child never comes back as the same instance.
                return ((IEnumerable<IGraphic>)this.Graphic2D.Childs)
                    .Where(c => !(c is ILabel))
                    .Select(c => new GraphicEntity(c as Graphic2D));
            }
        }

        public bool IsLinked
        {
            get { return this.Graphic2D.IsAssociated; }
        }

        public string LinkedEntityName
        {
            get
            {
                // Returns null both when the item is not associated and when it is associated but
                // has no application item.
                if (!IsLinked || this.Graphic2D.ApplicationItem == null)
                {
                    return null;
                }
                return this.Graphic2D.ApplicationItem.Name;
            }
        }

        #endregion
    }
}
