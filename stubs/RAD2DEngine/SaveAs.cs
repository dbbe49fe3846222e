/*
 * Stand-in for the native 2D drawing engine: a document's SaveAsEx, which writes the document in
 * the stand-in's one file format whatever format is asked for, as SaveAs does.
 */
namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineDocument
    {
        public void SaveAsEx(string name, SaveAsFilterType versionType)
        {
            SaveAs(name);
        }
    }
}
