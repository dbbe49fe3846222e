/*
 * Defines the base contract for every graphic. It covers identity strings, dirty and modified
 * tracking, lock, read-only and delete flags, children and relations, and an associated
 * application item. Persistence goes through the settable GraphicPersistent, and lifecycle calls
 * run from Create, Get and Save to Delete. The late-bound VisualGraphic and Bind connect a graphic
 * to its visual counterpart.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphic
    {
        IApplicationTypes ApplicationType { get; }
        GraphicTypes GraphicType { get; }
        bool UpdateDirtyState();
        IGraphic NewChild(Graphic2DType Graphic2DType);
        /// <summary>
        /// Settable int that sits alongside the IsDirty method and the bool-returning
        /// UpdateDirtyState.
        /// </summary>
        int DirtyCount { get; set; }
        bool IsModified { get; set; }
        string SPID { get; set; }
        bool IsVisible { get; }
        string ID { get; set; }
        string GID { get; set; }
        string ApplicationItemType { get; set; }
        bool IsReadOnly { get; set; }
        bool IsLocked { get; }
        bool IsDuplicated { get; }
        bool IsAssociated { get; }
        bool MarkToDelete { get; set; }
        /// <summary>
        /// Typed dynamic, so member access on it is resolved at run time and fails only when the
        /// call is made.
        /// </summary>
        dynamic VisualGraphic { get; }
        IGraphics Childs { get; }
        IGraphics Relations { get; }
        IApplicationItem ApplicationItem { get; }
        /// <summary>
        /// Settable, so the IPersistentGraphic that handles Create, Save and Delete can be replaced
        /// on an existing graphic.
        /// </summary>
        IPersistentGraphic GraphicPersistent { get; set; }
        IApplication Application { get; }
        bool IsDirty();
        void Lock();
        void Get();
        void Create();
        void Delete();
        void Save();
        IGraphic Duplicate();
        IGraphic Clone();
        /// <summary>
        /// Association takes either an IApplicationItem or an applicationSpid plus an item-type
        /// string; Dissociate takes no arguments.
        /// </summary>
        void Associate(IApplicationItem appItem);
        void Associate(string applicationSpid, string applicationItemType);
        void Dissociate();
        void Bind(dynamic visualGraphic);
        void Release();
        void Refresh(bool fullRefresh);
        void Refresh();
        void AddChild(IGraphic child);
        /// <summary>
        /// ReplaceChilds returns bool, whereas AddChild and RemoveChild return nothing.
        /// </summary>
        bool ReplaceChilds(IGraphic graphic, IGraphic replaceWithGraphic);
        void RemoveChild(string ID);
    }
}
