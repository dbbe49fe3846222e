/*
 * Represents one join between items of a parallel equipment, holding its own SP_ID, the two joined
 * item IDs and the owning equipment. The item objects are not read until Item1 or Item2 is used.
 * They then come from the owning equipment's reader, so the owner must be the concrete
 * ParallelEquipment class. ToString and the client interface members build on those lazily loaded
 * values.
 */
using Valnovex.Spel.SpelItems;
namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Description of ParallelJoin.
    /// </summary>
    internal class ParallelJoin : IParallelJoin, SPELPBOInf.IParallelJoin
    {
        /// <summary>
        /// Caches for Item1 and Item2. Each is filled on first use and then reused, so the reader
        /// is asked at most once per item unless it returns null.
        /// </summary>
        ISPELItem m_objSPELItem1;
        ISPELItem m_objSPELItem2;
        #region IParallelJoin Interface
        /// <summary>
        /// Gets the SP_ID value
        /// </summary>
        public string SP_ID { get; private set; }
        /// <summary>
        /// Gets the ID of the first item
        /// </summary>
        public string Join1ID { get; private set; }
        /// <summary>
        /// Gets an SPELItem for the first item
        /// </summary>
        public SpelItems.ISPELItem Item1
        {
            get
            {
                if (m_objSPELItem1 == null)
                {
                    // Any other implementation of the owning equipment makes this cast throw
                    // InvalidCastException.
                    m_objSPELItem1 = ((ParallelEquipment)this.ParallelEquipment).Reader.GetItem(Join1ID);
                }
                return m_objSPELItem1;
            }
        }

        /// <summary>
        /// Gets the ID of the second item
        /// </summary>
        public string Join2ID { get; private set; }
        /// <summary>
        /// Gets an SPELItem for the second item
        /// </summary>
        public SpelItems.ISPELItem Item2
        {
            get
            {
                if (m_objSPELItem2 == null)
                {
                    m_objSPELItem2 = ((ParallelEquipment)this.ParallelEquipment).Reader.GetItem(Join2ID);
                }
                return m_objSPELItem2;
            }
        }

        /// <summary>
        /// Gets the IParallelEquipment corresponding to this parralel join
        /// </summary>
        public IParallelEquipment ParallelEquipment { get; private set; }
        #endregion
        public ParallelJoin(IParallelEquipment parallelEquipment, string spid, string join1ID, string join2ID)
        {
            SP_ID = spid;
            Join1ID = join1ID;
            Join2ID = join2ID;
            ParallelEquipment = parallelEquipment;
        }
        public override string ToString()
        {
            // Forces both items to load and reads their ItemTag attributes, giving for example
            // T1->T2. The first call can cost two reader calls.
            return Item1.Attributes["ItemTag"].Value + "->" + Item2.Attributes["ItemTag"].Value;
        }

        #region IParallelJoin Members
        string SPELPBOInf.IParallelJoin.Join1ID
        {
            get { return this.Join1ID; }
        }
        string SPELPBOInf.IParallelJoin.Join2ID
        {
            get { return this.Join2ID; }
        }
        SPELPBOInf.IParallelEquipment SPELPBOInf.IParallelJoin.ParallelEquipment
        {
            get { return this.ParallelEquipment as SPELPBOInf.IParallelEquipment; }
        }
        #endregion

        #region ** SPELPBOInf.IParallelJoin Interface **
        string SPELPBOInf.IParallelJoin.SP_ID
        {
            get { return this.SP_ID; }
        }

        string SPELPBOInf.IParallelJoin.ToString
        {
            get { return this.ToString(); }
        }
        /// <summary>
        /// Left and right IDs come from SelectFirstID and SelectSecondID rather than directly from
        /// Join1ID and Join2ID.
        /// </summary>
        string SPELPBOInf.IParallelJoin.LeftItemID
        {
            get { return this.SelectFirstID(); }
        }

        string SPELPBOInf.IParallelJoin.RightItemID
        {
            get { return this.SelectSecondID(); }
        }
        #endregion
    }
}
