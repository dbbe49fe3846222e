/*
 * Builds the synchronization view model that fits the request: one template cable, a list of cable
 * IDs, or no filter. It shows that view model in the SyncGlands dialog through
 * Helpers.ShowWindowDialog, which blocks until the dialog closes. The application manager and the
 * select-list reader factory are taken once in the constructor and handed to each view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InteropSpelHtmlHelp;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    public class GlandSync
    {
        public IBOCommon BO { get; private set; }

        public IAppMgr AppMgr { get; private set; }

        public ISelectListReadersFactory SelectListReadersFactory { get; private set; }

        /// <summary>
        /// Static copy of the application manager. Every GlandSync that is constructed overwrites
        /// it, so all instances share the most recent one.
        /// </summary>
        public static IAppMgr ApplicationMgr { get; private set; }


        public GlandSync(IAppMgr appMgr, ISelectListReadersFactory selectListReaderFactory)
        {

            if (appMgr == null)
                throw new ArgumentNullException("appMgr", "appMgr is null.");

            if (selectListReaderFactory == null)
                throw new ArgumentNullException("selectListReaderFactory", "selectListReaderFactory is null.");

            AppMgr = appMgr;
            // BO is null when the application manager does not also implement IBOCommon.
            BO = appMgr as IBOCommon;
            SelectListReadersFactory = selectListReaderFactory;
            ApplicationMgr = appMgr;
        }

        /// <summary>
        /// Pulls both dependencies from Factory and builds the reader factory over the BOCommon
        /// object that Factory returns.
        /// </summary>
        public GlandSync()
            : this(Factory.GetAppMgr(),new SelectListReadersFactory(Factory.GetBOCommon()))
        { }


        public void SyncRefCables(string refCableID, SyncSide syncSide)
        {
            SyncCablesViewModel syncRefCablesVM;

            SyncRefCablesCableViewModel syncSelectedRefCablesCablesVM = new SyncRefCablesCableViewModel(AppMgr, SelectListReadersFactory,syncSide, refCableID);
            syncRefCablesVM = syncSelectedRefCablesCablesVM;

            SyncGlands syncRefCablesWindow = new SyncGlands();
            Helpers.ShowWindowDialog(syncRefCablesWindow, syncRefCablesVM);
        }
 
        public void SyncRefCables()
        {
            // An empty ID together with SyncSide.Both opens the dialog without a chosen template
            // cable.
            SyncRefCables(string.Empty, SyncSide.Both);
        }

        public void SyncRefCables(ISPELItemsCollection cables)
        {

            if (cables == null)
                throw new ArgumentNullException("cables", "cables is null.");

            // Select is deferred, so the IDs are read from the collection again each time the
            // sequence is enumerated below.
            IEnumerable<string> cableIDs = cables.Select(c => c.ID);
            SyncRefCables(cableIDs);
        }

        public void SyncRefCables(IEnumerable<string> cableIDs)
        {
            if (cableIDs == null)
                throw new ArgumentNullException("cableIDs", "cableIDs is null.");

            SyncCablesViewModel syncRefCablesVM;
            if (cableIDs.Any())
            {

                CompoundFilter filters = null;
                // Each selected ID adds one SP_ID equality filter to a single compound filter over
                // cables.
                filters = new CompoundFilter(NavigationConjunctions.and, "cables");
                foreach (string idCable in cableIDs)
                {
                    filters.AddFilter(new Filter("SP_ID", "=", idCable, NavigationConjunctions.or));
                }

                SyncFilteredCablesViewModel syncSelectedRefCablesCablesVM = new SyncFilteredCablesViewModel(AppMgr, SelectListReadersFactory, filters,SyncSide.Both,!cableIDs.Any());
                syncRefCablesVM = syncSelectedRefCablesCablesVM;
            }
            else
            {
                // An empty ID list falls back to the same unfiltered dialog that SyncRefCables()
                // opens.
                syncRefCablesVM = new SyncRefCablesCableViewModel(AppMgr, SelectListReadersFactory, SyncSide.Both, string.Empty);
            }

            
                SyncGlands syncRefCablesWindow = new SyncGlands();
                Helpers.ShowWindowDialog(syncRefCablesWindow, syncRefCablesVM);
          
        }
    }
}
