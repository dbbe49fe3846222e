/*
 * Operations on the current selection. These are counts and typed subsets, membership tests by
 * GID, adding and removing, and clipboard, delete and group actions.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISelectSet
    {
        int GraphicsCount { get; }
        int AssociatedGraphicsCount { get; }
        /// <summary>
        /// Int32 and int are the same type, so the mixed spellings in this interface do not affect
        /// callers.
        /// </summary>
        Int32 AssociableGraphicsCount { get; }
        int AssociatedInternalGraphicsCount { get; }
        bool IsSelected(string GID);
        /// <summary>
        /// Takes the visual graphic as object plus an item name, whereas Add takes an IGraphic2D.
        /// </summary>
        void RemoveFromSelectSet(object objVisualGraphic, string itemName);
        void Add(IGraphic2D graphic2D);
        void Clear();
        IGraphics Graphics();
        IGraphics AssociatedGraphics();
        IGraphics AssociatedInternalGraphics();
        IApplicationItems ApplicationItems();
        void Delete();
        Int32 GraphicsCountByType(Graphic2DType type);
        Int32 AssociatedGraphicsCountByType(Graphic2DType type);
        void Copy();
        void Cut();
        /// <summary>
        /// Returns the new IGroup, whereas UnGroup returns nothing.
        /// </summary>
        IGroup CreateGroup();
        void UnGroup();
    }
}
