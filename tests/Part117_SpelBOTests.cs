/*
 * Exercises the Representation and DocumentBo business objects against the Plant1 stub plant. Each
 * test checks results both through navigation queries and through direct SQL on the plant's SQLite
 * connection. xUnit builds a new instance per test, so the constructor's setup and Dispose's
 * teardown wrap every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SpelUtilities;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.BO;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part117_SpelBOTests : IDisposable
    {
        /// <summary>
        /// The path is resolved from the test binary's base directory, four levels up, to reach the
        /// stub plant script.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part117_SpelBOTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            // This undoes the case name that the title-block test sets on the connection, so it
            // doesn't linger once that test ends.
            Factory.GetConnection(Factory.GetAppMgr().ConnectionID).ActiveCaseName = string.Empty;
            Factory.Terminate();
        }

        /// <summary>
        /// Builds a query for one item type with a single equality filter, which is enough for
        /// every lookup in these tests.
        /// </summary>
        private static NavigationXML Query(string itemType, string attribute, string value)
        {
            var nav = new NavigationXML();
            nav.ItemType(itemType);
            nav.AddFilterItem(attribute, "=", value);
            return nav;
        }

        private static object Run(string sql, params object[] values)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void RepresentationRetrievesCreatesCopiesRelatesAndDeletesItems()
        {
            var bo = new Representation(Factory.GetAppMgr().ConnectionID);
            // The stub plant holds two revisions for document D0001; the assertion at the end of
            // the test checks that they are left untouched.
            Assert.Equal(2, bo.RetrieveItems(Query("Revision", "SP_DocumentID", "D0001")).Count);

            ISPItem revision = bo.CreateItem("Revision");
            revision.Attributes["SP_DocumentID"].Value = "D0002";
            revision.Attributes["Revision"].Value = "A";
            bo.SaveItem(revision);
            // CreateItem given an existing item makes a copy; once saved, it gets its own ID while
            // keeping Revision "A".
            ISPItem copy = bo.CreateItem(revision);
            bo.SaveItem(copy);

            ISPItems stored = bo.RetrieveItems(Query("Revision", "SP_DocumentID", "D0002"));
            Assert.Equal(2, stored.Count);
            Assert.NotEqual(revision.ID, copy.ID);
            // The retrieved collection is indexed from one here, so [1] is the only match.
            Assert.Equal("A", Convert.ToString(bo.RetrieveItems(Query("Revision", "SP_ID", copy.ID))[1].Attributes["Revision"].Value));

            // Relates document D0002 to the new revision; the SQL check expects the document as
            // LeftID and the revision as RightID.
            bo.Relate(bo.RetrieveItems(Query("Document", "SP_ID", "D0002"))[1], revision, "DocumentRevision");
            Assert.Equal(1L, Run("SELECT COUNT(*) FROM ItemRelationship WHERE RelationName = 'DocumentRevision' AND LeftID = 'D0002' AND RightID = @p0", revision.ID));

            // Deleting by query removes both D0002 revisions and leaves D0001's two.
            bo.DeleteItems(Query("Revision", "SP_DocumentID", "D0002"));
            Assert.Equal(0, bo.RetrieveItems(Query("Revision", "SP_DocumentID", "D0002")).Count);
            Assert.Equal(2, bo.RetrieveItems(Query("Revision", "SP_DocumentID", "D0001")).Count);
        }

        [Fact]
        public void HasDirtyDocumentFindsADocumentWithADirtyRepresentation()
        {
            var documents = new DocumentBo(Factory.GetAppMgr().ConnectionID);

            // The list is dirty only because D0002 is in it, since D0001 alone isn't; an empty
            // list is never dirty.
            Assert.True(documents.HasDirtyDocument(new List<string> { "D0001", "D0002" }));
            Assert.False(documents.HasDirtyDocument(new List<string> { "D0001" }));
            Assert.False(documents.HasDirtyDocument(new List<string>()));
        }

        [Fact]
        public void ADirtyDocumentItselfIsDirtyWithoutItsRepresentations()
        {
            // A nonzero dirty count on the document row is enough without any dirty
            // representation.
            Run("UPDATE Document SET SP_DirtyCount = 2 WHERE SP_ID = 'D0001'");

            Assert.True(new DocumentBo(Factory.GetAppMgr().ConnectionID).HasDirtyDocument(new List<string> { "D0001" }));
        }

        [Fact]
        public void ADirtySymbolOrConnectorCountsOnlyWithoutAPlantItem()
        {
            var documents = new DocumentBo(Factory.GetAppMgr().ConnectionID);
            // P0001 is dirty but tied to a plant item, so it doesn't count; the inserted P0003 has
            // no plant item and class 340, and it does count.
            Run("UPDATE Representation SET SP_DirtyCount = 1 WHERE SP_ID = 'P0001'");
            Assert.False(documents.HasDirtyDocument(new List<string> { "D0001" }));

            Run("INSERT INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount) VALUES ('P0003', 'D0001', NULL, 340, 1)");
            Assert.True(documents.HasDirtyDocument(new List<string> { "D0001" }));
        }

        [Fact]
        public void RetrieveDirtyCountReadsTheDirtyCountsOfTheIdsAskedOnly()
        {
            // Only the two asked ids come back, keyed by SP_ID, with their stored counts of 0 and
            // 1.
            ISPItems items = new Representation(Factory.GetAppMgr().ConnectionID).RetrieveDirtyCount(new List<string> { "P0001", "P0002" }, "Representation");

            Assert.Equal(2, items.Count);
            Assert.Equal(0, Convert.ToInt32(items["P0001"].Attributes["SP_DirtyCount"].Value));
            Assert.Equal(1, Convert.ToInt32(items["P0002"].Attributes["SP_DirtyCount"].Value));
        }

        [Fact]
        public void GeneralTitleBlockValuesComeFromTheSiteTheProjectAndTheConnection()
        {
            int connectionID = Factory.GetAppMgr().ConnectionID;
            var documents = new DocumentBo(connectionID);
            // Sets the case name that activeoperatingcasename reads; Dispose clears it again.
            Factory.GetConnection(connectionID).ActiveCaseName = "Normal";

            Assert.Equal(Environment.MachineName, documents.RetrieveGeneralTitleBlockValue("SiteName"));
            Assert.Equal("Normal", documents.RetrieveGeneralTitleBlockValue("activeoperatingcasename"));
            Assert.Equal("Plant1", documents.RetrieveGeneralTitleBlockValue("PlantName"));
            Assert.Equal(string.Empty, documents.RetrieveGeneralTitleBlockValue("Revision"));
            // An unknown name or a null name both give an empty string rather than an error.
            Assert.Equal(string.Empty, documents.RetrieveGeneralTitleBlockValue(null));
        }
    }
}
