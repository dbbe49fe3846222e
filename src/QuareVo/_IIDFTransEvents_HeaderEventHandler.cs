namespace QuareVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _IIDFTransEvents_HeaderEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIDFTransEvents_HeaderEventHandler(ref int ppprops, out int pVal);
}
