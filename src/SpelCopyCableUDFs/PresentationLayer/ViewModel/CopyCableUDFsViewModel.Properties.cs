/*
 * Fills the property rows for the selected cable item type: the properties that the type and its
 * reference type (Ref + type, e.g. RefCable) both have, since CreateCableFlg reads each ticked one
 * from both. A row is ticked when the sync list holds it with flag 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.BELTEVIK;
using Valnovex.Spel.WPF.Utilities;

namespace SpelCopyCableUDFs.PresentationLayer.ViewModel
{
    public partial class CopyCableUDFsViewModel
    {
        private void FillPropertyOfSelectedItemType(string itemType)
        {
            _propertyDetails.Clear();
            try
            {
                if (_itemTypes == null)
                    _itemTypes = _BOCommon.BODataPile.ISPItemTypes;
                var types = new List<ISPItemType>();
                foreach (ISPItemType type in _itemTypes)
                    types.Add(type);
                _attributions = types.First(t => t.Name == itemType).Attributions;
                _attributionsRefs = types.First(t => t.Name == "Ref" + itemType).Attributions;
                HashPropery = new HashSet<string>();
                foreach (ISPAttribution attribution in _attributionsRefs)
                    HashPropery.Add(attribution.Name.ToString());
                InitSynchDataTable();
                foreach (ISPAttribution attribution in _attributions)
                {
                    string name = attribution.Name.ToString();
                    if (!HashPropery.Contains(name))
                        continue;
                    var property = new SpelProperty(name, itemType, attribution.DisplayName) { Parent = this };
                    string value;
                    property.SetIsSelected(TryFindPropertyInSyncPropDataTable(name, out value) && value == "1", false);
                    _propertyDetails.Add(property);
                }
                UpdateAllSelected();
            }
            catch (Exception ex)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(ex));
            }
        }
    }
}
