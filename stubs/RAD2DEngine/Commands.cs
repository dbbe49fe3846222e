/*
 * Stand-in for the native 2D drawing engine: what the drawing commands ask of it beside the rest:
 * the application's active environment (the drawing environment, Sketch, at start; the commands
 * keep their settings under its registry key), and a document's SaveAsEx, which writes the
 * document in the stand-in's one file format whatever format is asked for, as SaveAs does.
 */
namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        public string Environment { get; set; } = "Sketch";
    }

    public partial class EngineDocument
    {
        public void SaveAsEx(string name, SaveAsFilterType versionType)
        {
            SaveAs(name);
        }
    }
}
