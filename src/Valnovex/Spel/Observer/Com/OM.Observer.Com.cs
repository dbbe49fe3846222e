/*
 * Declares the COM-visible contracts that let unmanaged clients build notifications, subscribe
 * observers and publish through the shared subject. Each interface has a fixed GUID and is exposed
 * as IUnknown-based. Notification, Subject and SubjectFactory implement these interfaces
 * explicitly alongside their .NET members. COM clients can register only IObserver objects, not
 * delegates, and they obtain the subject through ISubjectFactory.GetSubject.
 */
using System;
using System.Runtime.InteropServices;
using SpelComMediators;

namespace Valnovex.Spel.Observer.Com
{
    #region INotification COM Interface
    /// <summary>
    /// The GUID and member layout form the binary contract with COM clients, so reordering or
    /// changing members breaks clients already built against it.
    /// </summary>
    [ComVisible( true ), Guid( "84AB22B7-5187-47b1-8B9B-30CFA8EEA2A6" ),
      InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    public interface INotification
    {
        /// <summary>
        /// Read-only here; the ID is assigned inside Notification and cannot be set from COM.
        /// </summary>
        [DispId( 1 )]
        int ID { get; }
        [DispId( 2 )]
        string ActionName { get; set; }
        /// <summary>
        /// Returns the SpelComMediators.Dictionary mediator type, which Notification builds around
        /// its .NET dictionary on each read.
        /// </summary>
        [DispId( 3 )]
        Dictionary InData { get; }
        [DispId( 4 )]
        Dictionary OutData { get; }
        /// <summary>
        /// Settable from COM even though the .NET Source setter is protected.
        /// </summary>
        [DispId( 5 )]
        string Source { get; set; }
    };
    #endregion INotification Interface

    #region IObserver COM Interface
    // <summary>
    // Observer interface. Dot NET component
    // </summary> // <example>
    // <code>
    // <![CDATA[
    // class Sample : IObserver{
    //      public void OnNotify(Notification notification)
    //      { // ... }
    // }
    // ]]>
    // </code>
    // </example>
    [ComVisible( true ), Guid( "BD307938-12B2-4d19-B232-3440845E8EE4" ),
    InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    public interface IObserver
    {
        // <summary>
        // This callback would be called when the subject got notification.
        // </summary>
        // <param name="notification">Notification object.</param>
        [DispId( 2 )]
        void OnNotify( INotification notificationObject );
    }
    #endregion IObserver Interface

    #region ISubject COM Interface

    // <summary>
    // ISubject interface. 
    // i.e.
    // In VBScript.
    // <code>
    // VBSCriptSubject.Register New VBScriptObserver
    // VBScriptSubject.Notify Notification;
    // </code>
    // </summary>
    [ComVisible( true ), Guid( "5D05E3E0-0713-41ca-86AA-891D16434A00" ),
    InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    public interface ISubject
    {
        // <summary>
        // Register an observer for any action for this subject.
        // </summary>
        // <param name="observer">Observer.</param>
        // <param name="actionName">Action name.</param>
        [DispId( 1 )]
        void Register( IObserver observer, string actionName );
        
        // <summary>
        // Unregister an observer.
        // </summary>
        // <param name="observer">NObserver Object.</param>
        // <param name="actionName">Action name.</param>
        [DispId( 2 )]
        void UnRegister( IObserver observer, string actionName );
        
        // <summary>
        // Notify all observers.
        // </summary>
        // <param name="notification">Notification Object.</param>
        [DispId( 3 )]
        void Notify( INotification notificationObject );
    };
    #endregion ISubject COM Interface

    #region ISubjectFactory Interface

    // <summary>
    // ISubjectFactory interface.
    // </summary>
    [ComVisible( true ),
    Guid( "EC6481AA-D8A6-4e3a-B583-AC3786BB1F46" ),
    InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    public interface ISubjectFactory
    {
        // <summary>
        // Gets ISubject object.
        // </summary>
        // <returns>ISubject object.</returns>
        [DispId( 1 )]
        ISubject GetSubject();
    };
    #endregion ISubjectFactory Interface
}
