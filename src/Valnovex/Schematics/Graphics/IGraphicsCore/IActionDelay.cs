/*
 * Holds a delegate taking IActionDelayProperties, the type IActionManager.StartActionWithDelay
 * receives alongside it.
 */
using System;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IActionDelay
    {
        Action<IActionDelayProperties> DeletegatedMethod { get; }
    }
}
