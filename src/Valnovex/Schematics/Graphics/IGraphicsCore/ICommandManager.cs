/*
 * Registry of graphic commands keyed by string id and enumerable as IGraphicCommand, with
 * per-command enabling and toggle state and one switch for all graphics commands.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ICommandManager : IEnumerable<IGraphicCommand>
    {
        void AddCommand(string commandID, GraphicCommandTypes commandType);
        void RemoveCommand(string commandID);
        void EnableCommand(string commandID, bool enable);
        IGraphicCommand GetCommand(string commandID);
        void EnableGraphicsCommands(bool enable);
        void SetCommandToggleMode(string commandID, bool IsChecked);
    }
}
