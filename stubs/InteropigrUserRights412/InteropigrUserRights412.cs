/*
 * Stand-in for the native user-rights server's type library InteropigrUserRights412 (UserRightsClass,
 * ISPUserRights, SPUserRightCategories), with the members 045 calls. The rights are the plant's:
 * table UserRight (Category, Rights) of the run's plant file, by the category's number; a category
 * the plant doesn't list gives full control, as for the plant's own administrator.
 */
using System;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;

namespace InteropigrUserRights412
{
    public enum SPUserRightCategories
    {
        SP_USER_RIGHT_CREATE_COMPANY = 1,
        SP_USER_RIGHT_CREATE_CATALOG = 2,
        SP_USER_RIGHT_CREATE_SPEC = 3,
        SP_USER_RIGHT_CREATE_SPEC_BREAK = 4
    }

    public interface ISPUserRights
    {
        void Initialize(ISPDataPile dataPile, string plantPath);
        SPUserRightsValue GetUserRight(SPUserRightCategories category);
    }

    public class UserRightsClass : ISPUserRights
    {
        public void Initialize(ISPDataPile dataPile, string plantPath)
        {
        }

        public SPUserRightsValue GetUserRight(SPUserRightCategories category)
        {
            if (Plant.Columns("UserRight").Count == 0)
                return SPUserRightsValue.SPUserRightsFullControl;
            object rights = Plant.Command("SELECT Rights FROM UserRight WHERE Category = @p0", (int)category).ExecuteScalar();
            return rights == null || rights is DBNull ? SPUserRightsValue.SPUserRightsFullControl : (SPUserRightsValue)Convert.ToInt32(rights);
        }
    }
}
