/*
 * Pastes the clipboard's drawing entities onto the active sheet, then rebuilds the matching
 * schematic graphics around them. Paste first calls PasteRAD to get the new drawing entities. It
 * then builds a map from each entity's stored "copy" id, and for compound symbols its nested ids,
 * to the entity. PasteCgf clones every copied graphic and binds each clone, and its children, to
 * the entity under its clone id. The binding assigns a GID, the document and sheet, and a
 * persistent. Finally the pasted top-level items are selected, and the per-paste state is reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Attribute = Valnovex.RAD2D.Attribute;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    ///     RadPaste has references to RADDocument, it paste both RAD Graphics and then CGF Graphics
    ///     The pasted RAD Graphics are then used to populate CloneID, Sheet and Document references to CGF Graphics
    /// </summary>
    internal class RadPaste
    {
        /// <summary>
        /// Working copy of the pasted entities; BindGraphic removes each one it binds, so
        /// SelectPasted receives only the entities no copied graphic claimed.
        /// </summary>
        private List<DrawingObjectBase> _pastedDumbGraphics;
        private readonly IList<IGraphic> _copiedGraphics;
        private readonly IGraphicDocument _document;
        /// <summary>
        /// Clone id to pasted entity, filled by BindGraphic and read back when choosing what to
        /// select; Paste replaces it with an empty map afterwards.
        /// </summary>
        private IDictionary<string, DrawingObjectBase> _revisedPasteMap;

        public RadPaste(IGraphicDocument document, IList<IGraphic> clipboardGraphics)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            if (clipboardGraphics == null)
            {
                throw new ArgumentNullException("clipboardGraphics");
            }

            _document = document;
            _copiedGraphics = clipboardGraphics;
            _revisedPasteMap = new Dictionary<string, DrawingObjectBase>();
        }

        /// <summary>
        /// Returns an empty Graphics when PasteRAD yields null, which happens when the document is
        /// not a GraphicDocument or the sheet paste throws.
        /// </summary>
        public IGraphics Paste()
        {
            Collection<DrawingObjectBase> pastedRADEntities = null;

            try
            {
                IGraphics pastedGraphics = new Graphics();

                //Paste the RAD entities from RAD Copy.
                pastedRADEntities = PasteRAD();

                //No RAD entity was pasted.
                if (pastedRADEntities == null)
                {
                    return pastedGraphics;
                }

                _pastedDumbGraphics = pastedRADEntities.ToList();
                Dictionary<string, DrawingObjectBase> cloneIdPastedRadEntityMap = MapGraphics(pastedRADEntities);
                // The map must be built before cloning, because BindGraphic throws for any clone
                // id that is not a key in it.
                pastedGraphics = PasteCgf(cloneIdPastedRadEntityMap);

                // The selection is cleared before adding the pasted items, so only the new paste
                // ends up selected.
                _document.SelectSet.Clear();
                SelectPasted(pastedGraphics, _pastedDumbGraphics);

                return pastedGraphics;
            }
            finally
            {
                _pastedDumbGraphics = null;
                _revisedPasteMap = new Dictionary<string, DrawingObjectBase>();
            }
        }

        /// <summary>
        /// Pastes the drawing entities but keeps the copied graphics themselves: each gets the GID
        /// and sheet of its pasted entity, and no clones, persistents or selection are made.
        /// </summary>
        internal void PasteWithoutClone()
        {
            Collection<DrawingObjectBase> pastedRADEntities = PasteRAD();
            if (pastedRADEntities == null)
            {
                return;
            }
            
            var cloneIdPastedRadEntityMap = MapGraphics(pastedRADEntities);
            if (cloneIdPastedRadEntityMap != null)
            {
                PasteCgfWithoutClone(cloneIdPastedRadEntityMap);
            }    
        }

        private Dictionary<string, DrawingObjectBase> MapGraphics(Collection<DrawingObjectBase> pastedRADEntities)
        {
            // With no copied graphics there is nothing to match, so the pasted entities are not
            // scanned and their copy attributes stay as they are.
            if (_copiedGraphics.Count > 0)
            {
                return BuildCopyAttributeMap(pastedRADEntities);
            }

            return new Dictionary<string, DrawingObjectBase>();
        }

        private IGraphics PasteCgf(Dictionary<string, DrawingObjectBase> cloneIdPastedRadEntityMap)
        {
            IGraphics pastedGraphics = new Graphics();
            foreach (Graphic graphic in _copiedGraphics)
            {
                // Copied items whose clone is not a Graphic2D are skipped, and they never appear
                // in the result.
                var clonedGraphic = graphic.Clone() as Graphic2D;
                if (clonedGraphic != null)
                {
                    BindGraphic(cloneIdPastedRadEntityMap, clonedGraphic);
                    ((IGraphic)_document).AddChild(clonedGraphic);
                    // Only top-level clones are added to the document and the result; their
                    // children are bound inside BindGraphic.
                    pastedGraphics.Add(clonedGraphic.ID, clonedGraphic);
                }
            }

            return pastedGraphics;
        }

        private void PasteCgfWithoutClone(Dictionary<string, DrawingObjectBase> cloneIdPastedRadEntityMap)
        {              
            foreach (Graphic2D graphic in _copiedGraphics)
            {                
                UpdateGid(cloneIdPastedRadEntityMap, graphic);
            }            
            UpdateCompoundAttributes(cloneIdPastedRadEntityMap);
        }
                
        /// <summary>
        /// Applies only to compound symbols, meaning symbols placed directly on the document that
        /// contain at least one symbol child. Each one must have a pasted entity under its clone
        /// id, otherwise InvalidOperationException is thrown. Clone ids are cleared through the
        /// whole tree before the copy attribute is rewritten.
        /// </summary>
        private void UpdateCompoundAttributes(Dictionary<string, DrawingObjectBase> cloneIdPastedRadEntityMap)
        {
            var topOwners = from g in _copiedGraphics.OfType<Graphic2D>()
                            where g is ISymbol && g.Parent is IDocument
                            && ((from IGraphic c in g.Childs.Cast<IGraphic>()
                            where c is ISymbol
                            select c).Any())
                            select g;
            DrawingObjectBase pastedRADEntity;
            var check = false;
            foreach (Graphic2D topOwner in topOwners)
            {      
                check = cloneIdPastedRadEntityMap.TryGetValue(topOwner.CloneId, out pastedRADEntity);
                if(!check){
                    throw new InvalidOperationException();
                }  
                ResetCompundCloneID(topOwner);
                ReviseCopyAttribute(topOwner, pastedRADEntity);
            }
        }

        /// <summary>
        /// Walks the tree depth first and clears every clone id; every child must be a Graphic2D or
        /// the cast throws.
        /// </summary>
        private void ResetCompundCloneID(Graphic2D graphic)
        {
            graphic.CloneId = null;
            graphic.Childs.Cast<Graphic2D>().ToList().ForEach(child => ResetCompundCloneID(child));
        }

        /// <summary>
        /// Binds a clone and, recursively, each of its children to the pasted entity stored under
        /// its clone id. The GID is taken from the entity's name before the clone id is cleared.
        /// The document and sheet are set before Create is called. Each child is added to the
        /// document's graphics cache when the document is a GraphicDocument.
        /// </summary>
        private void BindGraphic(IDictionary<string, DrawingObjectBase> pastedRADEntities, Graphic2D clone)
        {
            DrawingObjectBase pasted;
            bool check = pastedRADEntities.TryGetValue(clone.CloneId, out pasted);
            if (!check)
            {
                throw new InvalidOperationException();
            }

            try
            {
                clone.GID = GraphicServices.GetName(pasted);
                clone.CloneId = null;
                UpdateDocumentProperties(clone);
                CreatePersistent(clone);

                foreach (Graphic2D child in clone.Childs)
                {
                    BindGraphic(pastedRADEntities, child);
                    var graphicDocument = _document as GraphicDocument;
                    if (graphicDocument != null)
                    {
                        graphicDocument.GraphicsCache.Add(child.ID, child);
                    }
                }
            }
            finally
            {
                ReviseCopyAttribute(clone, pasted);
                _revisedPasteMap.Add(clone.CloneId, pasted);
                _pastedDumbGraphics.Remove(pasted);
            }
        }

        /// <summary>
        /// Only compound symbols (a symbol with a symbol child) get their copy attribute rewritten;
        /// pasted is dynamic, so the AddCopyAttribute overload is chosen at run time.
        /// </summary>
        private static void ReviseCopyAttribute(Graphic2D clone, dynamic pasted)
        {
            ISymbol symbol;
            bool success = clone is ISymbol && clone.TryFindChild(out symbol);
            if (success)
            {
                RadCopy.AddCopyAttribute(clone, pasted);
            }
        }

        private void UpdateGid(IDictionary<string, DrawingObjectBase> pastedRadEntities, Graphic2D graphic)
        {
            DrawingObjectBase pastedRadEntity;
            bool check = pastedRadEntities.TryGetValue(graphic.CloneId, out pastedRadEntity);
            if (!check)
            {
                throw new InvalidOperationException();
            }
            graphic.GID = GraphicServices.GetName(pastedRadEntity);                    
            UpdateDocumentProperties(graphic);       
        }

        private void CreatePersistent(Graphic2D clone)
        {
            clone.SPID = String.Empty;
            clone.GraphicPersistent = _document.Application.PersistentFactory.GetPersistent(clone.GraphicType);
            clone.Create();
        }

        private void UpdateDocumentProperties(Graphic2D clone)
        {
            clone.Document = _document;
            UpdateSheetInformation(clone);
        }

        /// <summary>
        /// SheetID becomes the key of the active sheet. When the document is not a Graphic, the
        /// graphic's SheetID is left as it was.
        /// </summary>
        private void UpdateSheetInformation(Graphic2D graphic)
        {
            Sheet sheet = null;
            var graphicDocument = _document as Graphic;

            if (graphicDocument != null)
            {
                sheet = graphicDocument.VisualGraphic.ActiveSheet;
                graphic.SheetID = sheet.Key.ToString();
            }
        }

        /// <summary>
        /// Only drawing entities are kept from the sheet paste; other pasted objects are dropped.
        /// Any exception from the paste is logged and turns into a null result.
        /// </summary>
        private Collection<DrawingObjectBase> PasteRAD()
        {
            Sheet activeSheet = null;
            Collection<DrawingObjectBase> pastedEntities = null;

            var graphicDocument = _document as GraphicDocument;

            if (graphicDocument != null)
            {
                var document = (Document)graphicDocument.VisualGraphic;

                if (document != null)
                {
                    activeSheet = document.ActiveSheet;
                    Collection<RADObject> pastedRadEntities;
                    try
                    {
                        activeSheet.Paste(out pastedRadEntities);
                        pastedEntities = new Collection<DrawingObjectBase>(pastedRadEntities.OfType<DrawingObjectBase>().ToList());
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e);
                        pastedRadEntities = null;
                    }
                    return pastedEntities;
                }
            }

            return null;
        }

        /// <summary>
        /// Combines the top owners of unclaimed entities with the entities bound to top-level
        /// pasted graphics. Distinct collapses entries that appear in both. Nothing is added when
        /// the combined list is empty.
        /// </summary>
        private void SelectPasted(IGraphics pastedGraphics, IList<DrawingObjectBase> pastedDumbGraphics)
        {
            Valnovex.RAD2D.SelectSet radSelectSet = null;
            List<DrawingObjectBase> entitiesToSelect = null;
            List<DrawingObjectBase> entitiesToRelease = null;
            entitiesToSelect = GetRADTopOwnersToSelect(pastedDumbGraphics, out entitiesToRelease);
            entitiesToSelect.AddRange(GetCGFVisualGraphicsToSelect(pastedGraphics));
            radSelectSet = GetRADSelectSet();
            var collection = new Collection<DrawingObjectBase>(entitiesToSelect.Distinct().ToArray());
            if (collection.Count > 0)
            {
                radSelectSet.AddObjects(collection);
            }
        }

        private List<DrawingObjectBase> GetRADTopOwnersToSelect(IList<DrawingObjectBase> pastedDumbGraphics, out List<DrawingObjectBase> entitiesToRelease)
        {
            var radDocument = _document as RadDocument;
            var entitiesToSelect = new List<DrawingObjectBase>();
            entitiesToRelease = new List<DrawingObjectBase>();

            // entity is dynamic, so the GetTopOwner overload is chosen at run time; owners with no
            // Graphic2D type (None) are not selected.
            foreach (dynamic entity in pastedDumbGraphics)
            {
                DrawingObjectBase topOwner = radDocument.GetTopOwner(entity, false);
                var graphicType = GraphicFactory.GetGraphic2DType(topOwner);
                if (graphicType != Graphic2DType.None)
                {
                    entitiesToSelect.Add(topOwner);
                }
            }

            return entitiesToSelect;
        }

        private IList<DrawingObjectBase> GetCGFVisualGraphicsToSelect(IGraphics pastedGraphics)
        {
            var toSelectDrawings = new List<DrawingObjectBase>();
            // Only graphics whose parent is the document are considered, so children of a pasted
            // symbol are selected through their owner.
            IEnumerable<Graphic2D> graphics = from pg in pastedGraphics.OfType<Graphic2D>()
                                              where pg.Parent is IGraphicDocument
                                              select pg;

            foreach (Graphic2D graphic in graphics)
            {
                DrawingObjectBase pastedGraphic;
                _revisedPasteMap.TryGetValue(graphic.CloneId, out pastedGraphic);
                toSelectDrawings.Add(pastedGraphic);
            }

            return toSelectDrawings;
        }
                
        /// <summary>
        /// Maps the old "copy" id of each pasted entity to that entity. An entity with a copy
        /// attribute set but no "id" throws InvalidOperationException, and a repeated id makes
        /// Dictionary.Add throw. When the set holds more than the id, the nested symbol entries are
        /// added too. The stored id is then overwritten with the pasted entity's own name.
        /// </summary>
        private static Dictionary<string, DrawingObjectBase> BuildCopyAttributeMap(Collection<DrawingObjectBase> pastedRADEntities)
        {
            var cloneIdPastedRadEntityMap = new Dictionary<string, DrawingObjectBase>();

            foreach (DrawingObjectBase radEntity in pastedRADEntities)
            {
                AttributeSet copyAttributes = RadServices.AttributeSet(radEntity, "copy");
                if (copyAttributes != null)
                {
                    Attribute idAttribute = copyAttributes["id"];
                    if (idAttribute == null)
                    {
                        throw new InvalidOperationException();
                    }

                    string oldId = idAttribute.GetValue<string>();
                    cloneIdPastedRadEntityMap.Add(oldId, radEntity);

                    bool hasAdditionalAttributes = copyAttributes.Count > 1;
                    if (hasAdditionalAttributes)
                    {
                        foreach (var map in InternalSymbolMap(radEntity as Symbol2d))
                        {
                            cloneIdPastedRadEntityMap.Add(map.Key, (dynamic)map.Value);
                        }
                    }

                    idAttribute.SetValue(GraphicServices.GetName(radEntity));
                }
            }

            return cloneIdPastedRadEntityMap;
        }

        /// <summary>
        /// Maps each nested symbol's old id to the nested symbol found by the position path in the
        /// attribute name.
        /// </summary>
        private static IDictionary<string, object> InternalSymbolMap(Symbol2d compoundSymbol)
        {
            var nestedSymbolMapping = new Dictionary<string, object>();
            IOrderedEnumerable<Attribute> nestSymbolAttributes = InternalSymbolCopyAttributes(compoundSymbol);
            if (nestSymbolAttributes != null)
            {
                foreach (var attribute in nestSymbolAttributes)
                {
                    // TrimStart drops any leading characters from the set s, y, m, b, o, l, then
                    // the underscores are trimmed. For example, "symbol_0_2" becomes "0_2", which
                    // splits into the indexes 0 and 2. A part that is not an integer makes
                    // int.Parse throw.
                    var attributeName = attribute.Name.TrimStart("symbol".ToCharArray()).Trim('_');
                    var positions = attributeName.Split('_');
                    IEnumerable<int> indexes = from i in positions
                                               select int.Parse(i);
                    Symbol2d nestedSymbol = InternalSymbol(compoundSymbol, indexes);
                    var pastedId = attribute.GetValue().ToString();
                    nestedSymbolMapping.Add(pastedId, nestedSymbol);
                }
            }

            return nestedSymbolMapping;
        }

        /// <summary>
        /// Walks down one level per index. For indexes 0 and 2 it takes item 0 of the parent's
        /// DrawingObjects, then item 2 of that symbol's DrawingObjects. A null item throws, and a
        /// non-symbol item fails the cast.
        /// </summary>
        private static Symbol2d InternalSymbol(Symbol2d parentSymbol, IEnumerable<int> indexes)
        {
            foreach (int index in indexes)
            {
                DrawingObjects childs = parentSymbol.DrawingObjects;
                parentSymbol = (Symbol2d)childs[index];
                if (parentSymbol == null)
                {
                    throw new InvalidOperationException();
                }
            }

            return parentSymbol;
        }

        /// <summary>
        /// Collects attributes other than "id" whose names start with "symbol", ordered by the name
        /// GraphicServices.GetName gives. When the copy set is missing, the "as" cast of a List
        /// yields null, which InternalSymbolMap treats as no nested symbols.
        /// </summary>
        private static IOrderedEnumerable<Attribute> InternalSymbolCopyAttributes(Symbol2d nestedSymbol)
        {
            var nestedSymbolCopyAttributes = new List<Attribute>();
            AttributeSet nestedAttributes = null;
            nestedAttributes = RadServices.AttributeSet(nestedSymbol, "copy");
            if (nestedAttributes == null)
            {
                return nestedSymbolCopyAttributes as IOrderedEnumerable<Attribute>;
            }

            foreach (Attribute attribute in nestedAttributes)
            {
                string attributeName = attribute.Name;
                if (!attributeName.Equals("id", StringComparison.OrdinalIgnoreCase) && attributeName.StartsWith("symbol"))
                {
                    nestedSymbolCopyAttributes.Add(attribute);
                }
            }

            return nestedSymbolCopyAttributes.OrderBy(a => GraphicServices.GetName(a));
        }        

        /// <summary>
        /// Returns null when the document is not a GraphicDocument or has no visual document.
        /// </summary>
        private Valnovex.RAD2D.SelectSet GetRADSelectSet()
        {
            var document = _document as GraphicDocument;
            Document radDocument = null;
            if (document != null)
            {
                radDocument = document.VisualGraphic;
            }

            if (radDocument == null)
            {
                return null;
            }
            
            return radDocument.SelectSet;
        }           
    }
}
