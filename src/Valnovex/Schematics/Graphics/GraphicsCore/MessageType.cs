namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Defines the message type in RAD Error and Diagnostics
    /// </summary>
    internal enum MessageType
    {
        /// <summary>
        /// Defines macro status to fatal error
        /// </summary>
        ERROR = 0,
        /// <summary>
        /// Defines macro status to warning
        /// </summary>
        WARNING = 1,
        /// <summary>
        /// Defines macro status to information
        /// </summary>
        INFO = 2,
        /// <summary>
        /// Defines a caught exception
        /// </summary>
        EXCEPTION = 3
    }
}
