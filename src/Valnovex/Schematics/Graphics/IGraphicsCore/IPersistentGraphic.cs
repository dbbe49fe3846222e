/*
 * Persists graphics. Single-graphic calls and their collection forms, such as Save and SaveAll,
 * are bracketed by BeginTransaction and one of two EndTransaction overloads.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IPersistentGraphic
    {
        void Create(IGraphic Graphic);
        void Delete(IGraphic Graphic);
        void DeleteAll(IGraphics Graphics);
        IGraphic Duplicate(IGraphic Graphic);
        void Retrieve(IGraphic Graphic);
        void RetrieveAll(IGraphics Childs);
        void RetrieveDirtyState(IGraphic Graphic, IGraphics Childs);
        void Save(IGraphic Graphic);
        void SaveAll(IGraphics Graphics);
        void BeginTransaction();
        void EndTransaction();
        /// <summary>
        /// This overload takes an Exception, which is how a caller hands a failure to the
        /// transaction's end.
        /// </summary>
        void EndTransaction(Exception ex);
    }
}
