/*
 * Wraps a placed schematic symbol graphic and keeps the in-memory symbol tree in step with it.
 * Placing a definition file drops a graphic on the active sheet and binds it. PlaceInternal then
 * works on a duplicate of that graphic, converting and ungrouping it level by level, so the bound
 * original is never taken apart. For each nested symbol it creates a child RadSymbol, binds it to
 * the matching original found by a depth-first index, and turns smart texts into a label.
 * SymbolIndex and SearchIndex carry the counting state that PlaceSymbolGraphics and
 * FindOriginalSymbolByIndex share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class RadSymbol : AbsSymbol
    {
        #region Properties

        /// <summary>
        ///     If the symbol is not bound yet, its top symbol is looked up on the document and bound
        ///     before the visual graphic is returned
        /// </summary>
        public override dynamic VisualGraphic
        {
            // Binding is done on the topmost symbol, not on this one, because InternalBind rebinds
            // the whole child tree beneath it.
            get
            {
                try
                {
                    if (!IsBind)
                    {
                        // Walks up through every parent that is a symbol, so a symbol nested three
                        // deep binds from its outermost ancestor.
                        var group = GetTopSymbol(this) as RadSymbol;

                        if (Document != null)
                        {
                            var doc = Document as AbsDocument;
                            if (doc != null)
                            {
                                DrawingObjectBase newMap = doc.FindGraphicOnDocument(group) as DrawingObjectBase;
                                // The top symbol is bound only when it is a RadSymbol and the
                                // document found a matching graphic; otherwise the base getter
                                // returns whatever is already stored.
                                if (group != null && newMap != null)
                                    group.InternalBind(newMap);
                            }
                        }
                    }

                    return base.VisualGraphic;
                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown, so callers still see the failure.
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        public override IApplicationTypes ApplicationType => IApplicationTypes.Schematic;

        /// <summary>
        ///     Symbol index to identify parts that have same GID in a symbol
        ///     This index is just for internal use
        /// </summary>
        private int SymbolIndex { get; set; }

        /// <summary>
        ///     Symbol search index to get Drawing Orifinal Symbol when there's
        ///     simbols with a same GID inside
        /// </summary>
        private int SearchIndex { get; set; }

        #endregion

        #region Share Internals

        /// <summary>
        ///     Creates a RadSymbol Instance
        /// </summary>
        public RadSymbol()
        {
            // Every instance gets the symbol persistent from the application factory when it is
            // constructed, before it is placed or bound.
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.Symbol);
        }

        /// <summary>
        ///     Returns the Top Symbol Group
        /// </summary>
        /// <param name="graphic">The current graphic to test</param>
        /// <returns></returns>
        private IGraphic GetTopSymbol(IGraphic graphic)
        {
            var graphic2D = graphic as IGraphic2D;
            while (graphic2D != null && graphic2D.Parent is ISymbol) graphic2D = graphic2D.Parent as IGraphic2D;

            return graphic2D;
        }

        /// <summary>
        ///     Places the symbol definition file on the active sheet and binds the placed symbol
        /// </summary>
        internal override bool Place(string symbolDefinitionFileName,
                                     double xCoord,
                                     double yCoord)
        {
            // Returns null when there is no active graphic document, no visual graphic, or when
            // the sheet's Add call throws. In that case this method returns false and does not
            // bind.
            Symbol2d symbol2D = PlaceSymbol(symbolDefinitionFileName, xCoord, yCoord);
            if (symbol2D != null)
            {
                // The symbol is bound before base.Place runs, so the base placement can already
                // reach the placed graphic through VisualGraphic.
                InternalBind(symbol2D);

                base.Place(symbolDefinitionFileName, xCoord, yCoord);
            }
            else
            {
                return false;
            }

            return true;
        }

        protected override void PlaceInternal(ISymbolDefinition symbolDefinition)
        {
            // The duplicate is what PlaceSymbolGraphics dismantles:
            // ExtractChildSymbolsAndSmartTexts converts, ungroups and partly deletes it. The bound
            // original stays intact.
            Symbol2d rootSymbol2D = VisualGraphic.Duplicate(0, 0) as Symbol2d;

            // SymbolIndex is not reset here. On the first call it goes from 0 to 1, which is the
            // number FindOriginalSymbolByIndex gives the root symbol.
            SymbolIndex++;
            PlaceSymbolGraphics(symbolDefinition as RadSymbolDefinition, rootSymbol2D);
        }

        [SuppressMessage("Microsoft.Maintainability",
                         "CA1502:AvoidExcessiveComplexity")]
        internal static bool IsInternalOfSymbol(RADObject visualGraphic)
        {
            // A graphic counts as internal in either of two cases. The first is that its GID
            // appears more than once among the document's nested graphics.
            string graphicGid = GraphicServices.GetName(visualGraphic);
            var radDocument = RadServices.GetRadApplication().ActiveDocument as GraphicDocument;
            if (radDocument != null)
            {
                int count = radDocument.GetNestedGraphicsCountByGid(graphicGid);
                if (count > 1)
                {
                    return true;
                }
            }

            // The second case applies only to graphics that are not smart texts or labels (nor a
            // sheet, whose walk up would pass the document). It
            // holds when their root symbol is a Symbol whose name differs from the graphic's own
            // GID.
            Graphic2DType graphicType = GraphicFactory.GetGraphic2DType(visualGraphic);
            if (graphicType != Graphic2DType.SmartText &&
                graphicType != Graphic2DType.Label && graphicType != Graphic2DType.Page)
            {
                dynamic rootSymbol = GraphicServices.GetRootSymbol(visualGraphic);
                if (rootSymbol != null &&
                    GraphicFactory.GetGraphic2DType(rootSymbol) == Graphic2DType.Symbol &&
                    GraphicServices.GetName(rootSymbol) != graphicGid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Find Symbol Children on the Symbol passed by param
        /// </summary>
        /// <param name="symbol2d"></param>
        /// <returns></returns>
        internal static IList<RADObject> GetChildrenTransient(Symbol2d symbol2d)
        {
            // A null symbol is rejected with InvalidOperationException rather than
            // ArgumentNullException.
            if (symbol2d == null)
            {
                throw new InvalidOperationException();
            }

            DrawingObjects drawingObjs = null;
            drawingObjs = symbol2d.DrawingObjects;

            // The array is sized to the drawing object count, with a minimum of one, and is passed
            // by reference with a zero count. The result is whatever the call leaves in it, cast
            // to IList<RADObject>.
            int childCount = drawingObjs.Count > 0 ? drawingObjs.Count : 1;
            object childs = new GeometryServices[childCount];
            int childCnt = 0;
            symbol2d.GetGeometryServiceObjects(out childCnt, out childs);

            return childs as IList<RADObject>;
        }

        internal static List<DrawingObjectBase> ExtractChildSymbolsAndSmartTexts(Symbol2d symbol2D)
        {
            List<DrawingObjectBase> childSymbols = new List<DrawingObjectBase>();
            List<DrawingObjectBase> idTextsAndOthers = new List<DrawingObjectBase>();

            // Convert turns the symbol into a group, and the group is hidden while its members are
            // sorted.
            var childs = symbol2D.Convert();
            childs.Visible = false;
            int childCount = childs.Count;
            // Children are visited from first to last, so the returned list is in group order.
            // Example: members [Line, Symbol A, smart TextBox] return [Symbol A, TextBox],
            // and the Line is deleted.
            for (int i = 0; i < childCount; i++)
            {
                var child = childs[i];
                Graphic2DType childGraphicType = GraphicFactory.GetGraphic2DType(child);
                switch (childGraphicType)
                {
                    case Graphic2DType.Connector:
                        // Connectors are neither returned nor deleted, so they stay on the sheet
                        // after the ungroup.
                        continue;
                    case Graphic2DType.PlainText:
                        var childSmartText = child as TextBox;
                        // Only text boxes carrying the _SmartText attribute set are kept. They are
                        // hidden and returned alongside the child symbols; other plain texts are
                        // deleted.
                        if (childSmartText != null && childSmartText.IsAttributeSetPresent("_SmartText"))
                        {
                            childSmartText.Visible = false;
                            childSymbols.Add(childSmartText);
                        }
                        else
                        {
                            idTextsAndOthers.Add(child);
                        }

                        break;
                    case Graphic2DType.Symbol:
                        var childSymbol = child as Symbol2d;
                        if (childSymbol == null)
                        {
                            continue;
                        }

                        childSymbol.Visible = false;
                        childSymbols.Add(childSymbol);
                        break;
                    default:
                        idTextsAndOthers.Add(child);
                        break;
                }
            }

            // Ungrouping has to come before the deletes so each remaining item is removed on its
            // own rather than as a group member.
            childs.Ungroup();
            foreach (var item in idTextsAndOthers)
            {
                item.Delete();
            }

            return childSymbols;
        }

        internal static bool HasSmartText(Symbol2d symbol2D)
        {
            DrawingObjects drawingObjs = symbol2D.DrawingObjects;
            // A symbol with no drawing objects collection reports no smart text instead of
            // throwing.
            if (drawingObjs == null)
            {
                return false;
            }

            return drawingObjs.OfType<TextBox>().Any(textbox =>
                                                         textbox.IsAttributeSetPresent("_SmartText"));
        }

        internal static bool HasDrawingObjects(Symbol2d symbol2d)
        {
            DrawingObjects drawingObjs = symbol2d.DrawingObjects;
            return drawingObjs != null &&
                   drawingObjs.Count > 0;
        }

        /// <summary>
        ///     Static Method that places the symbol definition file on the active sheet of the active document
        /// </summary>
        /// <param name="symbolDefinitionFileName"></param>
        /// <param name="xCoord"></param>
        /// <param name="yCoord"></param>
        /// <returns></returns>
        internal static Symbol2d PlaceSymbol(string symbolDefinitionFileName, double xCoord, double yCoord)
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            var activeDocument = application.ActiveDocument as GraphicDocument;
            // Template documents pass fOverrideActiveLevel as true; other documents place on the
            // active level.
            bool isTemplate = activeDocument is ITemplate;
            if (activeDocument != null)
            {
                try
                {
                    object visualGraphic = activeDocument.VisualGraphic;
                    if (visualGraphic != null)
                    {
                        dynamic graphic = visualGraphic;
                        Symbols2d symbols2d = graphic.ActiveSheet.Symbols;

                        // The symbol is added as a dragged symbol at the given sheet coordinates,
                        // and the new Symbol2d is returned directly.
                        return symbols2d.Add(OLEInsertionTypeConstant.igOLELinked,
                                             symbolDefinitionFileName,
                                             xCoord,
                                             yCoord,
                                             isTemplate);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    return null;
                }
            }

            return null;
        }

        public static Graphic2D AddInternalSymbolChild(Symbol2d internalSymbolVisualGraphic,
                                                       Graphic parentSymbol)
        {
            if (parentSymbol == null)
            {
                // Only the parent is required. A null graphic still creates and attaches an
                // unbound child symbol.
                throw new ArgumentNullException(nameof(parentSymbol));
            }

            var radDocument = RadServices.GetRadApplication().ActiveDocument as RadDocument;
            if (radDocument == null)
            {
                return null;
            }

            // The child is created through the active RadDocument. The method returns null when
            // there is no such document or when NewChild does not yield a RadSymbol.
            var internalSymbol = radDocument.NewChild(Graphic2DType.Symbol) as RadSymbol;
            if (internalSymbol == null)
            {
                return null;
            }

            // The new symbol is created and attached to its parent before it is bound.
            // InternalBind then sees it already in the tree, with its Parent set.
            internalSymbol.Create();
            parentSymbol.AddChild(internalSymbol);

            if (internalSymbolVisualGraphic != null)
            {
                internalSymbol.InternalBind(internalSymbolVisualGraphic);
            }

            return internalSymbol;
        }

        /// <summary>
        ///     Based on the SymbolDefinition find all parts and childs and place it
        /// </summary>
        /// <param name="rootSymbolDefinition"></param>
        /// <param name="clonedSymbol2D"></param>
        /// <param name="parentSymbol"></param>
        private void PlaceSymbolGraphics(RadSymbolDefinition rootSymbolDefinition,
                                         Symbol2d clonedSymbol2D,
                                         Graphic parentSymbol = null)
        {
            // The clone's SourceDoc serves as the GID used to look up the matching definition
            // inside the root definition.
            string gid = clonedSymbol2D.SourceDoc;
            var symbolDefinition = rootSymbolDefinition.FindSymbolDefinition(rootSymbolDefinition, gid);
            if (symbolDefinition == null)
            {
                // An unknown definition deletes this symbol together with its graphic and then
                // throws SymbolNotValidException. The placement is undone, not left half built.
                Delete(true);
                throw new SymbolNotValidException();
            }

            // SearchIndex restarts at 1 for every search because FindOriginalSymbolByIndex
            // advances it as a counter while it walks the tree.
            SearchIndex = 1;
            dynamic originalSymbol = FindOriginalSymbolByIndex(VisualGraphic, SymbolIndex);
            // At the root level the current graphic is this symbol. At nested levels it is a new
            // child of parentSymbol, bound to the original nested symbol found by index.
            Graphic2D currentGraphic = this;
            if (parentSymbol != null)
            {
                currentGraphic = AddInternalSymbolChild(originalSymbol, parentSymbol);
            }

            if (currentGraphic != null)
            {
                currentGraphic.SetSymbolDefinition(symbolDefinition);

                // The returned list mixes smart texts and child symbols, so it is split by graphic
                // type. Smart texts go to a label and symbols are recursed into.
                var symbolChilden = ExtractChildSymbolsAndSmartTexts(clonedSymbol2D);
                var smartTexts = new List<TextBox>();
                var childrenSymbols = new List<Symbol2d>();
                foreach (var item in symbolChilden)
                {
                    var childGraphicType = GraphicFactory.GetGraphic2DType(item);
                    if (childGraphicType == Graphic2DType.PlainText)
                    {
                        var smartText = item as TextBox;
                        smartTexts.Add(smartText);
                    }
                    else if (childGraphicType == Graphic2DType.Symbol)
                    {
                        var symbol = item as Symbol2d;
                        childrenSymbols.Add(symbol);
                    }
                }

                if (smartTexts.Count > 0)
                {
                    // One label collects all smart texts of this level. It is positioned at the
                    // origin of the matching original symbol, not the clone.
                    var currLabel = NewChild(Graphic2DType.Label) as RadLabel;
                    if (currLabel != null)
                    {
                        double labelX, labelY;
                        GetOrigin(originalSymbol, out labelX, out labelY);

                        currLabel.Create();
                        currLabel.PlaceLabel(currentGraphic, labelX, labelY, smartTexts);
                        currLabel.SetDefaultProperties();
                    }
                }

                // SymbolIndex is advanced before each recursion, so every nested symbol searches
                // the original tree with a fresh number. Example: a root with two children uses 1,
                // then 2, then 3.
                foreach (var item in childrenSymbols)
                {
                    SymbolIndex++;
                    PlaceSymbolGraphics(rootSymbolDefinition, item, currentGraphic);
                }
            }
        }

        /// <summary>
        ///     Given a Symbol2d and the SymbolIndex
        ///     Find Original Symbol inside and returns it's VisualGraphic
        /// </summary>
        /// <param name="symbol2D">The current RADSYMBOL Mapped</param>
        /// <param name="symbolIdx">The Symbol Index to find</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability",
                         "CA1502:AvoidExcessiveComplexity")]
        private Symbol2d FindOriginalSymbolByIndex(Symbol2d symbol2D, int symbolIdx)
        {
            // Numbering is depth-first in document order, and the root symbol is number 1.
            // Example: for a root holding symbols A(B) and C, the numbers are root 1, A 2, B 3, C
            // 4.
            if (symbolIdx == SearchIndex)
            {
                return symbol2D;
            }

            DrawingObjects drawingObjs = null;
            drawingObjs = symbol2D.DrawingObjects;
            foreach (DrawingObjectBase drawingobj in drawingObjs)
            {
                // Only symbol members are counted; shapes, texts and other members are skipped
                // without advancing SearchIndex.
                if (GraphicFactory.GetGraphic2DType(drawingobj) != Graphic2DType.Symbol)
                {
                    continue;
                }

                var childSymbol2D = drawingobj as Symbol2d;
                if (SearchIndex == symbolIdx)
                {
                    return childSymbol2D;
                }

                // The counter moves to this child's number before descending. The recursive call's
                // first check then returns the child itself when its number matches.
                SearchIndex++;
                var aux = FindOriginalSymbolByIndex(childSymbol2D, symbolIdx);
                if (aux != null)
                {
                    return aux;
                }
            }

            // Null means the index lies beyond the number of symbols in this subtree. The caller
            // then goes on with the next sibling.
            return null;
        }

        #endregion

        #region IGraphic

        public override void Delete()
        {
            // The parameterless Delete always removes the drawn graphic as well.
            Delete(true);
        }

        internal override void Delete(bool deleteVisualGraphic)
        {
            // The base deletion runs first. The drawn graphic is deleted only when requested and
            // while the document is open.
            base.Delete();

            if (deleteVisualGraphic &&
                Document.IsOpen)
            {
                try
                {
                    dynamic visualGraphic = VisualGraphic;
                    visualGraphic.Delete();
                }
                catch (Exception ex)
                {
                    // Any failure while deleting the graphic is logged and rethrown.
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        public override void Bind(dynamic visualGraphic)
        {
            try
            {
                // Anything that is not a symbol graphic is rejected with
                // InvalidBindingTypeException before the base binding runs.
                if (GraphicFactory.GetGraphic2DType(visualGraphic) != Graphic2DType.Symbol)
                {
                    throw new InvalidBindingTypeException();
                }

                base.Bind(visualGraphic as Symbol2d);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal override void InternalBind(dynamic visualGraphic)
        {
            try
            {
                // A null graphic is logged as information and ignored. The symbol's existing
                // binding and GID stay unchanged.
                if (visualGraphic == null)
                {
                    Logger.Log(MessageType.INFO, "visualGraphic is null", 1);
                    return;
                }

                // GID comes from the graphic's name, and IsBind is set before NestedGid is built
                // and before any child is rebound.
                VisualGraphic = visualGraphic;
                GID = GraphicServices.GetName(visualGraphic);
                IsBind = true;
                NestedGid = BuildNestedGid();

                // Children marked for deletion are skipped. Children without a GID are also left
                // unbound in both branches.
                foreach (var item in Childs.Cast<Graphic2D>()
                                           .Where(g => !g.MarkToDelete))
                {
                    if (item is ISymbol)
                    {
                        if (!string.IsNullOrEmpty(item.GID))
                        {
                            // A child symbol is looked up by its GID inside its parent's drawn
                            // graphic, because GIDs may repeat across different nested symbols.
                            var graphic = item.Parent as Graphic2D;
                            if (graphic != null)
                            {
                                DrawingObjectBase parentSymbolGraphics = graphic.VisualGraphic;
                                GraphicDocument radDocument = RadServices.GetRadActiveDocument()
                                                                         as GraphicDocument;
                                DrawingObjectBase currentVisualGraphic = GraphicServices.GetObjectByGid(radDocument,
                                                                                                        item.GID,
                                                                                                        parentSymbolGraphics);
                                if (currentVisualGraphic != null)
                                {
                                    // A child symbol is rebound only when a graphic with its GID
                                    // is found. The recursive InternalBind then rebinds that
                                    // child's own children.
                                    item.InternalBind(currentVisualGraphic);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(item.GID))
                        {
                            // Non-symbol children are rebound to their own current VisualGraphic,
                            // which refreshes their GID and bind state from it.
                            dynamic map = item.VisualGraphic;
                            item.InternalBind(map);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal object GetClosestGeometry(double x, double y)
        {
            // Geometries come from the bound graphic. The closest one to (x, y) is picked among
            // them.
            IList<object> geometrics = GetGeometries();

            object closestGeometry = GraphicServices.GetClosestEntity(geometrics, x, y);
            return closestGeometry;
        }

        internal IList<object> GetGeometries()
        {
            // The bound graphic is treated as a Symbol2d. A graphic of another type is passed on
            // as null.
            return GraphicServices.ExtractInternalGeometries(VisualGraphic as Symbol2d);
        }

        #endregion

        #region Internal Helper

        /// <summary>
        ///     Returns the Children of Current RADobject
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns>List of RADObjects</returns>
        internal static IList<DrawingObjectBase> GetChildren(Symbol2d symbol)
        {
            var children = new List<DrawingObjectBase>();

            DrawingObjects symbolChildren = null;
            try
            {
                // A failure while enumerating is logged, not thrown. Objects copied before the
                // failure are still returned.
                symbolChildren = symbol.DrawingObjects;
                foreach (DrawingObjectBase obj in symbolChildren)
                {
                    children.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
            }

            return children;
        }

        internal static IGroup ConvertToGroup(Symbol2d symbol)
        {
            // The symbol is converted to a group before the document check, so the conversion
            // happens even when the method returns null.
            Group symbolToUngroup = symbol.Convert();
            var activeDocument = RadServices.GetRadApplication().ActiveDocument as GraphicDocument;
            if (activeDocument == null)
            {
                return null;
            }

            // The group wrapper is obtained from the active document for the converted graphic,
            // and null is returned if it is not an IGroup.
            var group = activeDocument.GetChildOnDemand(symbolToUngroup) as IGroup;
            return group;
        }

        internal static void GetOrigin(Symbol2d symbol,
                                       out double xOrigin,
                                       out double yOrigin)
        {
            // The symbol's origin is returned through the two out parameters. PlaceSymbolGraphics
            // uses it to position labels.
            symbol.GetOrigin(out xOrigin, out yOrigin);
        }
        #endregion
    }
}
