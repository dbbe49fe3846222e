using System.Collections.Generic;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    /// <summary>
    /// Represents a list of relation associated with an IRItem
    /// </summary>
    public class IRRelationsList : List<IRRelation>
    {
   }
}
