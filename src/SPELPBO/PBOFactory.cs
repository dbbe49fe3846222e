/*
 * Provides a COM-creatable factory whose OpenPBO passes the connection ID to the internal factory
 * and returns that object as the COM IPBOCommon, or null if it does not implement it.
 */
using System.Runtime.InteropServices;

namespace SPELPBO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComSourceInterfaces(typeof(SPELPBOInf.IPBOFactory))]
    [Guid("def37f7a-823d-4019-9389-5f4338ab6380")]
    public class PBOFactory : SPELPBOInf.IPBOFactory
    {
        public SPELPBOInf.IPBOCommon OpenPBO(int connectionID)
        {
            return Valnovex.Spel.BO.ParallelEquipments.PBOFactory.OpenPBO(connectionID) as SPELPBOInf.IPBOCommon;
        }
    }
}
