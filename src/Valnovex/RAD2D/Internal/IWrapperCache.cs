/*
 * Declares the cache contract that maps engine COM objects, or string keys scoped to a document
 * key, to their managed wrapper objects.
 */
namespace Valnovex.RAD2D.Internal
{
    internal interface IWrapperCache
    {
        void Dispose();
        object GetWrappedObject(object comRadObject);
        object GetWrappedObject(object comRadObject, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType);
        bool Remove(object key);
        object GetWrappedObject(string sKeyInCache, string sDocumentkey);
    }
}
