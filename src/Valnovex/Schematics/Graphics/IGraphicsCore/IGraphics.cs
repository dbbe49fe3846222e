/*
 * An enumerable IGraphic collection keyed by string and readable by int index. It can filter by
 * Graphic2DType or by association into new IGraphics, and it declares dissociation, refresh and
 * dirty-state updates for its members.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphics : IEnumerable<IGraphic>
    {
        int Count { get; }
        void Delete(string ID);
        bool Replace(IGraphic graphic, IGraphic replaceWithGraphic);
        /// <summary>
        /// The filters return IGraphics rather than an IEnumerable.
        /// </summary>
        IGraphics GraphicsByType(Graphic2DType type);
        IGraphics AssociatedGraphics();
        IGraphics AssociableGraphics();
        void Add(string ID, IGraphic graphic);
        IGraphic GetItem(string ID);
        IGraphic GetItem(int index);
        bool Exists(string ID);
        /// <summary>
        /// Takes a non-generic IEnumerable, so the compiler does not check the element type.
        /// </summary>
        void AddRange(System.Collections.IEnumerable graphics);
        void Dissociate();
        void DissociateAll();
        void Refresh();
        void Refresh(bool fullRefresh);
        void UpdateDirtyState();
    }
}
