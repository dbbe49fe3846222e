/*
 * Supplies the abstract document layer of the graphics core: it reports its graphic type as
 * Document, accepts every application item association, and leaves sheet identity and graphic
 * lookup to subclasses. Template staleness comes from comparing a live dirty counter with the
 * value recorded at the last refresh. IsTemplateDirty stays true until those two counters are made
 * equal.
 */
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsDocument : GraphicDocument, IGraphicsCore.IDocument
    {
        #region Contructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        protected AbsDocument()
            : base()
        {
        }

        #endregion Contructor(s)

        #region Public Properties

        public abstract String ActiveSheetName { get; }

        public abstract String ActiveSheetID { get; }
        #endregion

        #region Public Properties
        public String TemplateName { get; set; }
        #endregion

        #region Protected Properties
        protected String PersistentTemplateName { get; set; }
        #endregion

        #region Overridden Public Properties

        public override IGraphicsCore.GraphicTypes GraphicType
        {
            get
            {
                return IGraphicsCore.GraphicTypes.Document;
            }
        }

        #endregion Overridden Public Properties

        #region Overridden Internal Methods
        /// <summary>
        /// Returns true for every item type, including null or empty strings, so a document never
        /// refuses an association.
        /// </summary>
        internal override bool IsAssociationAllowed(string applicationItemType)
        {
            return true;
        }
        #endregion

        #region Template Related


        public int GraphicTemplateDirtyCount { get; set; }
        public DateTime GraphicTemplateLastModifiedTime { get; set; }

        public String SelectListVersion { get; set; }

        public String FormatVersion { get; set; }

        #endregion Template Related

        #region Protected Methods

        /// <summary>
        /// Copies only TemplateName, SPID, Name and ID. Version strings, dirty counters and the
        /// modification time stay on the source. A null target is ignored without error.
        /// </summary>
        protected virtual void CopyDocumentSettings(IGraphicsCore.IDocument targetDocument)
        {
            if (targetDocument != null)
            {
                targetDocument.TemplateName = this.TemplateName;
                targetDocument.SPID = this.SPID;
                targetDocument.Name = this.Name;
                targetDocument.ID = this.ID;
            }
        }
        #endregion Protected Methods

        #region Abstract Methods

        internal abstract object FindGraphicOnDocument(Graphic2D graphic2D);

        #endregion Abstract Methods

        #region InternalProperties

        /// <summary>
        /// Holds the value GraphicTemplateDirtyCount had at the last refresh. Being internal, it
        /// can only be reset from inside this assembly.
        /// </summary>
        internal int GraphicTemplateDirtyCountOnLastRefresh { get; set; }

        #endregion InternalProperties

        #region Public Methods

        /// <summary>
        /// Tests inequality, not order. A dirty count of 5 against 3 at the last refresh gives
        /// true, 3 against 5 also gives true, and equal values give false.
        /// </summary>
        public bool IsTemplateDirty()
        {
            return this.GraphicTemplateDirtyCount == this.GraphicTemplateDirtyCountOnLastRefresh ? false : true;
        } 

        #region Unmanaged Graphics Count
        /// <summary>
        /// The setter is protected, so only subclasses can change the count.
        /// </summary>
        public override int UnManagedGraphicsCount
        {
            get;
            protected set;

        }
        #endregion

        #endregion Public Methods
    }
}
