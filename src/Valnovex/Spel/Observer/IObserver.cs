namespace Valnovex.Spel.Observer
{
    // <summary>
    // Observer interface.
    // </summary>
    public interface IObserver
    {
        // <summary>
        // This callback would be called when the subject got notification.
        // </summary>
        // <param name="notification">Notification object.</param>
        void OnNotify( Notification notification );
    }
}
