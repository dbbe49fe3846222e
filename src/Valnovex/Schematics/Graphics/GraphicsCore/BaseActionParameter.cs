/*
 * Defines one input step of an action, with its ID, a finished flag and a back reference to the
 * owning action. Subclasses implement Initialize and Resolve. BaseAction calls these in order when
 * a parameter becomes current, and may override the mouse, keyboard and drag-and-drop hooks to
 * collect input. By default those hooks do nothing and never cancel. Done marks the step finished
 * and restores preserved grid-snap and sketch settings. ActionTerminate ends a repetitive action
 * by clearing the manager's repetitive state, stopping the owning action and restoring the
 * settings.
 */
using System;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base class for the Action Parameter.
    /// </summary>
    [System.CLSCompliant(true)]
    public abstract class BaseActionParameter : IBaseActionParameter
    {
        /// <summary>
        /// ActualAction of the Parameter.
        /// </summary>
        private IBaseAction _actualAction;
        /// <summary>
        /// Gets or sets the ActualAction of the Parameter.
        /// </summary>
        public IBaseAction ActualAction
        {
            get
            {
                return _actualAction;
            }
            set
            {
                _actualAction = value;
            }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the parameter is resolved in a mouse event.
        /// </summary>
        public bool HasMouseClick
        { get; set; }

        /// <summary>
        /// Finished state of the Parameter.
        /// </summary>
        private bool _finished;
        /// <summary>
        /// Gets or sets the Finished state of the Parameter.
        /// </summary>
        public bool Finished
        {
            get
            {
                return _finished;
            }
            set
            {
                _finished = value;
            }
        }

        /// <summary>
        /// _paramId of the Parameter.
        /// </summary>
        private ParameterNames _paramId;
        /// <summary>
        /// Gets or sets the _paramId of the Parameter.
        /// </summary>
        public ParameterNames ParameterID
        {
            get
            {
                return _paramId;
            }
            set
            {
                _paramId = value;
            }
        }

        /// <summary>
        /// Initializes the Parameter.
        /// </summary>
        public abstract void Initialize();
        
        /// <summary>
        /// Resolves the Parameter.
        /// </summary>
        public abstract void Resolve();

        /// <summary>
        /// Creates the instance of BaseActionParameter.
        /// </summary>
        protected BaseActionParameter()
        {
            // A new parameter always starts unfinished, and only Done sets it.
            Finished = false;
        }

        /// <summary>
        /// Used to show the hover action with the properties of the drawing object passed.Here virtual is used because
        /// the Its functionality is dependent on the derived classes because all the derived classes have its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="DrawingObject"></param>
        public virtual void GraphicHover(IGraphic DrawingObject)
        {
        }

        /// <summary>
        /// Used to End the Parameter.
        /// </summary>
        public void Done()
        {
            try
            {
                // Finished is set before the settings are restored, so it stays true even if
                // RestorePreserved throws.
                Finished = true;
                RestoreApplicationSettings();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
            
        }   
        
        /// <summary>
        /// Reset the application settings by calling restore method.
        /// </summary>
        private static void RestoreApplicationSettings()
        {
            // RestorePreserved is called only when grid snap or smart sketch holds a value other
            // than Undefined. When both are Undefined, nothing is restored.
            if ((ApplicationSettingsFactory.ApplicationSettingsInstance.GridSnapEnabled != ApplicationSettingsConstants.Undefined)
                  || (ApplicationSettingsFactory.ApplicationSettingsInstance.SmartSketchEnabled != ApplicationSettingsConstants.Undefined))
            {
                ApplicationSettingsFactory.ApplicationSettingsInstance.RestorePreserved();
            }
        }

        /// <summary>
        /// Used to perform a drag action.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="objCollection">Graphics</param>
        /// <param name="buffer">The buffer</param>
        /// <param name="x">The X coordinate of the point.</param>
        /// <param name="y">The Y coordinate of the point.</param>
        /// <param name="keyState">The Keystate.</param>
        /// <param name="bCancel">Cancel parameter.</param>
        public virtual void DoDragOver(IGraphics objCollection, string[] buffer, double x, double y, int keyState, out bool bCancel)
        {
            // This and the other default drag-and-drop hooks never cancel, so a parameter accepts
            // drag and drop unless a subclass overrides them.
            bCancel = false;
        }

        /// <summary>
        /// Used to perform a drop action.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>        
        /// <param name="objCollection">Graphics</param>
        /// <param name="text">The text</param>
        /// <param name="x">The X coordinate of the point.</param>
        /// <param name="y">The Y coordinate of the point.</param>
        /// <param name="keyState">The Keystate.</param>
        /// <param name="bCancel">Cancel parameter.</param>
        public virtual void DoDrop(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
        }

        /// <summary>
        /// Used to perform a dropfinished action.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="objCollection">Graphics</param>
        /// <param name="text">The text</param>
        /// <param name="x">The X coordinate of the point.</param>
        /// <param name="y">The Y coordinate of the point.</param>
        /// <param name="keyState">The Keystate.</param>
        /// <param name="bCancel">Cancel parameter.</param>
        public virtual void DoDropFinished(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
        }

        /// <summary>
        /// Used to specify an action on dragenter state.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="objCollection">Graphics</param>
        /// <param name="text">The text</param>
        /// <param name="x">The X coordinate of the point.</param>
        /// <param name="y">The Y coordinate of the point.</param>
        /// <param name="keyState">The Keystate.</param>
        /// <param name="bCancel">Cancel parameter.</param>
        public virtual void DoDragEnter(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
        }

        /// <summary>
        /// Used to perform an action on dragleave state. Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="objCollection">Graphics</param>
        /// <param name="text">The text</param>
        /// <param name="x">The X coordinate of the point.</param>
        /// <param name="y">The Y coordinate of the point.</param>
        /// <param name="keyState">The Keystate.</param>
        /// <param name="bCancel">Cancel parameter.</param>
        public virtual void DoDragLeave(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
        }

        /// <summary>
        /// Used to perform functions related to keys.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="keyCode">The KeyCode.</param>
        /// <param name="shift">The key shift.</param>
        public virtual void KeyUp(object sender, Keys keyCode, Keys shift)
        {
            
        }

        /// <summary>
        /// Used to identify the mouse movement pressed.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// virtual keyword is used.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="button">The mouse button.</param>
        /// <param name="graphic">The graphic object.</param>
        /// <param name="keyPointType">The keypoint type.</param>
        /// <param name="shift">The shift key.</param>
        /// <param name="window">The window.</param>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The Y coordinate.</param>
        /// <param name="z">The Z coordinate.</param>
        public virtual void MouseMove(object sender, Keys button, IGraphic graphic,int keyPointType, Keys shift, object window, double x, double y, double z)
        {
        }

        /// <summary>
        /// Used to identify the mouse drag event.
        /// </summary>        
        /// <param name="sender">The sender object.</param>
        /// <param name="button">The mouse button.</param>
        /// <param name="graphic">The graphic object.</param>
        /// <param name="keyPointType">The keypoint type.</param>
        /// <param name="shift">The shift key.</param>
        /// <param name="state">The state.</param>
        /// <param name="window">The window.</param>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The Y coordinate.</param>
        /// <param name="z">The Z coordinate.</param>
        public virtual void MouseDrag(object sender, Keys button, IGraphic graphic,int keyPointType, Keys shift, Int16 state, object window, double x, double y, double z)
        {

        }

        /// <summary>
        /// Checks for the mouse clicked.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// virtual keyword is used.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="button">The mouse button.</param>
        /// <param name="graphic">The graphic object.</param>
        /// <param name="keyPointType">The keypoint type.</param>
        /// <param name="shift">The shift key.</param>
        /// <param name="window">The window.</param>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The Y coordinate.</param>
        /// <param name="z">The Z coordinate.</param>
        public virtual void MouseClick
            (
            object sender, Keys button, IGraphic graphic,int keyPointType, Keys shift, object window, double x, double y, double z)
        {

            
        }

        /// <summary>
        /// Used to check the mouse and keyboard has been properly initialized and ready to collect.Here virtual keyword is
        /// used because the functionality is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        /// <param name="mouseControl">The mouse control object.</param>
        public virtual void ActionInitialize(IMouse mouseControl)
        {
            
        }

        /// <summary>
        /// Terminates the repetitve action for defining units/equipment by de associating the event handling classes 
        /// from the command to perform the mouse and key board command.Here virtual keyword is used because the functionality
        /// is dependent on the derived class since all the derived classes have its own its own definition.Hence
        /// the virtual keyword is used.
        /// </summary>
        public virtual void ActionTerminate()
        {
            // The action manager's repetitive state is cleared only when the manager is a
            // RadActionManager. Otherwise it is left unchanged, but the action is still stopped
            // below.
            IApplication application = GraphicsSingleton.GetInstance().Application;
            RadActionManager actionManager = application.ActionManager as RadActionManager;
            if (actionManager != null)
            {
                // RepetitiveAction is cleared before Stop, because AutoSave saves only when the
                // manager reports no repetitive action.
                actionManager.RepetitiveAction = null;
                actionManager.lastMovedGraphic = null;
            }

            // _actualAction must be set by this point. Stop runs while IsRepetitive is still true,
            // so EndAction takes its repetitive auto-save branch. Stop also releases the hook and
            // clears the action's parameters, including this one.
            this._actualAction.Stop();
            // The flag is cleared only after Stop, so a later Start no longer treats the action as
            // repetitive.
            ActualAction.IsRepetitive = false;
            // The settings are restored after the action has ended, whether or not Done was ever
            // called.
            RestoreApplicationSettings();
        }
    }
}
