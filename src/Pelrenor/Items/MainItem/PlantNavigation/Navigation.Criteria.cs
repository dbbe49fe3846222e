/*
 * The other half of Navigation: the criterion its callers add. The navigation's filter is made on
 * the first criterion, for the item type of the view the constructor selected.
 */
namespace Pelrenor.Items.MainItem.PlantNavigation
{
    using Valnovex.BELTEVIK;

    public partial class Navigation
    {
        /// <summary>
        /// Adds a criterion to the navigation object
        /// </summary>
        /// <param name="sourceAttName">AttName</param>
        /// <param name="criterionOperator">Criterion operator</param>
        /// <param name="value">value</param>
        /// <param name="conjunction">joins the criterion to the one before</param>
        /// <returns>ISPCriterionNET object</returns>
        public ISPCriterionNET AddCriterion(string sourceAttName, string criterionOperator, string value, NavigationConjunctions conjunction)
        {
            this.CheckIfDisposed();
            if (this.objNav.Filter == null)
            {
                ISPFilter filter = new WelleLia.SPFilterClass() as ISPFilter;
                filter.ItemType = this.objNav.View.Name;
                this.objNav.Filter = filter;
            }
            object key = null;
            ISPCriterion criterion = this.objNav.Filter.get_Criteria().AddNew(ref key);
            criterion.SourceAttributeName = sourceAttName;
            criterion.Operator = criterionOperator;
            criterion.let_Conjunctive(conjunction.ToString());
            ISPCriterionNET criterionNet = criterion as ISPCriterionNET;
            criterionNet.let_ValueAttribute(value);
            return criterionNet;
        }
    }
}
