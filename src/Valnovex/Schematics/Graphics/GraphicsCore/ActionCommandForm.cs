/*
 * Hidden form that hosts the command and mouse controls. Its handlers, wired in
 * InitializeComponent, pass each control event unchanged to the matching static Trigger method of
 * ActionCommandClass.
 */
using System;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MouseCtrl;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public partial class ActionCommandForm : System.Windows.Forms.Form
    {
        public ActionCommandForm()
        {
            InitializeComponent();
        }

        public static object debugObj=new Object();
        #region Command Event

        private void igCommand_Terminate(object sender, EventArgs e)
        {
            ActionCommandClass.TriggerActionTerminate();
        }

        private void igCommand_Initialize(object sender, EventArgs e)
        {
            // Hands subscribers this form's own mouse control, to use while the command runs.
            ActionCommandClass.TriggerActionInitialize(igMouse);
        }

        /// <summary>
        /// Activate is wired to this handler, but it forwards nothing, so no event is raised for
        /// it.
        /// </summary>
        private void igCommand_Activate(object sender, EventArgs e)
        {
        }

        private void igCommand_KeyUpEvent(object sender, KeyUpEventArgs e)
        {
            ActionCommandClass.TriggerKeyUpEvent(sender, e);

        }

        #endregion Command Event

        #region Mouse Event


        /// <summary>
        /// The sender passed on is the mouse control that raised the event, not this form.
        /// </summary>
        private void igMouse_Mousemove(object sender, MouseMoveEventArgs e)
        {
            ActionCommandClass.TriggerMouseMoveEvent(sender, e);

        }

        private void igMouse_MouseDrag(object sender, MouseDragEventArgs e)
        {
            ActionCommandClass.TriggerMouseDragEvent(sender, e);

        }
        private void igMouse_MouseClick(object sender, MouseClickEventArgs e)
        {
            ActionCommandClass.TriggerMouseClickEvent(sender, e);
        }


        #endregion Mouse Event

    }
}
