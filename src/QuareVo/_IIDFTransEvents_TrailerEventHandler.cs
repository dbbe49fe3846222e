namespace QuareVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _IIDFTransEvents_TrailerEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIDFTransEvents_TrailerEventHandler(ref int pcprops, ref int pnprops, out int pVal);
}
