/*
 * The save-as plug-in interface. The save-as command and CSaveAsServer create the class that the
 * registry value SaveAsInterfaceProgID names ("assembly path,type name") and call it around a save:
 * BeforeSaveAs and AfterSaveAs bracket the command, SaveAsMode and PreprocessFileToSave hand it the
 * mode and the document before each write, ContinueSaveAs lets it veto the write, and
 * DisplayMessageOnSaveFailure says whether failures are shown. The plug-in implements it.
 */
namespace Valnovex.RAD2D.Components.RadNetSaveAsInf
{
    public interface CSaveAsInf
    {
        void BeforeSaveAs();
        void AfterSaveAs();
        void SaveAsMode(int mode);
        void PreprocessFileToSave(Valnovex.RAD2D.Application application, Valnovex.RAD2D.Document document);
        bool ContinueSaveAs();
        bool DisplayMessageOnSaveFailure();
    }
}
