/*
 * Translates the program's own duplication modes into the COM business layer's DuplicationMethod
 * values and gives display names for item types. Both are stateless static helpers.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.API.SPEL
{
    public static class SPELCommon
    {
        /// <summary>
        /// Maps each defined mode one to one. Any other value, such as (SPELDuplicateMethod)0,
        /// reaches the default branch and throws ArgumentOutOfRangeException.
        /// </summary>
        public static InteropSPELBusinessInf.DuplicationMethod GetMappedDuplicationMethod(SPELDuplicateMethod duplicateMethod)
        {
            switch (duplicateMethod)
            {
                case SPELDuplicateMethod.Catalog2Catalog:
                    return InteropSPELBusinessInf.DuplicationMethod.dimCatalogToCatalog;
                case SPELDuplicateMethod.Catalog2Project:
                    return InteropSPELBusinessInf.DuplicationMethod.dimCatalogToProject;
                case SPELDuplicateMethod.Project2Project:
                    return InteropSPELBusinessInf.DuplicationMethod.dimProjectToProject;
                case SPELDuplicateMethod.RefPlant2Plant:
                    return InteropSPELBusinessInf.DuplicationMethod.dimRefPlantToPlant;
                case SPELDuplicateMethod.RefRDE2RDE:
                    return InteropSPELBusinessInf.DuplicationMethod.dimRefRDEToRDE;
                default:
                    throw new ArgumentOutOfRangeException("Not valid parameter");
            }
        }

        public enum SPELDuplicateMethod
        {
            Project2Project = 1,
            Catalog2Catalog = 2,
            Catalog2Project = 3,
            RefPlant2Plant = 4,
            RefRDE2RDE = 5
        }

        /// <summary>
        /// Only Motor and Cable have entries, so indexing with SpelItemTypes.Other throws
        /// KeyNotFoundException. Use TryGetValue when the type may be Other.
        /// </summary>
        public static Dictionary<SpelItemTypes, string> SpelItemTypeNames = new Dictionary<SpelItemTypes, string>{ {SpelItemTypes.Motor, "Motor"}, { SpelItemTypes.Cable, "Cable"}};

        public enum SpelItemTypes
        {
            Motor, Cable, Other
        }
    }
}

// 082's LMADataSource and LMAItem import this namespace of the business-object library and use
// none of its types; declared here so that the import stands.
namespace Valnovex.Spel.BO.SPELICommon
{
}
