/*
 * Contract for the host application: its configuration, clipboard, command and action managers,
 * active document, window handle, event listeners and the child graphics collection that is added
 * to, read and emptied by string id.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplication
    {
        IApplicationConfiguration ApplicationConfiguration { get; }
        IList<IGraphic> Clipboard { get; }
        TaskFactory SaveTaskFactory { get; }
        /// <summary>
        /// Typed dynamic, so any member used on it is resolved at run time and fails only then;
        /// Bind takes the object as plain object.
        /// </summary>
        dynamic VisualGraphic { get; }
        ICommandManager CommandManager { get; }
        string Name { get; set; }
        bool IsVisible { get; }
        IApplicationTypes Type { get; }
        IGraphicDocument ActiveDocument { get; }
        IActionManager ActionManager { get; }
        IPrintParams PrintParams { get; }
        ISaveAsParams SaveAsParams { get; }
        System.IntPtr HWnd { get; }
        IEventsListners<IApplicationEvents> ApplicationEventsListners { get; }
        void Terminate();
        IPersistentFactory PersistentFactory { get; set; }
        IGraphics Childs { get; }
        bool CancelExiting { get; set; }
        bool IsComposite(string Name);
        bool IsDocumentOpen(string spid);
        void Show();
        void Hide();
        void AddCompositeEventListener(IApplicationEvents applicationEvents);
        void RemoveEventListner<T>(T Events);
        void AddChild(IGraphic Child);
        IGraphic GetChild(string SPID);
        void RemoveChild(string ID);
        void Initialize();
        /// <summary>
        /// Active, Composite and RAD2DDocument all equal Drawing, so passing any of them makes the
        /// same request.
        /// </summary>
        IGraphic NewChild(GraphicDocumentType documentType);
        /// <summary>
        /// isOpenDocument is handed back as an out value alongside the returned document.
        /// </summary>
        IGraphicDocument GetDocumentById(string id, out bool isOpenDocument);
        void Bind(object VisualGraphic);
        void UpdateStatusBar(string text);
    }
}
