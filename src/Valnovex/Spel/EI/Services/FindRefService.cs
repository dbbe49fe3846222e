/*
 * Wraps a lazily created find-dialog object that picks one reference item and keeps the id, type
 * name and tag of the first item found. The view model sets Filter, the selection flags and
 * RefItemTypeName, then calls ShowFind. The find object's ItemsFound event passes through
 * OnItemsFound into the stored fields, and the view model reads them after ShowFind returns.
 * Setting RefItemTypeName also registers a view layout, and ShowFind builds filter XML for that
 * type name, so RefItemTypeName has to be set before ShowFind whenever Filter is non-empty.
 */
using System;
using System.Linq;
using Valnovex.Spel.ProgressBar;
using System.Windows.Forms;
using Valnovex.Spel.WPF.Utilities;
using System.Xml;
using SpelUtilities;


namespace Valnovex.Spel.EI.Services
{
  public class FindRefService : IFindRefService
  {
    #region Properties
    
    /// <summary>
    /// Gel Tag from FindRef Find dialog
    /// </summary>
    public String RefItemTag { get; private set; }

    /// <summary>
    /// Список фильтров.
    /// </summary>
    public string Filter { get; set; }
    #endregion
    #region Fields
    /// <summary>
    /// Ленивый экземпляр подключения к Find.
    /// </summary>
    private readonly Lazy<SPELFindNET.Find> m_spelFind = new Lazy<SPELFindNET.Find>();
    /// <summary>
    /// Stays empty until a find returns items, and the view model treats an empty RefTypeId as
    /// nothing picked.
    /// </summary>
    private string m_refTypeId = string.Empty;
    private string m_refItemTypeName = string.Empty;
    #endregion 
    #region Constructor
    public FindRefService()
    {
      // Reading SpelFind here forces the lazy object to be created together with the service,
      // before any property is used.
      this.SpelFind.UsedTemplate = SPELFindNET.Find.enmViewTemplate.enmPartnership;      
      this.SpelFind.ItemsFound += new SPELFindNET.Find.ItemsFoundEventHandler(this.OnFindRefServiceItemsFound);      
    }
    #endregion
    #region IFindRefService 

    public bool MultiSelection
    {
      get
      {
        return this.SpelFind.MultiSelection;
      }
      set
      {
        this.SpelFind.MultiSelection = value;
      }
    }

    public bool OneSelection
    {
      get
      {
        return this.SpelFind.OneSelection;
      }
      set
      {
        this.SpelFind.OneSelection = value;
      }
    }

    public void AddViewLayout(String strViewName)
    {
      this.SpelFind.AddViewLayout(strViewName);
    }

    /// <summary>
    /// Only the first found item is used; if none is found, the values from an earlier find are
    /// kept.
    /// </summary>
    public void OnItemsFound(SPELFindNET.ItemsFoundEventArgs e)
    {
      if (e.FoundItems.Count > 0)
      {
        m_refTypeId = e.FoundItems[0].Id;
        m_refItemTypeName = e.FoundItems[0].ItemTypeName;
        RefItemTag = e.FoundItems[0].ItemTag;
      }
    }

    public void AddFilter(String strXML)
    {
      this.SpelFind.AddFilter(strXML);
    }

    public void ShowFind(String strXMLItems = "")
    {
      // Filter holds the template's whole Filter element XML, and only an exactly empty string
      // skips the extra filter.
      if (Filter != string.Empty)
      {
        string sFilter = GetFilterXml(Filter);
        this.AddFilter(sFilter);
      }
      this.SpelFind.ShowFind(strXMLItems);
    }

    public string RefTypeId
    {
      get
      {
        return m_refTypeId;
      }
    }

    public string RefItemTypeName
    {
      get
      {
        return m_refItemTypeName;
      }
      set
      {
        // Stores a "Ref"-prefixed name, so "Cable" becomes "RefCable", with the single exception
        // that "OtherConvertingEquipment" maps to "RefOtherConvertingEquip". After a successful
        // find, OnItemsFound replaces this value with the found item's type name.
        if (value != "OtherConvertingEquipment")
        {
          m_refItemTypeName = "Ref" + value;
        }
        else
        {
          m_refItemTypeName = "RefOtherConvertingEquip";
        }
        // Every assignment adds another view layout to the same find object.
        SpelFind.AddViewLayout(m_refItemTypeName);
      }
    }
    #endregion
    #region Helpers

    private SPELFindNET.Find SpelFind
    {
      get
      {
        return this.m_spelFind.Value;
      }
    }

    void OnFindRefServiceItemsFound(object sender, SPELFindNET.ItemsFoundEventArgs e)
    {
      this.OnItemsFound(e);
    }
    
    /// <summary>
    /// Builds navigation XML for the current RefItemTypeName from each non-comment child of the
    /// filter's root. Each child must carry name, operator and value attributes. A conj of "" or
    /// "0" maps to ncNull and any other conj maps to ncle; a child without conj uses the overload
    /// that takes no conjunction. For example, name="SP_CircuitID" operator="=" value="7" conj="1"
    /// becomes SP_RefCircuitID = 7 with ncle.
    /// </summary>
    private string GetFilterXml(string m_additionalFilter)
    {

      NavigationXML navx = new NavigationXML();
      navx.ItemType(this.RefItemTypeName);

      XmlDocument xmlDoc = new XmlDocument();
      xmlDoc.LoadXml(m_additionalFilter);

      NavigationConjunctions conj;
      foreach (XmlNode xnItem in xmlDoc.DocumentElement.ChildNodes)
      {
        if (xnItem.NodeType != XmlNodeType.Comment)
        {
          if (xnItem.Attributes["name"].Value == "SP_CircuitID")
            xnItem.Attributes["name"].Value = "SP_RefCircuitID";
          if (xnItem.Attributes["conj"] != null)
          {
            if (xnItem.Attributes["conj"].Value == string.Empty || xnItem.Attributes["conj"].Value == "0")
              conj = NavigationConjunctions.ncNull;
            else
              conj = NavigationConjunctions.ncle;
            navx.AddFilterItem(xnItem.Attributes["name"].Value,
              xnItem.Attributes["operator"].Value,
              xnItem.Attributes["value"].Value,
            conj);
          }
          else
          {
            navx.AddFilterItem(xnItem.Attributes["name"].Value,
              xnItem.Attributes["operator"].Value,
              xnItem.Attributes["value"].Value);
          }
        }
      }

      return navx.Xml;
    }
    #endregion Helpers

  }
}
