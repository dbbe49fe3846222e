/*
 * Persistent handler for group graphics: reads from the Group table and creates each loaded group
 * as a child of its document.
 */
namespace SpelCgfAdapter
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class PersistentGroup : PersistentGraphic
    {
        #region Properties

        protected override string TableName
        {
            get
            {
                return @"Group";
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A null document throws ArgumentNullException instead of returning null.
        /// </summary>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            if (document != null)
            {
                return document.NewChild(Graphic2DType.Graphic2DGroup);
            }

            throw new System.ArgumentNullException("document");
        }

        #endregion
    }
}
