/*
 * Keeps parallel equipments in insertion order and gives automation clients a lookup that accepts
 * either a one-based position or an SP_ID.
 */
using System;
using System.Collections.Generic;
namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Description of ParallelEquipmentList.
    /// </summary>
    internal class ParallelEquipmentsList : List<IParallelEquipment>, IParallelEquipmentsList, SPELPBOInf.IParallelEquipmentsList
    {
        #region SPELPBOInf.IParallelEquipmentsList Members

        int SPELPBOInf.IParallelEquipmentsList.Count
        {
            get { return this.Count; }
        }

        SPELPBOInf.IParallelEquipment SPELPBOInf.IParallelEquipmentsList.this[object indexOrKey]
        {
            get
            {
                string key = indexOrKey.ToString();
                int numKey;
                // Any key that parses as an integer is taken as a one-based position. So "1"
                // returns the first entry, and zero or an out-of-range number throws from the list
                // indexer. An SP_ID made only of digits can never be found by key.
                if (Int32.TryParse(key, out numKey))
                {
                    return this[numKey - 1] as SPELPBOInf.IParallelEquipment;
                }
                else
                {
                    foreach (var item in this)
                    {
                        if (item.SP_ID == key)
                        {
                            return item as SPELPBOInf.IParallelEquipment;
                        }
                    }
                }
                return null;
            }
        }

        #endregion
    }
}
