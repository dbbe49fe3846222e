namespace ElviLio
{
    using CalraTix;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass lets "new ModelNode()" create ModelNodeClass. The Guid must match IModelNode's, or
    /// casts between the two fail.
    /// </summary>
    [CoClass(typeof(ModelNodeClass)), Guid("69BA0CD8-8C32-440F-8F2A-805146780072")]
    public interface ModelNode : IModelNode
    {
    }
}
