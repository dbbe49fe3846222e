/*
 * Declares the dispatch interface of the application's log. Callers write through a family of
 * methods that each take message text plus a module name and lineNumber the caller supplies;
 * LogMessage takes the level as an argument, while the other writers fix it by their name.
 * ReportLevel holds the service's level as a LogReportLevelConstants value, IsReportLevelLogged
 * tests a level, and LogFileName holds the log file's name.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("56FE737E-9890-4BDC-AAC1-A980DF40D41A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("_Name")]
    public interface LogService
    {
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(2)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(4)]
        LogReportLevelConstants ReportLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            set;
        }

        [DispId(5)]
        ObjectType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
        }

        [DispId(6)]
        string LogFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0)]
        string _Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// LogError and LogException share one argument order: a numeric code, a description and a
        /// recommended action, then codeModule and lineNumber to locate the call. Nothing here
        /// fills those last two in for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(7)]
        void LogError(int errorCode, [MarshalAs(UnmanagedType.BStr)] string Description,
            [MarshalAs(UnmanagedType.BStr)] string recommendAction, [MarshalAs(UnmanagedType.BStr)] string codeModule,
            int lineNumber);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(8)]
        void LogException(int exceptionCode, [MarshalAs(UnmanagedType.BStr)] string Description,
            [MarshalAs(UnmanagedType.BStr)] string recommendAction, [MarshalAs(UnmanagedType.BStr)] string codeModule,
            int lineNumber);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(9)]
        void LogWarning([MarshalAs(UnmanagedType.BStr)] string warning,
            [MarshalAs(UnmanagedType.BStr)] string recommendAction, [MarshalAs(UnmanagedType.BStr)] string codeModule,
            int lineNumber);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(10)]
        void LogInformation([MarshalAs(UnmanagedType.BStr)] string message,
            [MarshalAs(UnmanagedType.BStr)] string codeModule, int lineNumber);

        /// <summary>
        /// Description is passed by ref as a BStr, so the caller must pass an assignable string
        /// variable, not a literal, and may find it replaced when the call returns; no other writer
        /// here takes ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(11)]
        void LogTrace([MarshalAs(UnmanagedType.BStr)] ref string Description,
            [MarshalAs(UnmanagedType.BStr)] string codeModule, int lineNumber);

        /// <summary>
        /// Because the level is an argument, this one method can write at any
        /// LogReportLevelConstants value the fixed-level writers cover, and igNoLog can be passed
        /// as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(12)]
        void LogMessage(LogReportLevelConstants ReportLevel, [MarshalAs(UnmanagedType.BStr)] string message,
            [MarshalAs(UnmanagedType.BStr)] string recommendAction, [MarshalAs(UnmanagedType.BStr)] string codeModule,
            int lineNumber);

        /// <summary>
        /// Returns a bool through dispatch ID 13. Testing a level first lets a caller skip
        /// formatting text for a level the service will not log.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(13)]
        bool IsReportLevelLogged(LogReportLevelConstants level);
    }
    
}
