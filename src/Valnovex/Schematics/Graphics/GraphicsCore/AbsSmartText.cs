/*
 * Lets a text graphic carry a keyed set of label properties and place itself from a label value.
 * Place runs a fixed chain of hooks (PopulateLabelProperties, InitMacro, InternalBind, then base
 * placement), which subclasses fill in. The properties live in one collection, keyed by each
 * property's Spid, that the add, get, remove, clone and enumeration members all share. Errors in
 * placement, lookup, adding and cloning are logged and rethrown.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using IGraphicsCore;

    /// <summary>
    /// Abstract base class for the smart text graphic.
    /// </summary>
    /// <remarks>
    /// The <typeparamref name="AbsSmartText"/> will provide the ability to create the smart text graphic.
    /// </remarks>
    public abstract class AbsSmartText : Graphic2D, ISmartText
    {
        /// <summary>
        /// Every instance starts with an empty collection. ResetProperties sets it to null, so the
        /// members that read it assume ResetProperties has not run since.
        /// </summary>
        protected AbsSmartText()
        {
            this.LabelProperties = new GraphicLabelProperties();
        }

        /// <summary>
        /// Gets the label properties associated with the smart text graphic.
        /// </summary>
        internal IGraphicLabelProperties LabelProperties { get; private set; }

        public virtual string FormatString { get; set; }

        /// <summary>
        /// Initializes the macro with the text box value.
        /// </summary>
        /// <param name="textBox">Label value of the <see cref="GraphicSmartText"/> graphic</param>
        protected virtual void InitMacro(object textBox)
        {
        }

        /// <summary>
        /// Resolves macro with the text box value.
        /// </summary>
        protected virtual void ResolveMacro()
        {
        }

        /// <summary>
        /// Hook with no default behaviour; Place calls it first, before InitMacro, so a subclass
        /// can fill LabelProperties from the label value before macros are initialised.
        /// </summary>
        protected virtual void PopulateLabelProperties(object textbox)
        {
        }

        /// <summary>
        /// Places the smart text graphic with the label value.
        /// </summary>
        /// <param name="textBox">Label value of the <see cref="GraphicSmartText"/> graphic</param>
        public virtual void Place(dynamic textBox)
        {
            // The order matters: properties are populated and macros initialised before
            // InternalBind, and base placement runs only after binding succeeds. A null label
            // value throws before any hook runs.
            try
            {
                if (textBox == null)
                {
                    throw new ArgumentNullException("textBox");
                }

                this.PopulateLabelProperties(textBox);

                this.InitMacro(textBox);

                if (textBox != null)
                {
                    this.InternalBind(textBox);
                }

                base.Place();
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace after logging, so callers still
                // see the failure.
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds a label property to the smart text graphic.
        /// </summary>
        /// <param name="labelProperty">Label property to be added.</param>
        public void AddProperty(IProperty labelProperty)
        {
            try
            {
                // A null property is ignored. A property whose Spid is already present is also
                // skipped, so the first one added under a key stays and later duplicates are
                // dropped silently.
                if (labelProperty != null)
                {
                    if (!this.LabelProperties.Exists(labelProperty.Spid))
                    {
                        this.LabelProperties.Add(labelProperty.Spid, labelProperty);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the label property identified by the Id.
        /// </summary>
        /// <param name="id">Id of the label property</param>
        /// <returns>Label property identified by the Id.</returns>
        /// <exception cref="ArgumentException">Thrown if no label property <see cref="IProperty.Spid"/> is matched with the <paramref name="id"/>.</exception>
        public IProperty GetLabelProperty(string id)
        {
            try
            {
                // The exception for an unknown id comes from the collection; it is logged here and
                // passed on unchanged.
                return this.LabelProperties.GetItem(id);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        public void RemoveProperty(string id)
        {
            if (this.LabelProperties.Exists(id))
            {
                this.LabelProperties.Delete(id);
            }
        }

        /// <summary>
        /// Clears the base state first, then drops the whole property collection.
        /// </summary>
        internal override void ResetProperties()
        {
            base.ResetProperties();

            this.LabelProperties = null;
        }

        /// <summary>
        /// Returns null if the base copy is not an AbsSmartText. Otherwise each property is rebuilt
        /// with a new Guid Spid, so the clone never shares keys with the source. Its fields and
        /// value are copied, and GraphicSmartTextId is set to the clone's SPID.
        /// </summary>
        public override IGraphic Clone()
        {
            try
            {
                var smartText = base.Clone() as AbsSmartText;
                if (smartText == null)
                {
                    return null;
                }

                var clonedGraphicLabelProperties = new GraphicLabelProperties();

                // Enumerating this walks LabelProperties. The cast throws InvalidCastException for
                // any item that is not an ILabelProperty.
                foreach (ILabelProperty property in this)
                {
                    var clonedProperty = new LabelProperty
                    {
                        Spid = Guid.NewGuid().ToString(),
                        GraphicSmartTextId = smartText.SPID,
                        AttributeName = property.AttributeName,
                        DirtyCount = property.DirtyCount,
                        Format = property.Format,
                        ItemName = property.ItemName,
                        PlantItemId = property.PlantItemId,
                        ShortValue = property.ShortValue
                    };

                    clonedProperty.SetValue(property.Value);

                    clonedGraphicLabelProperties.Add(clonedProperty.Spid, clonedProperty);
                }

                // Replaces whatever collection the base copy carried, so later edits to the
                // clone's properties do not reach the source.
                smartText.LabelProperties = clonedGraphicLabelProperties;

                return smartText;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// The cast succeeds only if the collection's enumerator also implements
        /// IEnumerator&lt;IProperty&gt;; otherwise InvalidCastException is thrown.
        /// </summary>
        IEnumerator<IProperty> IEnumerable<IProperty>.GetEnumerator()
        {
            return (IEnumerator<IProperty>)this.LabelProperties.GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            return this.LabelProperties.GetEnumerator();
        }
    }
}
