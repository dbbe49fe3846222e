namespace QuareVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _IPersonalIsogen2Events_PostISOGENEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPersonalIsogen2Events_PostISOGENEventHandler(out int pVal);
}
