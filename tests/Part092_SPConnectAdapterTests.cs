using System;
using System.Data;
using System.IO;
using BELTEVIK.SPConnectAdapter;
using Valnovex.BELTEVIK.StandIn;
using Xunit;
using Factory = BELTEVIK.SPConnectAdapter.ConnectionFactory;

namespace Spel.Tests
{
    /// <summary>
    /// Oracle connections answer on the plant; SQL Server ones on the server named by SPEL_SQLSERVER,
    /// which is not set here, and SQL Anywhere ones on an ODBC data source, which is not here either.
    /// </summary>
    public class Part092_SPConnectAdapterTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part092_SPConnectAdapterTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        private static IConnection Create(Factory.CF_DBCONNECT_IMPL impl, Factory.CF_DATABASE_TYPE type, string server = "Plant1")
            => Factory.CreateConnection(impl, type, new BELTEVIKConnectionInfo { Server = server, Database = "Plant1", Uid = "spel", Pwd = "spel" });

        [Theory]
        [InlineData(Factory.CF_DBCONNECT_IMPL.dbConnImpl_SPI)]
        [InlineData(Factory.CF_DBCONNECT_IMPL.dbConnImpl_BELTEVIK)]
        public void OracleConnectionQueriesToATableAndCopiesABlobOnThePlant(Factory.CF_DBCONNECT_IMPL impl)
        {
            using (IConnection connection = Create(impl, Factory.CF_DATABASE_TYPE.dbType_Oracle))
            {
                IAdapterDBConnection db = connection.openedConnection(out string error);
                Assert.Equal("", error);
                Assert.Equal(0, db.ExecuteCommand("INSERT INTO Motor (SP_ID, ItemTag, RatedVoltage) VALUES ('M0301', 'M-301', 6600)"));

                DataTable table = db.GetResults("SELECT ItemTag FROM Motor WHERE RatedVoltage = 6600");
                Assert.Equal("M-301", table.Rows[0]["Column_1"]);
                int binds = 1, types = 0;
                object values = new object[] { 400L };
                Assert.Equal(2, db.GetBoundResults("SELECT ItemTag, RatedVoltage FROM Motor WHERE RatedVoltage = ?", ref binds, ref types, ref values).Rows.Count);

                string file = Path.GetTempFileName(), copy = file + ".copy";
                File.WriteAllBytes(file, new byte[] { 0, 1, 2, 255 });
                IAdapterDBBlob blob = db.Blob;
                Assert.Equal(0, blob.CopyFileToBlob(file, "DocumentFile", "FileData", "DocumentID", "D0001"));
                Assert.Equal(0, blob.CopyBlobToFile(copy, "DocumentFile", "FileData", "DocumentID", "D0001"));
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                Assert.Equal(1, blob.CopyBlobToFile(copy, "DocumentFile", "FileData", "DocumentID", "D0009"));
                Assert.Contains("No row", blob.LastErrorMessage);
                blob.DisConnect();
                Assert.Throws<BlobDisconnectedException>(() => blob.LastErrorMessage);

                var exception = Assert.Throws<ConnectionAdpterException>(() => db.GetResults("SELECT Tag FROM Nowhere"));
                Assert.Contains("Nowhere", exception.Message);
            }
        }

        [Fact]
        public void ServerConnectionsEndAtTheConnectionErrorWhenNoServerAnswers()
        {
            string server = Environment.GetEnvironmentVariable("SPEL_SQLSERVER");
            if (server != null) return;
            foreach (var (impl, type) in new[] {
                (Factory.CF_DBCONNECT_IMPL.dbConnImpl_SPI, Factory.CF_DATABASE_TYPE.dbType_SQLServer),
                (Factory.CF_DBCONNECT_IMPL.dbConnImpl_BELTEVIK, Factory.CF_DATABASE_TYPE.dbType_SQLServer),
                (Factory.CF_DBCONNECT_IMPL.dbConnImpl_SPI, Factory.CF_DATABASE_TYPE.dbType_SQLAnywhere) })
            {
                IConnection connection = Create(impl, type, server);
                Assert.NotNull(connection);
                Assert.Null(connection.openedConnection(out string error));
                Assert.NotEqual("", error);
            }
            Assert.Null(Create(Factory.CF_DBCONNECT_IMPL.dbConnImpl_BELTEVIK, Factory.CF_DATABASE_TYPE.dbType_SQLAnywhere));
        }

        [Fact]
        public void SchemaMatchesOnlyAnOpenBeltevikConnectionAndAClosedSpiConnectionRefusesCalls()
        {
            var beltevik = (BELTEVIKOracle)Create(Factory.CF_DBCONNECT_IMPL.dbConnImpl_BELTEVIK, Factory.CF_DATABASE_TYPE.dbType_Oracle);
            Assert.False(beltevik.isSchemaExists("Plant1", "", "spel"));
            beltevik.openedConnection(out _);
            Assert.True(beltevik.isSchemaExists("Plant1", "", "spel"));
            Assert.False(beltevik.isSchemaExists("Plant1", "", "other"));

            IAdapterDBConnection spi = Create(Factory.CF_DBCONNECT_IMPL.dbConnImpl_SPI, Factory.CF_DATABASE_TYPE.dbType_Oracle).openedConnection(out _);
            Assert.Equal(0, spi.CloseConnection());
            Assert.Throws<ConnectionAdpterException>(() => spi.ExecuteCommand("DELETE FROM Motor"));
        }
    }
}
