/*
 * Object type codes that the wrappers pass to the wrapper cache when the engine is not asked for
 * them: a document looked up through Documents is cached under the document type.
 */
namespace Valnovex.RAD2D.Enums
{
    internal enum StaticObjectTypes
    {
        DEFAULT_RAD2D_DOCUMENT_OBJECT_ID = ObjectType.igDocument,
    }
}
