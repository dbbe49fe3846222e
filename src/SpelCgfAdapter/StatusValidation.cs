/*
 * Answers, for the editor's ribbons and menus, whether a command applies to the current state:
 * whether there is an active document, whether it is read-only, and what the counts and types in
 * its selection set are. Only code in this assembly creates an instance, handing it the
 * application object. Each query reads ActiveDocument again, so every answer follows the latest
 * selection. The selection checks call HasActiveDocument first and return false when no document
 * is open. GetCurrentUser, IsRelevantType and IsDocumentOpened do not depend on the active
 * document.
 */
namespace SpelCgfAdapter
{
    using SpelCgfInterfaces;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Principal;

    /// <summary>
    /// PFD Class is referenced to create state of items in ribbons and menus
    /// </summary>
    [ComVisible(true)]
    [Guid("7BD2A0AD-7540-4F13-918D-996BC54815F1")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class StatusValidation : IStatusValidation
    {
        #region Fields

        /// <summary>
        /// Contains reference to Graphic Framework Application Object
        /// </summary>
        private IApplication _cgfApplication;

        #endregion Fields

        /// <summary>
        /// The application object is stored without a null check. If it is null, every method that
        /// reaches ActiveDocument throws NullReferenceException.
        /// </summary>
        internal StatusValidation(IApplication cgfApplication)
        {
            this._cgfApplication = cgfApplication;
        }

        #region Methods

        /// <summary>
        /// Checks the Validity of ActiveDocument
        /// </summary>
        /// <returns>True if it is an valid document</returns>
        public bool HasActiveDocument()
        {
            // Every other state check builds on this test.
            return this._cgfApplication.ActiveDocument != null ? true : false;
        }

        /// <summary>
        /// Check if it is Available for Associate
        /// </summary>
        /// <returns>True if it is Available for Associate</returns>
        public bool IsAvailableForAssociate()
        {
            bool isAvailableForAssociate = false;
            // Needs exactly one associable graphic, none already associated, in an editable
            // document. Example: one unassociated symbol selected gives true, and adding a second
            // associable graphic gives false.
            if (HasActiveDocument() &&
                this._cgfApplication.ActiveDocument.SelectSet.AssociableGraphicsCount == 1 &&
                this._cgfApplication.ActiveDocument.SelectSet.AssociatedGraphicsCount == 0 &&
                !IsLockedDocument())
            {
                isAvailableForAssociate = true;
            }

            return isAvailableForAssociate;
        }

        /// <summary>
        /// Check if it is Available for Dissociate
        /// </summary>
        /// <returns>True if it is Available for Dissociate</returns>
        public bool IsAvailableForDissociate()
        {
            bool isAvailableForDissociate = false;
            if (HasActiveDocument() && !IsLockedDocument())
            {
                // Unlike Associate, any number of associated graphics above zero enables this
                // command.
                isAvailableForDissociate = (this._cgfApplication.ActiveDocument.SelectSet.AssociatedGraphicsCount > 0) ? true : false;
            }

            return isAvailableForDissociate;
        }

        /// <summary>
        /// Check if it is Available for Dissociate All
        /// </summary>
        /// <returns>True if it is Available for DissociateAll</returns>
        public bool IsAvailableForDissociateAll()
        {
            bool isDissociateAllEnabled = false;
            if (HasActiveDocument() && !IsLockedDocument())
            {
                // This uses AssociatedInternalGraphicsCount rather than AssociatedGraphicsCount,
                // while the lock check still applies.
                isDissociateAllEnabled = this._cgfApplication.ActiveDocument.SelectSet.AssociatedInternalGraphicsCount > 0;
            }

            return isDissociateAllEnabled;
        }

        /// <summary>
        /// Checks if the selected graphic has item Associated
        /// </summary>
        /// <returns>True if the Selected Graphics has Represented ite</returns>
        public bool SelectedGraphicAssociated()
        {
            bool isSelectedGraphicAssociated = false;
            // The read-only state is not checked, so this can be true in a locked document. Both
            // counts must be exactly 1.
            if (HasActiveDocument() &&
                this._cgfApplication.ActiveDocument.SelectSet.AssociatedGraphicsCount == 1 &&
                this._cgfApplication.ActiveDocument.SelectSet.AssociableGraphicsCount == 1)
            {
                isSelectedGraphicAssociated = true;
            }

            return isSelectedGraphicAssociated;
        }

        /// <summary>
        /// Checks if the Document is opened
        /// </summary>
        /// <param name="id">Passing the ID to function</param>
        /// <returns>Returns true if the Document is opened</returns>
        public bool IsDocumentOpened(string id)
        {
            // The ID is looked up among the application's children, not the active document's, so
            // no active document is needed.
            IGraphic obj = this._cgfApplication.GetChild(id);
            return obj != null;
        }

        /// <summary>
        /// Checks if the image is available to Group
        /// </summary>
        /// <returns>Returns true if it is available to Group</returns>
        public bool IsAvailableForGroup()
        {
            var isGroupAvailable = false;
            if (HasActiveDocument() && !IsLockedDocument())
            {
                // True when the selection has at least one graphic that is not a group, or more
                // than one graphic of any kind. Example: a single group gives 1 > 1 and 1 > 1, so
                // false. A single symbol gives 1 > 0, so true. Two groups give 2 > 2, false, but 2
                // > 1, true. An empty selection is false.
                isGroupAvailable = ((this._cgfApplication.ActiveDocument.SelectSet.GraphicsCount >
                    this._cgfApplication.ActiveDocument.SelectSet.GraphicsCountByType(Graphic2DType.Group)) ||
                    (this._cgfApplication.ActiveDocument.SelectSet.GraphicsCount > 1));
            }
            return isGroupAvailable;
        }

        /// <summary>
        /// Checks if the image is available to UnGroup
        /// </summary>
        /// <returns>Returns true if it is available to UnGroup</returns>
        public bool IsAvailableForUngroup()
        {
            var isUngroupAvailable = false;
            if (HasActiveDocument() && !IsLockedDocument())
            {
                // Any selected group enables ungroup, whatever else is in the selection.
                isUngroupAvailable = (this._cgfApplication.ActiveDocument.SelectSet.GraphicsCountByType(Graphic2DType.Group) > 0);
            }
            return isUngroupAvailable;
        }

        /// <summary>
        /// Checks if the image is Removable
        /// </summary>
        /// <returns>Returns true if the Graphics is Removable</returns>
        public bool IsAvailableForRemove()
        {
            var isRemoveAvailable = false;
            if (HasActiveDocument())
            {
                // Needs an editable document and at least one selected graphic of any type.
                isRemoveAvailable = !IsLockedDocument() && this._cgfApplication.ActiveDocument.SelectSet.GraphicsCount > 0;
            }
            return isRemoveAvailable;
        }

        /// <summary>
        /// Function to return login user
        /// </summary>
        /// <returns>Returns user</returns>
        public string GetCurrentUser()
        {
            var windowsIdentity = WindowsIdentity.GetCurrent();
            string user = string.Format("{0} {1}", windowsIdentity.Name, Environment.MachineName).ToLower();
            windowsIdentity.Dispose();

            return user;
        }

        /// <summary>
        /// Checks if the document is readOnly
        /// </summary>
        /// <returns>Returns true if the document is readOnly</returns>
        public bool IsLockedDocument()
        {
            bool isLockedDocument = false;

            if (HasActiveDocument())
            {
                // Returns false, meaning not locked, when no document is open, so a caller that
                // negates it must also check HasActiveDocument.
                isLockedDocument = this._cgfApplication.ActiveDocument.IsReadOnly;
            }

            return isLockedDocument;
        }

        /// <summary>
        /// Checks readOnly to validate G_CommonItems Placement
        /// </summary>
        /// <returns>Returns true if the document readOnly value is false</returns>
        public bool IsAvailableForMultiPlacement()
        {
            bool isAvailableForPlacement = false;

            if (HasActiveDocument())
            {
                // This is not written as !IsLockedDocument(), which would give true with no
                // document open; here no document gives false.
                isAvailableForPlacement = !this._cgfApplication.ActiveDocument.IsReadOnly;
            }

            return isAvailableForPlacement;
        }

        /// <summary>
        /// Checks if any of the Selected Graphic has Represented Item Associated
        /// </summary>
        /// <returns>True if Any of the Selected Graphics is associated with Represented item</returns>
        public bool AnySelectedGraphicAssociated()
        {
            bool anySelectedGraphicAssociated = false;
            if (this.HasActiveDocument())
            {
                // The read-only state is not checked, unlike in IsAvailableForDissociate.
                anySelectedGraphicAssociated = this._cgfApplication.ActiveDocument.SelectSet.AssociatedGraphicsCount > 0;
            }

            return anySelectedGraphicAssociated;
        }

        /// <summary>
        /// Check if the item Type is Valid and Returns true for valid type
        /// </summary>
        /// <param name="itemType">ItemType to be Validated</param>
        /// <returns>true if it is Valid Item Type</returns>
        public bool IsRelevantType(string itemType)
        {
            // Returns true for a null, empty or unlisted type, and false for a listed type or for
            // any type starting with "ref", ignoring case. Examples: "Symbol" gives false,
            // "RefMotor" gives false and "Motor" gives true.
            bool isRelevantType = true;
            if (!string.IsNullOrEmpty(itemType))
            {
                var relevantTypes = new[]
                {
                                "plantitemjoin",
                                "plantitemclaim",
                                "conductorterminal",
                                "cablesplicedrum",
                                "cableroutingsegmentpartition",
                                "cablesegmentpartition",
                                "plantitemdocjoin",
                                "schematicblock",
                                "schematicmacro",
                                "namingconvention",
                                "namingconventioncomp",
                                "operatingcase",
                                "representation",
                                "labelpersist",
                                "labelproperty",
                                "symbol",
                                "connectorvertex",
                                "connector",
                                "shape",
                                "group",
                                "miscellaneousdrawing",
                                "slddrawing",
                                "drawing",
                                "schematicdrawing",
                                "externaldocument",
                                "pdblayoutdrawing",
                                "systemreport",
                                "wiringdrawing",
                                "cbddrawing",
                                "refcbddrawing",
                };

                // The prefix test runs first, so any type starting with "ref" is rejected whether
                // or not it is in the list.
                if (itemType.ToLower().StartsWith("ref"))
                {
                    isRelevantType = false;
                }
                else if (relevantTypes.Contains(itemType.ToLower()))
                {
                    isRelevantType = false;
                }
            }

            return isRelevantType;
        }

        /// <summary>
        /// Check if it is Available for Convert
        /// </summary>
        /// <returns>True if it is Available for Convert</returns>
        public bool IsAvailableForConvert()
        {
            bool isAvailableForConvert = false;

            // The Associate rule is reused, so the document is editable and the selection holds
            // exactly one associable, unassociated graphic before its first item is inspected.
            if (this.IsAvailableForAssociate())
            {
                IGraphic graphic = this._cgfApplication.ActiveDocument.SelectSet.Graphics().GetItem(0);
                if (graphic != null)
                {
                    // Only a shape whose GID begins with "symbol", in any case, and that has no
                    // child graphics qualifies.
                    isAvailableForConvert = graphic is IShape
                                        && graphic.GID.ToLower().StartsWith("symbol")
                                        && graphic.Childs.Count == 0;
                }
            }

            return isAvailableForConvert;
        }

        /// <summary>
        /// Check if Label is Selected
        /// </summary>
        /// <returns>True if Label is selected</returns>
        public bool IsLabelSelected()
        {
            bool isLabelSelected = false;
            if (HasActiveDocument())
            {
                // Any label in the selection counts, even when other graphics are selected with
                // it.
                isLabelSelected = this._cgfApplication.ActiveDocument.SelectSet.GraphicsCountByType(Graphic2DType.Label) > 0;
            }

            return isLabelSelected;
        }

        /// <summary>
        /// Check if Smart Selection Command is Available for the Selection state
        /// </summary>
        /// <returns>True if it is Available for Smart Selection</returns>
        public bool IsAvailableForSmartSelection()
        {
            bool isAvailable = false;
            if (HasActiveDocument())
            {
                var selectSet = this._cgfApplication.ActiveDocument.SelectSet;
                // Needs exactly one associable graphic, plus exactly one group or exactly one
                // symbol in the selection. Example: one symbol gives true, and two symbols with no
                // group give false.
                if (selectSet.AssociableGraphicsCount == 1)
                {
                    if (selectSet.GraphicsCountByType(Graphic2DType.Group) == 1
                        || selectSet.GraphicsCountByType(Graphic2DType.Symbol) == 1)
                    {
                        isAvailable = true;
                    }
                }
            }

            return isAvailable;
        }

        /// <summary>
        /// Check if Selected Label is Associated
        /// </summary>
        /// <returns>True if Associated</returns>
        public bool SelectedLabelParentAssociated()
        {
            bool associated = false;
            // Only a selection of a single graphic that is a label is considered. The result is
            // the association state of the label's parent graphic, not of the label itself.
            if (IsLabelSelected() && this._cgfApplication.ActiveDocument.SelectSet.GraphicsCount == 1)
            {
                ILabel label = this._cgfApplication.ActiveDocument.SelectSet.Graphics().GetItem(0) as ILabel;
                if (label != null)
                {
                    associated = label.Parent.IsAssociated;
                }
            }

            return associated;
        }

        /// <summary>
        /// Check there are Selected Items
        /// </summary>
        /// <returns>return true if there are Selected Items</returns>
        public bool HasSelectedItems()
        {
            bool result = false;
            if (HasActiveDocument())
            {
                // Any selection counts, whether or not the document is read-only.
                result = this._cgfApplication.ActiveDocument.SelectSet.GraphicsCount > 0;
            }
            return result;
        }

        /// <summary>
        /// Check that is active document is differentiate
        /// </summary>
        /// <returns>true if is active document is differentiate</returns>
        public bool IsDifferentiateMode()
        {
            bool result = false;
            if (HasActiveDocument())
            {
                // Passes on the document's IsDifferentiateOn flag, and gives false when no
                // document is open.
                result = this._cgfApplication.ActiveDocument.IsDifferentiateOn;
            }
            return result;
        }
        #endregion Methods
    }
}
