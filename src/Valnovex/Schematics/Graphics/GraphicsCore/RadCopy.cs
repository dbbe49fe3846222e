/*
 * Copies or cuts the drawing's current selection through the underlying select set, switching
 * highlight differentiation off beforehand when it is on. Before export, static helpers write
 * "copy" attributes onto a graphic's visual element. A plain graphic gets its clone id. A root
 * symbol gets its own id plus one entry per nested symbol, keyed by its index path. Nested symbols
 * never write attributes themselves; only the outermost symbol gathers them, by recursion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    //U24 -RAD to SPPID copy mechanism
    // add "copy" attribute to root element
    internal class RadCopy
    {
        #region fields
        /// <summary>
        /// Source of the differentiation flag and of the visual graphic that the select set is read
        /// from.
        /// </summary>
        private RadDocument _document;
        #endregion

        #region constructors
        public RadCopy(RadDocument document)
        {
            if (document == null) { throw new ArgumentNullException("document"); }
            _document = document;
        }
        #endregion

        #region public 
        public void CopySelected()
        {
            if (_document.IsDifferentiateOn)
            {
                // Differentiation is switched off before the select set copies, so the copy runs
                // without it.
                _document.Differentiate_OFF();
            }

            CopySelectedRADEntities();

            if (_document.IsDifferentiateOn)
            {
                _document.Differentiate_ON();
            }
        }
        public void Cut(IEnumerable<IGraphic2D> entitiesToCut)
        {
            if (_document.IsDifferentiateOn)
            {
                _document.Differentiate_OFF();
            }

            // Each item is cast to Graphic, so an element of another type throws
            // InvalidCastException before anything is cut.
            foreach (Graphic entity in entitiesToCut)
            {
                entity.Delete(false);
            }
            // The select set is cut only after every listed entity has had Delete(false) called on
            // it.
            CutSelectedRADEntities();

            if (_document.IsDifferentiateOn)
            {
                _document.Differentiate_ON();
            }
        }
        #endregion

        #region internal

        internal static void AddCopyAttribute(Graphic2D graphic2D)
        {
            // The visual graphic is typed dynamic, so members used on it downstream are resolved
            // at run time.
            dynamic visualGraphicDyn = graphic2D.VisualGraphic;
            AddCopyAttribute(graphic2D, visualGraphicDyn);
        }
        internal static void AddCopyAttribute(Graphic2D graphic2D, dynamic visualGraphic)
        {
            if (graphic2D == null) { throw new ArgumentNullException("graphic2D"); }
            ISymbol iSymbol = graphic2D as ISymbol;
            if (iSymbol != null)
            {
                AddCopyAttribute(iSymbol, visualGraphic);
            }
            else
            {
                // A non-symbol graphic gets a single id entry holding its own clone id.
                GraphicServices.AddAttribute(visualGraphic, "copy", "id", graphic2D.CloneId);
            }
        }
        internal static void AddCopyAttribute(ISymbol rootSymbol, dynamic rootSymbol2d)
        {
            // prevent inner symbols from writing data a second time
            if (rootSymbol == null) { return; }
            // A symbol whose parent is also a symbol returns here, because its outermost ancestor
            // already records it as an indexed entry.
            if (rootSymbol.Parent != null && rootSymbol.Parent is ISymbol) { return; }
            var rootSymbol2d_NET = rootSymbol as Graphic2D;
            if (rootSymbol2d_NET == null) { return; }

            GraphicServices.AddAttribute(rootSymbol2d, "copy", "id", rootSymbol2d_NET.CloneId);
            // Children marked for deletion are skipped, and non-symbol children get no entry.
            IEnumerable<Graphic> childrenUnmarked = rootSymbol2d_NET.Childs.Cast<Graphic>().Where(c => !(c.MarkToDelete));
            foreach (Graphic childU in childrenUnmarked)
            {
                ISymbol childSymbolU = childU as ISymbol;
                if (childSymbolU != null)
                {
                    IList<KeyValuePair<string, string>> copyAttributes = PrepareCopyAttributeList_InternalSymbol(childSymbolU, "symbol");
                    foreach (var attribute in copyAttributes)
                    {
                        GraphicServices.AddAttribute(rootSymbol2d, "copy", attribute.Key, attribute.Value);
                    }
                }
            }
        }

        private static IList<KeyValuePair<string, string>> PrepareCopyAttributeList_InternalSymbol(ISymbol internalSymbol, string attributePrefix)
        {
            List<KeyValuePair<string, string>> copyAttributes = new List<KeyValuePair<string, string>>();
            // If the index helper returns 2 for a top-level nested symbol, the key is "symbol_2".
            // A child of that symbol at index 0 then becomes "symbol_2_0", because the key is
            // passed down as the next prefix.
            string attributeKey = attributePrefix + "_" + GraphicServices.GetIndexOfSymbolInternal(internalSymbol);
            // add self reference
            copyAttributes.Add(new KeyValuePair<string, string>(attributeKey, (internalSymbol as Graphic2D).CloneId));

            IEnumerable<Graphic> childrenUnmarked = internalSymbol.Childs.Cast<Graphic>().Where(c => !(c.MarkToDelete));
            foreach (Graphic childU in childrenUnmarked)
            {
                ISymbol childSymbolU = childU as ISymbol;
                if (childSymbolU != null)
                {
                    // add children symbol references as well
                    copyAttributes.AddRange(PrepareCopyAttributeList_InternalSymbol(childSymbolU, attributeKey));
                }
            }
            // Entries are in pre-order: each symbol comes before its descendants.
            return copyAttributes;
        }

        #endregion

        #region private
        private void CopySelectedRADEntities()
        {
            Valnovex.RAD2D.SelectSet selectSet = GetRADSelectSet();
            if (selectSet != null)
            {
                selectSet.Copy();
            }
        }
        private void CutSelectedRADEntities()
        {
            Valnovex.RAD2D.SelectSet selectSet = GetRADSelectSet();
            if (selectSet != null)
            {
                selectSet.Cut();
            }
        }
        private Valnovex.RAD2D.SelectSet GetRADSelectSet()
        {
            dynamic visualGraphic = _document.VisualGraphic;
            // When the document has no visual graphic, the result is null and the caller skips the
            // copy or cut.
            Valnovex.RAD2D.Document visualDoc = visualGraphic;
            return visualDoc == null ? null : visualDoc.SelectSet;
        }
        #endregion
    }

}
