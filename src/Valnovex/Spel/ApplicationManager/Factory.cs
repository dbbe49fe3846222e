/*
 * Holds one application manager for the whole process, creates it through COM from its ProgID on
 * first use, and hands it out under three interfaces. Initialize also installs the business object
 * factories on BO.Factory. Terminate closes and clears the manager, so the next access initializes
 * it again. Associates and reporters are created on each call, while the connection pool is
 * created once and kept even after Terminate.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;
    using InteropSPELAppBrokerInf;
    using InteropSPELAppMgrInf;
    using InteropSPELCOInf;
    using Valnovex.Spel.BO.Common;

    public static class Factory
    {
        /// <summary>
        /// The ProgIDs of the COM classes; CreateObject fails when one is not registered, and
        /// Initialize logs that error.
        /// </summary>
        private static string _AppMgrType    = "SPELAppMgr.AppMgr";
        private static string _AssociateType = "SPELBO.Associate";
        
        private static IConnectionPool _connectionPool;

        private static AppMgr _appMgr;
        private static AppMgr AppMgr
        {
            get
            {
                if (_appMgr == null)
                {
                    Initialize();
                }
                return _appMgr;
            }
        }

        public static IAppMgr GetAppMgr()
        {
            return AppMgr;
        }

        public static IBOCommon GetBOCommon()
        {
            return AppMgr;
        }
        public static BO.ParallelEquipments.IPBOCommon GetPBOCommon()
        {
            return AppMgr;
        }

        public static IAssociate GetAssociate(int connectionId = 0)
        {
            return new AssociateAdapter(connectionId);
        }

        public static IReporter GetAppBroker()
        {
            return new InteropSPELAppBroker.ReporterClass();
        }

        public static IConnection GetConnection(int connectionID)
        {
            if (_connectionPool == null)
            {
                _connectionPool = new InteropSPELCO.ConnectionPoolClass();
            }

            // The pool is built on the first request; indexing it returns the connection for the
            // given ID.
            return _connectionPool[connectionID];
        }

        internal static InteropSPELBusinessInf.IAssociate CreateComAssociate(int connectionId = 0)
        {
            var associate =  (InteropSPELBusinessInf.IAssociate)Microsoft.VisualBasic.Interaction.CreateObject(_AssociateType);
            // Zero selects the application manager's connection: connectionId 0 gives AppMgr's
            // ConnectionID, while 7 stays 7. Reading AppMgr here may trigger Initialize.
            associate.ConnectionID = (connectionId == 0) ? ((IAppMgr)AppMgr).ConnectionID : connectionId; 
            return associate;
        }

        public static void Initialize()
        {
            try
            {
                var appMgr = (InteropSPELAppMgrInf.IAppMgr)Microsoft.VisualBasic.Interaction.CreateObject(_AppMgrType);
                _appMgr = new AppMgr(appMgr);

                IBOFactory BOFactory = new BOFactory();
                BO.Factory.BOFactory = BOFactory;

                BO.ParallelEquipments.IPBOFactory PBOFactory = new BO.ParallelEquipments.PBOFactory();
                BO.Factory.PBOFactory                        = PBOFactory;
            }
            catch (Exception e)
            {
                // The error is logged and then rethrown, so the caller still receives the original
                // exception.
                Logging.QuickLog.Write(e);
                throw;
            }
        }

        public static void Terminate()
        {
            if (_appMgr != null)
            {
                _appMgr.Close();
                _appMgr = null;
            }
        }
    }
}
