/*
 * The contract the view model uses to pick a reference item. The caller sets the filter, the
 * selection flags and the type name, calls ShowFind, and then reads RefTypeId, RefItemTypeName and
 * RefItemTag, which stay empty until a find returns something.
 */
using System;
namespace Valnovex.Spel.EI.Services
{
  public interface IFindRefService
  {
    /// <summary>
    /// True/False if multi selection is allowed
    /// </summary>
    bool MultiSelection { get; set; }
    /// <summary>
    /// True/False if only one selection is allowed
    /// </summary>
    bool OneSelection { get; set; }
    /// <summary>
    /// Add a filter xml 
    /// </summary>
    /// <param name="strXML">filter xml</param>
    void AddFilter(String strXML);
    /// <summary>
    /// Add a view layout
    /// </summary>
    /// <param name="strViewName">view name</param>
    void AddViewLayout(String strViewName);
    /// <summary>
    /// Item found event
    /// </summary>
    /// <param name="e">event arguments</param>
    void OnItemsFound(SPELFindNET.ItemsFoundEventArgs e);
    /// <summary>
    /// Show the Find-Window
    /// </summary>
    /// <param name="strXMLItems"></param>
    void ShowFind(String strXMLItems = "");
    /// <summary>
    /// Gets the reftype Id
    /// </summary>
    string RefTypeId { get; }

    /// <summary>
    /// In FindRefService the setter stores a "Ref"-prefixed name and registers a view layout, while
    /// the getter returns the found item's type name after a successful find.
    /// </summary>
    string RefItemTypeName { get; set; }

    /// <summary>
    /// Gel Tag from FindRef Find dialog
    /// </summary>
    String RefItemTag { get; }

    /// <summary>
    /// Holds the template's Filter element XML, and an empty string means no extra filter is added
    /// before the find dialog opens.
    /// </summary>
    string Filter { get; set; }
  }
}
