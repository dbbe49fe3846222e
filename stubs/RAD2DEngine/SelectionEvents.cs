/*
 * Stand-in for the native 2D drawing engine: the objects that a selection hands to the
 * application's event sinks (BeforeDrawingObjectsSelected), counted from 1, by which the
 * graphics core learns what is selected, and those that leave the selection
 * (BeforeDrawingObjectsDeselected), by which it learns what is no longer selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineSelectSet
    {
        /// <summary>Tells the application's event sinks that the objects are being selected.</summary>
        internal void RaiseSelected(params object[] objects)
        {
            App.Events.Raise(sink => sink.BeforeDrawingObjectsSelected(new EngineObjectCollection(Doc, objects)));
        }

        /// <summary>Tells the application's event sinks, before they leave the selection, that the selected ones of the objects are being deselected, one at a time as they were selected.</summary>
        internal void RaiseDeselected(IEnumerable<object> objects)
        {
            foreach (object element in objects.Where(m_oItems.Contains).ToList())
            {
                App.Events.Raise(sink => sink.BeforeDrawingObjectsDeselected(new EngineObjectCollection(Doc, new[] { element })));
            }
        }
    }

    public class EngineObjectCollection : EngineObject, ObjectCollection
    {
        private readonly List<object> m_oItems;

        internal EngineObjectCollection(EngineDocument document, IEnumerable<object> items)
        {
            App = document.App;
            Doc = document;
            m_oItems = new List<object>(items);
        }

        public int Count { get { return m_oItems.Count; } set { throw Unused(); } }
        public object Application { get { return App; } set { throw Unused(); } }
        public Document Document { get { return Doc; } set { throw Unused(); } }
        public object this[int index] { get { return m_oItems[index - 1]; } }
        public object get__Item(int index) { return this[index]; }
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
        public void _Initialize(object lpEnumObjs) { throw Unused(); }
    }
}
