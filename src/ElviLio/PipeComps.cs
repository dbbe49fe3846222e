namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declaring CoClass lets "new DragActionTable()" create a DragActionTableClass instance. The
    /// Guid must stay equal to IDragActionTable's.
    /// </summary>
    [CoClass(typeof(DragActionTableClass)), Guid("9FB28F60-C5C1-4188-8BAD-6EE264DA85B6")]
    public interface DragActionTable : IDragActionTable
    {
    }

    /// <summary>
    /// CoClass makes "new GroupColScheme()" create GroupColSchemeClass. The Guid repeats
    /// IGroupColScheme's.
    /// </summary>
    [CoClass(typeof(GroupColSchemeClass)), Guid("513E1640-B096-4D98-84EF-7C282007975C")]
    public interface GroupColScheme : IGroupColScheme
    {
    }
}
