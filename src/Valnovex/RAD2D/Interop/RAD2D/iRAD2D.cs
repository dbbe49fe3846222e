namespace Valnovex.RAD2D.Interop.RAD2D
{
    /// <summary>
    /// Values run from -1 to 1, while DisplayTypeConstants starts at 1, so contents is 0 here but 1
    /// there.
    /// </summary>
    public enum DisplayTypeConstant
    {
        igNotSpecifiedDisplay = -1,
        igContentsDisplay = 0,
        igIconDisplay = 1
    }

    public enum DisplayTypeConstants
    {
        igDisplayTypeContents = 1,
        igDisplayTypeIcon = 2,
        igDisplayTypeThumbnail = 3
    }

    /// <summary>
    /// Powers of two combine as bits: 1 | 4 = 5 means top and left.
    /// </summary>
    public enum DockingFlagsConstants
    {
        igNotDockable = 0,
        igDockableOnTop = 1,
        igDockableOnBottom = 2,
        igDockableOnLeft = 4,
        igDockableOnRight = 8
    }

    /// <summary>
    /// Sequential values name one location, so 3 is left here but top-plus-bottom among the docking
    /// flags.
    /// </summary>
    public enum DockingLocationConstants
    {
        igFloat = 0,
        igDockOnTop = 1,
        igDockOnBottom = 2,
        igDockOnLeft = 3,
        igDockOnRight = 4
    }
}
