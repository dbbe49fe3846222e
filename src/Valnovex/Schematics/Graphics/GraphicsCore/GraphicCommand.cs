/*
 * Defines the basic command object, which stores no state of its own: every read of State asks the
 * application's command manager for the state under this command's ID.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using IGraphicsCore;
    using Valnovex.BELTEVIK.Shared.Collections;
    using Valnovex.Schematics.Graphics.Localization;
    using System;
    
    /// <summary>
    /// Basic Implementation of IGraphicCommand
    /// Make look up in the CommandManager and 
    /// Delegate ICommand Interface
    /// </summary>
    public class GraphicCommand : IGraphicCommand
    {
        /// <summary>
        /// Read from the singleton once, when the command is constructed, so each command keeps the
        /// application object that existed at that moment.
        /// </summary>
        private IApplication _application = GraphicsSingleton.GetInstance().Application;

        #region IGraphicCommand Members

        public string CommandID
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets state of the 
        /// Command based on state of 
        /// action object
        /// </summary>
        public GraphicCommandState State
        {
            get
            {
                try
                {
                    // The as cast gives null when the manager is not a CommandManager, and the
                    // command then reports DISABLED; any exception is logged and rethrown
                    // unchanged.
                    CommandManager _manager = _application.CommandManager as CommandManager;
                    if (_manager != null)
                        return _manager.GetCommandState(CommandID);
                    return GraphicCommandState.DISABLED;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }
        #endregion
    }
}
