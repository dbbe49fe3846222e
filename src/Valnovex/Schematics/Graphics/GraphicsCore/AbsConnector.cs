/*
 * Places a pipe-like connector and decides whether it may be linked to an application item. The
 * public Place checks its inputs, then calls the protected Place(connectionInfo) to put the
 * connector in the document. Only if that succeeds does it apply the symbol definition and
 * connection, and then it runs PlaceInternal. Subclasses supply the connection and label steps,
 * and the base Place always finishes the sequence. The item type that association checks use comes
 * from the linked application item once associated, and from the symbol definition before that.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    /// <summary>
    /// Base class of <see cref="IConnector" />
    /// </summary>
    public abstract class AbsConnector : Graphic2D, IConnector
    {
        /// <summary>
        /// Gets the v6 application item type that is expected by <see cref="IGraphicPersistent"/>
        /// </summary>
        public override string ApplicationItemType
        {
            get
            {
                // While associated, the linked item's type wins, so a value written through the
                // setter stays hidden until the connector is no longer associated.
                if (IsAssociated)
                {
                    return ApplicationItem.Type;
                }

                return this.SymbolDefinitionApplicationItemType;
            }

            set
            {
                this.SymbolDefinitionApplicationItemType = value;
            }
        }

        /// <summary>
        /// Gets the focused graphic type. For a connector, <see cref="GraphicTypes.Connector"/>
        /// </summary>
        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.Connector; }
        }

        /// <summary>
        /// Places the new connector in the document
        /// </summary>
        /// <param name="symbolDefinition">Symbol definition from the palette</param>
        /// <param name="connectionInfo">Connection info consist of vertices and connected objects</param>
        public void Place(ISymbolDefinition symbolDefinition, IConnectionInfo connectionInfo)
        {
            try
            {
                // An invalid symbol is reported by exception and is not logged, because the first
                // catch below rethrows it before the general handler.
                if (symbolDefinition == null || !symbolDefinition.IsValid)
                {
                    throw new SymbolNotValidException();
                }

                // Fewer than two vertices is logged and ignored: nothing is added to the document
                // and base.Place is not reached.
                if (connectionInfo is null || connectionInfo.Vertices == null || connectionInfo.Vertices.Count < 2)
                {
                    Logger.Log(MessageType.INFO, "Invalid connection Info / connector vertices");
                    return; // Should be a atleast a line
                }

                // Order matters: in RadConnector this call creates and binds the visual connector,
                // and SetProperties then writes vertices and ends through that binding. Labels
                // from PlaceInternal come last, after the geometry exists.
                if (this.Place(connectionInfo))
                {
                    this.SetProperties(symbolDefinition, connectionInfo);
                    this.PlaceInternal(symbolDefinition, connectionInfo);
                }

                // Runs even when Place(connectionInfo) returned false, in which case properties
                // and labels are skipped.
                base.Place();
            }
            catch (SymbolNotValidException)
            {
                // Rethrown without logging, unlike the general catch below, which logs the
                // exception and then rethrows it.
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Places the connector in the document
        /// </summary>
        /// <param name="connectionInfo">Connection info</param>
        /// <returns>True, if placed. False other wise</returns>
        protected virtual bool Place(IConnectionInfo connectionInfo)
        {
            // Default placement only adds the connector to the document's children and reports
            // success; subclasses create their visual first and then call this.
            this.Document.AddChild(this);
            return true;
        }

        /// <summary>
        /// Places the connector
        /// </summary>
        /// <param name="symbolDefinition">Symbol definition from the palette</param>
        /// <param name="connectionInfo">Connection info consist of vertices and connected objects</param>
        protected abstract void PlaceInternal(ISymbolDefinition symbolDefinition, IConnectionInfo connectionInfo);

        /// <summary>
        /// Applies the vertices and end attachments of the connection; it is called from
        /// SetProperties right after the symbol definition is set.
        /// </summary>
        protected abstract void SetConnection(IConnectionInfo connectionInfo);

        /// <summary>
        /// Sets the symbol filename and version.
        /// </summary>
        /// <param name="symbolDefinition">Symbol definition which has information about the symbol</param>
        /// <param name="connectionInfo">Connection info</param>
        protected void SetProperties(ISymbolDefinition symbolDefinition, IConnectionInfo connectionInfo)
        {
            // The symbol definition is assigned before the connection is written.
            this.SetSymbolDefinition(symbolDefinition);
            this.SetConnection(connectionInfo);
        }

        /// <summary>
        /// Checks if the association is allowed on an graphic. Association is always allowed on
        /// graphics which do not have an application item type or a symbol file.
        /// 
        /// There is no connection between the symbol file and application item types.
        /// 
        /// Consider a vessel symbol with 3 inch nozzels. This vessel can be considered as an {Equipment} as it
        /// can be associated with an itemtag of the type {1SV...}
        /// 
        /// Consider another vessel symbol with 30 inch nozzles. This can be considered as an {Instrument} as it
        /// can be associate with an itemtag of the type {01PT...} because it has two nozzles of different size.
        /// </summary>
        /// <param name="applicationItemType">Application item type which is likely for the association</param>
        /// <returns>True, if association possible. False, otherwise</returns>
        internal override bool IsAssociationAllowed(string applicationItemType)
        {
            // With no item type or no symbol file, any candidate is accepted. Otherwise the types
            // must match ignoring case: a type of "ABC" accepts "abc" but rejects "ABD".
            if (string.IsNullOrEmpty(this.ApplicationItemType))
            {
                return true;
            }

            if (string.IsNullOrEmpty(this.SymbolDefinitionFileName))
            {
                return true;
            }

            // Symbol associated with ApplicationItemType.
            // For symbols without association, equality check is failing. Hence the early return above
            if (this.ApplicationItemType.Equals(applicationItemType, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
    }
}
