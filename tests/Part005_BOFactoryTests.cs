/*
 * Creates the BO factory COM class through the host's program runner. It checks that OpenPBO ties
 * the parallel-equipment object to its connection, lists eight join types and refuses connection
 * 0.
 */
using System;
using System.IO;
using Xunit;

namespace Spel.Tests
{
    public class Part005_BOFactoryTests
    {
        /// <summary>The holder is filled as 105's Factory.Initialize fills it; the COM class is made as CreateObject makes it.</summary>
        [Fact]
        public void ComOpenPBOGivesTheParallelEquipmentObjectOfItsConnectionAndRefusesConnectionZero()
        {
            SpelHost.ComRuntime.Register();
            Valnovex.Spel.BO.Factory.PBOFactory = new Valnovex.Spel.BO.ParallelEquipments.PBOFactory();
            var factory = (SPELBOFactory.IBOFactory)SpelHost.Program.Run("SPELBOFactory.BOFactory", new string[0], TextWriter.Null);

            SPELPBOInf.IPBOCommon pbo = factory.OpenPBO(7);

            Assert.Equal(7, pbo.ConnectionID);
            Assert.Equal(new object[] { "Cable", "Fuse", "DisconnectSwitch", "Contactor", "OverloadRelay", "CircuitBreaker", "Starter", "OtherDisconnectEquip" }, System.Linq.Enumerable.Cast<object>(pbo.GetAllowedParallelJoinTypes()));
            // Connection 0 is refused with ArgumentException instead of giving an object.
            Assert.Throws<ArgumentException>(() => factory.OpenPBO(0));
        }
    }
}
