/*
 * Carries the input of a drag and drop: the graphics document, the application items, the text to
 * display and a file path, all set and read by callers through properties. Initialize clears the
 * first three but leaves FilePath as it was. Resolve does nothing, so the values come only from
 * the setters.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// This class implements the drag and drop Application Item parameter.
    /// </summary>
    public class ActionParameterDDApplicationItem : ActionParameterApplicationItem
    {
        /// <summary>
        /// A private field to hold Graphics document.
        /// </summary>
        private IGraphics _graphicCollection;

        /// <summary>
        /// A private field to hold the application items.
        /// </summary>
        private IApplicationItems _itemsCollection;

        /// <summary>
        /// A private field to hold the displayed text.
        /// </summary>
        private string _displayedText;

        /// <summary>
        /// Graphics document.
        /// </summary>
        public IGraphics GraphicCollection
        {
            get { return _graphicCollection; }
            set { _graphicCollection = value; }
        }

        /// <summary>
        /// Application items.
        /// </summary>
        public IApplicationItems ItemCollection
        {
            get { return _itemsCollection; }
            set { _itemsCollection = value; }
        }

        /// <summary>
        /// Displayed Item's text.
        /// </summary>
        public string DisplayedText
        {
            get { return _displayedText; }
            set { _displayedText = value; }
        }

        /// <summary>
        /// The FilePath of the ApplicationItems
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ActionParameterDDApplicationItem()
        {
            // Ties this object to the ApplicationItem id, the same id under which ActionFactory
            // creates it.
            this.ParameterID = ParameterNames.ApplicationItem;
        }

        #region IPlugIn Overridden Methods

        /// <summary>
        /// Initializes the PlugIn.
        /// </summary>
        public override void Initialize()
        {
            // Resets the three backing fields to null before reuse; FilePath, an auto-property,
            // keeps its earlier value.
            _graphicCollection = null;
            _itemsCollection = null;
            _displayedText = null;
        }

        #endregion

        #region IBaseActionParameter Overridden Methods

        /// <summary>
        /// This method has no functionality in this class.
        /// </summary>
        public override void Resolve()
        {
        }

        #endregion
    }
}
