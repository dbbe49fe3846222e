/*
 * The other piece of the partial DocumentBo: whether one of the given documents is dirty itself
 * (a template is a document too), asked through RetrieveItems like its representations.
 */
using System.Collections.Generic;
using SpelUtilities;

namespace Valnovex.Spel.BO
{
    public partial class DocumentBo
    {
        #region Private methods
        private bool DocumentOrTamplateDirty(List<string> ids)
        {
            foreach (string id in ids)
            {
                var nav = new NavigationXML();

                nav.ItemType("Document");
                nav.AddFilterItem("SP_ID", "=", id, NavigationConjunctions.and);
                nav.AddFilterItem("SP_DirtyCount", ">", "0", NavigationConjunctions.and);
                nav.AddLayoutItem("SP_ID");

                if (this.RetrieveItems(nav).Count > 0) return true;
            }
            return false;
        }
        #endregion
    }
}
