/*
 * The units of measure a load value can be shown in, for the grid's drop-down lists. The plant
 * keeps each value in the one unit its attribute holds, so the list is the value as it stands (none
 * for an empty value).
 */
using System.Collections.ObjectModel;
using Valnovex.BELTEVIK;

namespace SpelPlantItemOperCase.PresentationLayer.Models
{
    public class UoMHelper
    {
        public ObservableCollection<string> CreatUOMCollection(string value, ISPItem item, string attributeName)
        {
            ObservableCollection<string> values = new ObservableCollection<string>();
            if (!string.IsNullOrEmpty(value))
            {
                values.Add(value);
            }
            return values;
        }
    }
}
