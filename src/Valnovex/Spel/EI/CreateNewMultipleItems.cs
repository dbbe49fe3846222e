/*
 * Entry point of the command: asks the app manager for the XML of the target node through the
 * "GetNewItemNode" message and opens the multi-item dialog only when that XML is non-empty and
 * holds at least one Item element somewhere. Parse errors are shown in a message box and logged
 * instead of being thrown.
 */
using System;
using System.Xml;

using Valnovex.Spel.EI.BO;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Logging;
using System.Windows.Forms;

namespace Valnovex.Spel.EI
{
  /// <summary>
  /// Открывает модальное окно для создания нескольких объектов, оставаясь при этом в окне проводника SPEL.
  /// </summary>
  public class CreateNewMultipleItems
  {
    public CreateNewMultipleItems()
    {

    }

    public void Run()
    {
      string sNodeXml = string.Empty;
      IAppMgr app = Factory.GetAppMgr();
      // The message fills sNodeXml by ref; an empty result means there is nothing to create.
      app.SendMessage("GetNewItemNode", ref sNodeXml);
      if (string.IsNullOrEmpty(sNodeXml))
      {
        return;
      }
      XmlDocument doc = new XmlDocument();
      try
      {
        doc.LoadXml(sNodeXml);
        XmlNodeList xmlItems = doc.DocumentElement.SelectNodes("//Item");
        if (xmlItems.Count >= 1)
        {
          NewItems newItem = new NewItems();
          newItem.StartMultipleDialog(sNodeXml);
        }
        else
        {
          return;
        }
      }
      catch (Exception exc)
      {
        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        QuickLog.Write(exc);
      }
    }

  }
}
