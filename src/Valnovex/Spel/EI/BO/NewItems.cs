/*
 * Reads the XML of the chosen node, finds the template that the node's menu points to, and opens
 * the modal dialog for creating many items with a view model built from that template.
 * StartMultipleDialog first calls GetItemTemplateKey, which takes the caption, the template key
 * and the filter attributes from the menu props. It then calls GetItemTemplateByTemplateKey, which
 * narrows the XML to the matching Item and reads its type and filter. Both parsers catch every
 * exception, show it in a message box and log it, and leave their outputs as they were, so the
 * dialog still opens. The constructor also stores the app manager in a static property, which the
 * dialog window reads to set its owner, so a NewItems must exist before the window initialises.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.EI.ViewModels;
using Valnovex.Spel.EI.Views;
using Valnovex.Spel.EI.Services;
using Valnovex.Spel.WPF.Utilities;
using System.Windows.Forms;
using Valnovex.Spel.Logging;

namespace Valnovex.Spel.EI.BO
{
  /// <summary>
  /// BO для объектов EI.  
  /// </summary>
  public class NewItems
  {
    #region Свойства

    public IAppMgr AppMgr { get; private set; }
    /// <summary>
    /// Each constructed instance overwrites this shared value, and
    /// CreateNewItems.OnWindowInitialized reads it without holding any reference to this object.
    /// </summary>
    public static IAppMgr ApplicationMgr { get; private set; }

    #endregion Свойства
    #region Конструкторы

    /// <summary>
    /// Конструктор BO <see cref="NewItems"/>.
    /// </summary>
    public NewItems() : this(Factory.GetAppMgr())
    {

    }

    /// <summary>
    /// Конструктор BO <see cref="NewItems"/>.
    /// </summary>
    /// <param name="appMgr">Менеджер приложения.</param>
    public NewItems(IAppMgr appMgr)
    {
      if (appMgr == null)
      {
        throw new ArgumentNullException("appMgr", "appMgr is null.");
      }
      AppMgr = appMgr;      
      // Stored statically as well so that the window can reach the app manager during its own
      // initialisation.
      ApplicationMgr = appMgr;
    }
    #endregion Конструкторы

    #region Методы

    public void StartMultipleDialog(string sNodeXml)
    {
      var viewModel = new CreateNewItemsViewModel(AppMgr);      
      var view = new CreateNewItems();
      
      Dictionary<string, string> filterAttributes;
      string caption = string.Empty;

      // caption must end up as integer text, because the TargetTypeDisplayName setter passes it to
      // Int32.Parse to look up a menu resource.
      string templateKey = GetItemTemplateKey(sNodeXml, out filterAttributes, ref caption);

      string realItemType = string.Empty;
      string filter = string.Empty;
      // sNodeXml is passed by ref and comes back holding only the matching Item element, not the
      // whole node.
      GetItemTemplateByTemplateKey(ref sNodeXml, templateKey, ref realItemType, ref filter);
      
      viewModel.RealTargetItemTypeName = realItemType;
      viewModel.Filter = filter;
      viewModel.TargetTypeDisplayName = caption;
      viewModel.FilterAttributes = filterAttributes;
      // Every dialog gets its own find service, so a reference picked in one dialog never carries
      // over to the next.
      viewModel.FindRefService = new FindRefService();
      // The window reads this view model back from its DataContext on Loaded, so this call is
      // where the view and the view model are joined.
      Helpers.ShowWindowDialog(view, viewModel);
    }

    private void GetItemTemplateByTemplateKey(ref string sNodeXml, string sTemplateKey, ref string sRealItemType, ref string sFilter)
    {
      XmlDocument doc = new XmlDocument();
      try
      {
        doc.LoadXml(sNodeXml);
        // Selects the first Item anywhere whose TemplateID prop text equals the key; for example,
        // key "12" matches an Item with a Prop named TemplateID holding 12. The outer XML is
        // reloaded so that the later paths can start at "Item". With no match, the OuterXml access
        // throws and the catch below handles it.
        sNodeXml = doc.DocumentElement.SelectSingleNode("//Item[Prop[@name='TemplateID' and .='" + sTemplateKey + "']]").OuterXml; doc.LoadXml(sNodeXml);
        // The type text is trimmed, while the Filter element is kept whole as XML and is later
        // turned into navigation XML by FindRefService.GetFilterXml.
        sRealItemType = doc.SelectSingleNode("Item/Identification/Type/text()").Value.Trim();
        if (doc.SelectSingleNode("Item/Identification/Type/Filter") != null)
        {
          sFilter = doc.SelectSingleNode("Item/Identification/Type/Filter").OuterXml;
        }
      }
      catch (Exception exc)
      {
        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        QuickLog.Write(exc);
      }
    }

    private string GetItemTemplateKey(string sNodeXml, out Dictionary<string, string> filterAttributes, ref string sCaption)
    {
      XmlDocument doc = new XmlDocument();
      string sResult = string.Empty;
      filterAttributes = null;
      try
      {
        doc.LoadXml(sNodeXml);
        // Only checks that at least one Menuitem exists; the search then works on the Prop
        // children of all Menuitems together.
        XmlNodeList menuItems = doc.DocumentElement.SelectNodes("./Identification/Type/Menu/Menuitem");
        if (menuItems.Count >= 1)
        {
          menuItems = doc.DocumentElement.SelectNodes("./Identification/Type/Menu/Menuitem/Prop");
          // The first Prop that has a caption attribute supplies the caption, even if a different
          // Prop supplies the action.
          foreach (XmlNode xnItem in menuItems)
          {
            if (xnItem.Attributes["caption"] != null)
            {
              sCaption = xnItem.Attributes["caption"].Value;
              break;
            }
          }
          foreach (XmlNode xnItem in menuItems)
          {
            if (xnItem.Attributes["action"] != null)
            {
              string sActionName = xnItem.Attributes["action"].Value;
              // The first Prop whose action contains both "new" and "_" wins, and the key is
              // everything after the first underscore, so "new_42" gives "42" and "new_a_b" gives
              // "a_b".
              if (sActionName.Contains("new") && sActionName.Contains("_"))
              {
                sResult = sActionName.Substring(sActionName.IndexOf("_") + 1);
                filterAttributes = FillFilterAttributes(xnItem); 
                break;
              }
            }
          }
        }
      }
      catch(Exception exc)
      {
        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        QuickLog.Write(exc);
      }
      // Returns an empty string when there is no Menuitem, no matching action, or a parse error.
      return sResult;
    }


    /// <summary>
    /// Reads pairs only when the first child of the prop is an "attributes" element that has
    /// children, so it returns null otherwise, and CreateItems treats null as no template. Each
    /// "attribute" child that has both name and value attributes is added. For example, attribute
    /// name="A" value="1" gives the entry A→1. A repeated name makes Dictionary.Add throw, which
    /// the caller's catch handles.
    /// </summary>
    private static Dictionary<string, string> FillFilterAttributes(XmlNode item)
    {
      Dictionary<string, string> filterAttributes = null;
      if (item.ChildNodes.Count > 0 && item.ChildNodes[0].Name == "attributes" && item.ChildNodes[0].ChildNodes.Count > 0)
      {
        filterAttributes = new Dictionary<string,string>();
        for (int i = 0; i < item.ChildNodes[0].ChildNodes.Count; i++)
        {
          if (item.ChildNodes[0].ChildNodes[i].Name == "attribute" && item.ChildNodes[0].ChildNodes[i].Attributes["name"] != null && item.ChildNodes[0].ChildNodes[i].Attributes["value"] != null)
          {
            filterAttributes.Add(item.ChildNodes[0].ChildNodes[i].Attributes["name"].Value, item.ChildNodes[0].ChildNodes[i].Attributes["value"].Value);
          }
        }
      }
      return filterAttributes;
    }
    
    #endregion Методы
  }
}
