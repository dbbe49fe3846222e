namespace QuareVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// _IIDFTransEvents_ComponentEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIDFTransEvents_ComponentEventHandler(ref int pcprops, ref int pnprops, out int pVal);
}
