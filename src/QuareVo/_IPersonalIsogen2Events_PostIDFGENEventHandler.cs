namespace QuareVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _IPersonalIsogen2Events_PostIDFGENEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPersonalIsogen2Events_PostIDFGENEventHandler(out int pVal);
}
