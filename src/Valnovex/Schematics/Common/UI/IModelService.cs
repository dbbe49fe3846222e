using System;

namespace Valnovex.Schematics.Common.UI
{
    /// <summary>
    /// A service a model hands to its views (highlight, selection); the model disposes it.
    /// </summary>
    public interface IModelService : IDisposable
    {
    }
}
