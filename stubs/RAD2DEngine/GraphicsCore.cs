/*
 * Stand-in for the native 2D drawing engine: the application members that the schematic graphics
 * core (011) reads when it binds to the engine and runs its actions: the main window's handle (a
 * plain number, as the engine has no window here), the smart-sketch hints that placement switches
 * off and back on, the active sheet window (the active document's, SheetWindow.cs) and Quit, which
 * asks the event sinks before the engine closes its documents.
 */
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        private int m_iHWnd = 1;

        /// <summary>The main window's handle: a fixed number, as the stand-in has no window.</summary>
        public int HWnd { get { return m_iHWnd; } set { m_iHWnd = value; } }

        /// <summary>The active document's sheet window; none without a document.</summary>
        public object ActiveWindow { get { return m_oDocuments.Active == null ? null : m_oDocuments.Active.Window; } }

        // The smart-sketch hints: which relations the engine would show while placing.
        public bool ConstraintShowCenterPoint { get; set; }
        public bool ConstraintShowEndPoint { get; set; }
        public bool ConstraintShowHorzVertical { get; set; }
        public bool ConstraintShowIntersection { get; set; }
        public bool ConstraintShowMidPoint { get; set; }
        public bool ConstraintShowParallel { get; set; }
        public bool ConstraintShowPerpendicular { get; set; }
        public bool ConstraintShowPointOnElement { get; set; }
        public bool ConstraintShowTangent { get; set; }

        /// <summary>
        /// Asks the application's event sinks first (one may cancel), then closes every document
        /// without saving it.
        /// </summary>
        public void Quit()
        {
            bool cancel = false;
            Events.Raise(sink => sink.BeforeApplicationExit(out cancel));
            if (cancel)
            {
                return;
            }
            foreach (EngineDocument document in ((EngineDocuments)Documents).Items.ToList())
            {
                document.Close(false);
            }
        }
    }
}
