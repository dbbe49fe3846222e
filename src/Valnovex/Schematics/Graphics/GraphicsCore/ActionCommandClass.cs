/*
 * Connects the host's macro command and mouse controls to static events that subscribers in the
 * add-in listen to. StartCommand asks the host to run this class as a managed macro; the host then
 * constructs an instance, whose constructor creates the hidden ActionCommandForm and stores itself
 * in a static field. TerminateCommand reaches the command control through that field. The form's
 * control handlers call the static Trigger methods, and each one raises its event only when a
 * subscriber is attached.
 */
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Valnovex.RAD2D;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionCommandClass
    {


        public delegate void ActionInitializeDelegate(IgMouse Mouse);
        public static event ActionInitializeDelegate ActionInitialize;
        public delegate void ActionTerminateDelegate();

        public static event ActionTerminateDelegate ActionTerminate;
        public delegate void MouseDragDelegate(object sender, MouseDragEventArgs e);
        public static event MouseDragDelegate MouseDragEvent;
        public delegate void MouseClickDelegate(object sender, MouseClickEventArgs e);
        public static event MouseClickDelegate MouseClickEvent;
        public delegate void MouseMoveDelegate(object sender, MouseMoveEventArgs e);
        public static event MouseMoveDelegate MouseMoveEvent;
        public delegate void KeyUpEventDelegate(object sender, KeyUpEventArgs e);
        public static event KeyUpEventDelegate KeyUpEvent;
        private ActionCommandForm m_GraphicsCommandForm;

        /// <summary>
        /// Holds the last instance constructed; each new construction replaces it, so
        /// TerminateCommand affects only the latest form.
        /// </summary>
        private static ActionCommandClass singleCommand=null;
        /// <summary>
        /// Passes the command object supplied by the host to the form's command control through its
        /// Command property.
        /// </summary>
        public void Command_Initialize(object BasicCmd)
        {
            if (m_GraphicsCommandForm != null)
                m_GraphicsCommandForm.igCommand.Command = BasicCmd;
        }


        #region Constructor
        public ActionCommandClass()
        {
            m_GraphicsCommandForm = new ActionCommandForm();
            ActionCommandClass.singleCommand = this;
        }
        #endregion Constructor

        #region Static Methods

        public static void StartCommand(Application radApp)
        {
            // A null application returns early and leaves IsCommandStarted as it was.
            if (radApp==null)
                return;

            // The host creates the class from these assembly and type names, so they must match
            // where this class is deployed.
            radApp.RunManagedMacro("Spel.dll", "Valnovex.Schematics.Graphics.GraphicsCore.ActionCommandClass", null);
            // Set as soon as the call returns; nothing returned by the host is checked.
            IsCommandStarted = true;
        }

        public static void TerminateCommand()
        {
            if (singleCommand != null)
                singleCommand.m_GraphicsCommandForm.igCommand.Done = true;
            IsCommandStarted = false;
        }

        public static bool IsCommandStarted { get; private set; }
        #endregion Static Methods


        #region Trigger Event

        public static void TriggerKeyUpEvent(object sender, KeyUpEventArgs e)
        {
            // Every Trigger method checks for subscribers first, because invoking an event with
            // none attached throws a NullReferenceException.
            if (KeyUpEvent != null)
                KeyUpEvent(sender, e);

        }


        public static void TriggerMouseMoveEvent(object sender, MouseMoveEventArgs e)
        {
            if (MouseMoveEvent != null)
                MouseMoveEvent(sender, e);
        }
        public static void TriggerMouseDragEvent(object sender, MouseDragEventArgs e)
        {
            if (MouseDragEvent != null)
                MouseDragEvent(sender, e);
        }
        public static void TriggerMouseClickEvent(object sender, MouseClickEventArgs e)
        {
            if (MouseClickEvent != null)
                MouseClickEvent(sender, e);
        }
        public static void TriggerActionTerminate()
        {
            if (ActionTerminate != null)
                ActionTerminate();
        }



        public static void TriggerActionInitialize(IgMouse mouse)
        {
            if (ActionInitialize != null)
                ActionInitialize(mouse);
        }
        #endregion Trigger Event
    }
}
