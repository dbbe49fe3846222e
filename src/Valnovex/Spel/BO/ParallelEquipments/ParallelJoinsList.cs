/*
 * Holds the joins of one parallel equipment, filled from the database by Refresh. It gives
 * automation clients a lookup by one-based position or by join SP_ID.
 */
using System;
using System.Collections.Generic;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Description of ParallelJoinsList.
    /// </summary>
    internal class ParallelJoinsList : List<IParallelJoin>, IParallelJoinsList, SPELPBOInf.IParallelJoinsList
    {
        public IParallelEquipment ParallelEquipment { get; private set; }
        public ParallelJoinsList(IParallelEquipment parallelEquipment)
		{
            this.ParallelEquipment = parallelEquipment;
		}
        public void Refresh()
        {
            // The connection ID is taken through ParallelEquipment.Chain.Navigator, so the owning
            // equipment must already belong to a chain with a navigator. The opened object is cast
            // to PBOCommon, which supplies FillParallelJoins.
            var pbo = PBOFactory.OpenPBO(this.ParallelEquipment.Chain.Navigator.ConnectionID) as PBOCommon;
            pbo.FillParallelJoins(this, this.ParallelEquipment.Chain.Navigator.ConnectionID);
        }

        #region SPELPBOInf.IParallelJoinsList Members

        int SPELPBOInf.IParallelJoinsList.Count
        {
            get { return this.Count; }
        }

        SPELPBOInf.IParallelJoin SPELPBOInf.IParallelJoinsList.this[object indexOrKey]
        {
            get
            {
                // A null key returns null. A key that parses as an integer is a one-based
                // position, so 2 returns the second join, and 0 or a number beyond Count throws.
                if (indexOrKey != null)
                {
                    string key = indexOrKey.ToString();
                    int numKey;
                    if (Int32.TryParse(key, out numKey))
                    {
                        return this[numKey - 1] as SPELPBOInf.IParallelJoin;
                    }
                    else
                    {
                        foreach (var item in this)
                        {
                            if (item.SP_ID == key)
                            {
                                return item as SPELPBOInf.IParallelJoin;
                            }
                        }
                    }
                }
                return null;
            }
        }

        SPELPBOInf.IParallelEquipment SPELPBOInf.IParallelJoinsList.ParallelEquipment
        {
            get { return this.ParallelEquipment as SPELPBOInf.IParallelEquipment; }
        }

        void SPELPBOInf.IParallelJoinsList.Refresh()
        {
            this.Refresh();
        }

        #endregion
    }
}
