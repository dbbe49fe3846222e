/*
 * Holds the editor's commands in a collection keyed by command ID, filling it at construction from
 * localized resource strings: indices below 1000 become view commands, and indices 1000 to 1999
 * become modify commands. Callers then add, look up and remove commands by ID. State queries,
 * enabling and toggle mode go through virtual members that do nothing or return DISABLED here, so
 * a derived manager supplies the real behaviour. EnableGraphicsCommands fans one flag out to every
 * modify command through EnableCommand.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using IGraphicsCore;
    using Valnovex.BELTEVIK.Shared.Collections;
    using Valnovex.Schematics.Graphics.Localization;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Respective <see cref="Valnovex.Schematics.Graphics.IGraphicsCore.IGraphicsCore"/> object will implement
    /// this interface to publish its commands to <see cref="Valnovex.Schematics.Graphics.IGraphicsCore.IGraphicsCore.CommandManager"/>
    /// </summary>
    public class CommandManager : ICommandManager
    {
        /// <summary>
        /// ViewCommandCount
        /// </summary>
        private const int VIEW_COMMAND_COUNT = 1000;
        /// <summary>
        /// ModifyCommandCount
        /// </summary>
        private const int MODIFY_COMMAND_COUNT = 2000;
        /// <summary>
        /// Maintain a collection of 
        /// command objects
        /// The respective Graphics core should add implementation
        /// of ICommand using a  GraphicCommand Class.
        /// If this implementation invollves selection of graphic element
        /// click events on the object should add in the respective area.
        /// Using this collection the Command UI will render command button
        /// thus decoupling the UI from the core
        /// </summary>
        private BaseCollection<IGraphicCommand> _graphicCommands;

        /// <summary>
        /// Application property
        /// used to get the singleton 
        /// instance of Application 
        /// object
        /// </summary>
        protected IApplication Application { get { return GraphicsSingleton.GetInstance().Application; } }

        /// <summary>
        /// The resources are loaded inside the constructor, so a failing lookup or an empty ID
        /// makes construction throw.
        /// </summary>
        public CommandManager()
        {
            _graphicCommands = new BaseCollection<IGraphicCommand>();
            InitCommandResource();
        }

        /// <summary>
        /// The non-generic enumerator hands off to the generic one, so both walk the same keyed
        /// collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Initialize Graphic Command resource
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Throws when arguments are null
        /// </exception>
        /// <exception cref="System.FormatException">
        /// Throws when formats are invalid
        /// </exception>
        internal void InitCommandResource()
        {
            // Resource indices decide each command's type, for example index 5 becomes a view
            // command and index 1005 a modify command. An ID that appears in both ranges stays a
            // view command, because AddCommand ignores the second registration.
            string commandID = null;

            // Loads indices 0 to 999 as view commands.
            for (int index = 0; index < VIEW_COMMAND_COUNT; index++)
            {
                commandID = CommandResourceManager.GetString(index);
                this.AddCommand(commandID, GraphicCommandTypes.ViewCommand);
            }

            // Picks up where the view range stops: indices 1000 to 1999 become modify commands.
            for (int index = VIEW_COMMAND_COUNT; index < MODIFY_COMMAND_COUNT; index++)
            {
                commandID = CommandResourceManager.GetString(index);
                this.AddCommand(CommandResourceManager.GetString(index), GraphicCommandTypes.ModifyCommand);
            }
        }

        /// <summary>
        /// Returns the state for the command specified
        /// </summary>
        /// <param name="commandID"> to be looked for </param>
        /// <returns> command state </returns>
        internal virtual GraphicCommandState GetCommandState(string commandID)
        {
            // The base manager reports every ID as DISABLED, which is what GraphicCommand.State
            // returns unless a derived manager overrides this.
            return GraphicCommandState.DISABLED;
        }

        #region ICommandManager Members
        /// <summary>
        /// Gets command enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IGraphicCommand> GetEnumerator()
        {
            return _graphicCommands.GetEnumerator();
        }

        /// <summary>
        /// Adds a command object to the Collection
        /// </summary>
        /// <param name="commandID">
        /// Related IGraphicCommand Interface GraphicCommand ID
        /// </param>
        /// <param name="commandType">
        /// Command Type of the respective command
        /// </param>
        /// <exception cref="ArgumentException">
        /// Throws when a command is added with existing 
        /// command name
        /// </exception>
        public void AddCommand(string commandID, GraphicCommandTypes commandType)
        {
            try
            {
                // Null and empty IDs are both rejected with ArgumentNullException.
                if (string.IsNullOrEmpty(commandID))
                {
                    throw new ArgumentNullException("commandID");
                }
                // A repeated ID is skipped silently, so the first command registered under that ID
                // is kept along with its type.
                if (_graphicCommands.ContainsKey(commandID))
                {
                    // If duplicated, return.
                    return;
                }
                IGraphicCommand graphicCommand = null;
                // The command type chooses the concrete class that is stored under the ID.
                switch (commandType)
                {
                    case GraphicCommandTypes.ViewCommand:
                        graphicCommand = new ViewCommand(commandID);
                        break;
                    case GraphicCommandTypes.ModifyCommand:
                        graphicCommand = new ModifyCommand(commandID);
                        break;
                }
                _graphicCommands.Add(commandID, graphicCommand);
            }
            catch (Exception ex)
            {
                // The exception is logged at level 1, and the bare throw passes it on with its
                // original stack.
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Remove Graphic Command
        /// </summary>
        /// <param name="commandID"> ICommand Name </param>
        public void RemoveCommand(string commandID)
        {
            try
            {
                if (string.IsNullOrEmpty(commandID))
                {
                    throw new ArgumentNullException("commandID");
                }
                // Removing an ID that is not present does nothing and raises no error.
                if (_graphicCommands.ContainsKey(commandID))
                {
                    _graphicCommands.Remove(commandID);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        /// <summary>
        /// Base implementation of enable command
        /// </summary>
        /// <param name="commandID"> CommandID </param>
        /// <param name="enable"> enable/ disable command state </param>
        public virtual void EnableCommand(string commandID, bool enable)
        {
        }

        /// <summary>
        /// Gets the command with commandID
        /// </summary>
        /// <param name="commandID">Command ID Unique Identifier</param>
        /// <returns>Command associated with commandID.Returns null
        /// if command is not found</returns>
        public IGraphicCommand GetCommand(string commandID)
        {
            try
            {
                // Unlike AddCommand and RemoveCommand, an empty or null ID only logs an info
                // message and returns null, with no exception.
                if (string.IsNullOrEmpty(commandID))
                {
                    Logger.Log(MessageType.INFO, "commandID is null/ empty", 1);
                    return null;
                }
                // A missing ID also yields null, so callers must check the result.
                if (_graphicCommands.ContainsKey(commandID))
                {
                    return _graphicCommands[commandID];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Enable Or Disable graphics command objects
        /// </summary>
        /// <param name="enable"></param>
        public virtual void EnableGraphicsCommands(bool enable)
        {
            try
            {
                // Only modify commands are selected. ToList takes a snapshot, so the loop below
                // does not enumerate the live collection while EnableCommand runs.
                List<GraphicCommand> mCommands = ((IEnumerable)_graphicCommands).Cast<GraphicCommand>().Where(g => g is ModifyCommand).ToList();

                foreach (IGraphicCommand graphicCommand in mCommands)
                {
                    // Routed through the virtual EnableCommand, which is empty in this class, so
                    // the flag takes effect only in a derived manager that overrides it.
                    this.EnableCommand(graphicCommand.CommandID, enable);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        /// <summary>
        /// Base implementation of SetCommandToggleMode
        /// </summary>
        /// <param name="commandID"></param>
        /// <param name="IsChecked"></param>
        public virtual void SetCommandToggleMode(string commandID, bool IsChecked)
        {
        }

        #endregion ICommandManager Members
    }

    /// <summary>
    /// Modifies the graphic objects
    /// </summary>
    internal class ModifyCommand : GraphicCommand
    {
        /// <summary>
        /// Instantiate ModifyCommand with
        /// command ID passed
        /// </summary>
        /// <param name="commandID">
        /// Command Name
        /// </param>
        public ModifyCommand(string commandID)
        {
            // An empty or null ID is rejected here too, which matches AddCommand's own check.
            if (string.IsNullOrEmpty(commandID))
            {
                throw new ArgumentNullException("commandID");
            }
            // The ID given here is the key that State later passes to GetCommandState.
            this.CommandID = commandID;
        }
    }

    /// <summary>
    /// Views the graphic objects
    /// </summary>
    internal class ViewCommand : GraphicCommand
    {
        public ViewCommand(string commandID)
        {
            if (string.IsNullOrEmpty(commandID))
            {
                throw new ArgumentNullException("commandID");
            }
            this.CommandID = commandID;
        }
    }

}
