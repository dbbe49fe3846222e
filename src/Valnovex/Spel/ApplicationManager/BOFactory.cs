/*
 * Creates business-object adapters. Each call makes a new COM dispatcher from a ProgID resolved
 * once per process, opens the business object for the requested item type, binds it to a plant
 * connection and wraps it in a BOAdapter.
 */
using System;
using InteropSPELBusinessInf;
using Valnovex.Spel.BO.Common;

namespace Valnovex.Spel.ApplicationManager
{
    public class BOFactory : IBOFactory
    {
        //***********************************************************************
        //Private Variables
        //***********************************************************************
        private static readonly string _BODispatcherType = "SPELBO.BODispatcher";

        //***********************************************************************
        //Constructors
        //***********************************************************************
        public BOFactory()
        {
        }
        // Create BO common wrapper by BO type

        /// <summary>
        /// Create BO object using BO dispatcher
        /// </summary>
        /// <param name="itemType">Type of data object of BO</param>
        /// <param name="connectionID">Plant connection ID</param>
        /// <returns>BO with data</returns>
        Valnovex.Spel.BO.Common.IBOCommon Valnovex.Spel.BO.Common.IBOFactory.OpenBO(string itemType, int connectionID)
        {
            if (String.IsNullOrEmpty(itemType))                
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            // Zero is rejected before any COM object is created.
            if (connectionID == 0)
            {
                throw new ArgumentException("Illegal ConnectionID, 0", "connectionID");
            }
            IBODispatcher boDispatcher = (IBODispatcher) Microsoft.VisualBasic.Interaction.CreateObject(_BODispatcherType);
            InteropSPELBusinessInf.IBOCommon comBO= boDispatcher.OpenBO(itemType);
            // The connection is bound before the adapter is returned, so callers never receive a
            // business object without a plant connection.
            comBO.PlantConnection(connectionID);

            return new BOAdapter(comBO);
        }
    }
}
