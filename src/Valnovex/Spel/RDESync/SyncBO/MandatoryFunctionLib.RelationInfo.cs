/*
 * The other half of MandatoryFunctionLib: where a relationship of a Ref item type is held. The
 * relationship's other item type holds it in its table, in the column its name ends with
 * ("Cable.SP_RefEquipmentID": the RefCable a Cable uses).
 */
namespace Valnovex.Spel.RDESync.SyncBO
{
    static partial class MandatoryFunctionLib
    {
        /// <summary>
        /// Returns the column holding the Ref item's SP_ID; fills the Ref item type's table and the
        /// relation table that holds the column.
        /// </summary>
        private static string GetRelationInfo(string relationName, ref string sTableNameRight, ref string sRelationTable)
        {
            Valnovex.BELTEVIK.ISPItemRelationship relationship = RDESync.BOCommon.BODataPile.Relationships[relationName];
            bool refOnLeft = relationship.LeftItemTypeName.StartsWith("Ref");
            sTableNameRight = refOnLeft ? relationship.LeftItemTypeName : relationship.RightItemTypeName;
            sRelationTable = refOnLeft ? relationship.RightItemTypeName : relationship.LeftItemTypeName;
            return relationName.Substring(relationName.LastIndexOf('.') + 1);
        }
    }
}
