/*
 * Links and unlinks plant items through the host's association service. 105's AssociateAdapter
 * implements it; 105's Factory.GetAssociate hands it out. AssociateDirection is cast by value to
 * the COM association's own enum.
 */
using System.Collections.Generic;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.BO.Common
{
    public enum AssociateDirection
    {
        AD_NONE = 0,
        arForward = 1,
        adiChildren = 2,
        arDisassociate = 3
    }

    public interface IAssociate
    {
        void AssociateItems(string sourceID, string targetID, string sourceItemType, string targetItemType, AssociateDirection direction);
        void AssociateItems(string sourceID, string targetID, string sourceItemType, string targetItemType);
        void AssociateItems(ISPELItem source, ISPELItem target, AssociateDirection direction);
        void Disassociate(ISPELItem item, string currentParentID);
        List<object> ServiceRequest(string requestName, Dictionary<string, object> inParams);
    }
}
