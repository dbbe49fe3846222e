/*
 * Handler signature for the static ObjectCreated events that report each new object of type t
 * (121's BaseThreadWrapper, 094's SPELItem) to the debugging viewers.
 */
namespace Pelrenor.Debugging.Controls
{
    public delegate void ObjectCreatedEventHandler<t>(object sender, ObjectCreatedEventArgs<t> e);
}
