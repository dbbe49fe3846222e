/*
 * Opens the first stub plant, edits its Document, Project and PlantSettings tables with SQL, and
 * checks what GetDocumentStatus reports. The reported states are a lock by another user, a lock by
 * the current user, read-only access rights, or the as-build lock. The constructor opens the plant
 * and starts the factories before each test, and Dispose terminates them after.
 */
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
            // The lock value has the same form as the current-user value built in the next test:
            // an identity, a space, then a machine name.
            using (var command = new SqliteCommand("UPDATE Document SET SP_LockedBy = 'OTHER\\Planner DESK-7' WHERE SP_ID = 'D0002'", Plant.Connection))
                command.ExecuteNonQuery();

            string description;
            DocumentStatusTypes status = new DocumentStatusUtils().GetDocumentStatus("D0002", out description);

            Assert.Equal(DocumentStatusTypes.LockedByUser, status);
            // The description gives the holder in lower case, not as stored.
            Assert.Equal("other\\planner desk-7", description);
        }

        private static void Run(string sql)
        {
            using (var command = new SqliteCommand(sql, Plant.Connection))
                command.ExecuteNonQuery();
        }

        [Fact]
        public void AnUnlockedDocumentIsWritableAndOneLockedByTheCurrentUserToo()
        {
            // The current user's value is upper-cased and its single quotes are doubled to fit
            // inside the SQL literal, and D0002 must still count as writable for this user.
            string self = string.Format("{0} {1}", System.Security.Principal.WindowsIdentity.GetCurrent().Name, Environment.MachineName).ToUpper();
            Run("UPDATE Document SET SP_LockedBy = '" + self.Replace("'", "''") + "' WHERE SP_ID = 'D0002'");

            string description;
            Assert.Equal(DocumentStatusTypes.Writable, new DocumentStatusUtils().GetDocumentStatus("D0001", out description));
            Assert.Equal(string.Empty, description);
            Assert.Equal(DocumentStatusTypes.Writable, new DocumentStatusUtils().GetDocumentStatus("D0002", out description));
        }

        [Fact]
        public void ADocumentTheUserMayOnlyReadIsReadOnlyByAccessRights()
        {
            // The plant's Document table has no AccessMask column, so it is added before a mask
            // can be set; D0002 keeps NULL there and stays writable.
            Run("ALTER TABLE Document ADD COLUMN AccessMask INTEGER");
            Run("UPDATE Document SET AccessMask = 1 WHERE SP_ID = 'D0001'");

            string description;
            Assert.Equal(DocumentStatusTypes.AccessRigtsReadOnly, new DocumentStatusUtils().GetDocumentStatus("D0001", out description));
            Assert.Equal(DocumentStatusTypes.Writable, new DocumentStatusUtils().GetDocumentStatus("D0002", out description));
        }

        [Fact]
        public void ThePlantsDocumentsAreAsBuildLockedWhenItHasProjectsAndTheFolderLockIsOn()
        {
            Run("CREATE TABLE Project (SP_ID TEXT PRIMARY KEY, Name TEXT)");
            Run("INSERT INTO Project VALUES ('PR01', 'Extension')");
            // INSERT OR REPLACE overwrites a row that conflicts on a unique key instead of
            // failing, so setting 1576 can be switched from '0' to '1'.
            Run("INSERT OR REPLACE INTO PlantSettings VALUES (1576, '0')");
            string description;
            Assert.Equal(DocumentStatusTypes.Writable, new DocumentStatusUtils().GetDocumentStatus("D0001", out description));

            Run("INSERT OR REPLACE INTO PlantSettings VALUES (1576, '1')");
            Run("ALTER TABLE Document ADD COLUMN AccessMask INTEGER");
            Run("UPDATE Document SET AccessMask = 1 WHERE SP_ID = 'D0001'");
            // With setting 1576 at '1' and a project present, D0001 reports AsBuildLocked even
            // though a mask of 1 alone gives AccessRigtsReadOnly in the test above.
            Assert.Equal(DocumentStatusTypes.AsBuildLocked, new DocumentStatusUtils().GetDocumentStatus("D0001", out description));
        }
    }
}
