/*
 * Generic event signatures for before-change and after-change property notifications, with
 * arguments typed by tObjectType.
 */
namespace SpelUtilities
{
    #region "EVENT INFO"
    public delegate void BeforePropertyChangeEventHandler<tObjectType>(object sender, BeforePropertyChangeEventArgs<tObjectType> e);

    public delegate void PropertyChangedEventHandler<tObjectType>(object sender, PropertyChangedEventArgs<tObjectType> e);
    #endregion
}
