using System;
using System.IO;
using Mono.Data.Sqlite;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.DocumentStatus;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part006_DocumentStatusTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part006_DocumentStatusTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        [Fact]
        public void ADocumentLockedByAnotherUserIsLockedByUserAndNamesTheHolder()
        {
            using (var command = new SqliteCommand("UPDATE Document SET SP_LockedBy = 'OTHER\\Planner DESK-7' WHERE SP_ID = 'D0002'", Plant.Connection))
                command.ExecuteNonQuery();

            string description;
            DocumentStatusTypes status = new DocumentStatusUtils().GetDocumentStatus("D0002", out description);

            Assert.Equal(DocumentStatusTypes.LockedByUser, status);
            Assert.Equal("other\\planner desk-7", description);
        }
    }
}
