/*
 * A named drawing item in a tree, with children and an optional link to another entity by name.
 */
using System.Collections.Generic;

namespace Valnovex.Schematics.Common.UI
{
    public interface IDrawingEntity
    {
        string Name { get; }

        IEnumerable<IDrawingEntity> Childs { get; }

        bool IsLinked { get; }

        string LinkedEntityName { get; }
    }
}
