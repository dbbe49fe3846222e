/*
 * Base for action parameters that ask the user something through a message box. It holds the
 * title, text, buttons and icon, and subclasses set these in Initialize and show the box in
 * Resolve.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Windows.Forms;

    using Valnovex.Schematics.Graphics.IGraphicsCore;

    /// <summary>
    /// Represents the <see cref="ActionCommand"/> parameter used for showing a message to the user.
    /// </summary>
    public abstract class ActionParameterMessage : BaseActionParameter
    {
        /// <summary>
        /// Result of the action.
        /// </summary>
        protected DialogResult DialogResult { get; set; }

        /// <summary>
        /// Message to be shown when action occurs.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Title of the message.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Buttons to be shown when action occurs.
        /// </summary>
        public MessageBoxButtons MessageBoxButtons { get; set; }

        /// <summary>
        /// Icon to be shown when action occurs.
        /// </summary>
        public MessageBoxIcon MessageBoxIcon { get; set; }
        
        /// <summary>
        /// Initializes the parameter.
        /// </summary>
        public abstract override void Initialize();

        /// <summary>
        /// Resolves the parameter for each action command call.
        /// </summary>
        public abstract override void Resolve();

        /// <summary>
        /// Replaces every "[plant item name]" with the given name, matching case exactly. A null or
        /// empty message gives an empty string, and a null name removes the placeholder.
        /// </summary>
        protected string UpdateMessageWithPlantItemName(string message, string plantItemName)
        {
            return !string.IsNullOrEmpty(message) 
                        ? message.Replace("[plant item name]", plantItemName) 
                        : string.Empty;
        }
    }
}
