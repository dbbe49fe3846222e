/*
 * Opens a plant-design business object for a nonzero connection ID through the factory in the
 * shared Factory holder, and returns it to COM callers as the SPELPBOInf interface. A factory must
 * be assigned to Factory.PBOFactory before OpenPBO is called.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Valnovex.Spel.BO;
using Valnovex.Spel.BO.ParallelEquipments;
using Valnovex.Spel.BO.Common;

namespace SPELBOFactory
{
    /// <summary>
    /// COM-visible entry point that opens a PBO for a connection.
    /// 
    /// Keep the Guid stable unless the COM contract of this class changes.
    /// </summary>
    [Guid( "4fcdac5b-1e2a-49e8-8e89-d723e909828c" )]
    [ComVisible( true )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComSourceInterfaces( typeof( IBOFactory ) )]
    public class BOFactory : IBOFactory
    {
        public SPELPBOInf.IPBOCommon OpenPBO( int connectionID )
        {
            if( connectionID == 0 )
            {
                throw new ArgumentException( "Illegal ConnectionID, 0", "connectionID" );
            }

            IPBOFactory PBOFactory;
            Valnovex.Spel.BO.ParallelEquipments.IPBOCommon PBO;

            SPELPBOInf.IPBOCommon comPBO;

            PBOFactory = Valnovex.Spel.BO.Factory.PBOFactory;
            PBO = PBOFactory.OpenPBO( connectionID );
            // The as cast yields null, not an exception, when the opened object lacks the COM
            // interface.
            comPBO = PBO as SPELPBOInf.IPBOCommon;

            return comPBO;
        }
    }
}
