/*
 * Runs a bulk insert, a bulk cursor and a blob round trip against the SQL Server named in
 * environment variables. When no server is set, every step is checked for its connection-error
 * result instead. A second test checks that copying from a missing file fails without creating it.
 */
using System;
using System.IO;
using Valnovex.BELTEVIK.SQLSPConnect420;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// The SQL Server named by SPEL_SQLSERVER (with SPEL_SQLSERVER_DATABASE, _UID, _PWD) runs the
    /// job on a table of its own; with none set, each step ends at the connection error.
    /// </summary>
    public class Part119_SQLSPConnectTests
    {
        /// <summary>
        /// An unset variable gives null, so the connection properties stay null when no server is
        /// configured.
        /// </summary>
        private static string Setting(string name) => Environment.GetEnvironmentVariable(name);

        [Fact]
        public void BulkInsertCursorAndBlobCopyRunOnTheServerOrEndAtTheConnectionError()
        {
            var connection = new SQLDBConnect { ServerName = Setting("SPEL_SQLSERVER"), Database = Setting("SPEL_SQLSERVER_DATABASE"), Uid = Setting("SPEL_SQLSERVER_UID"), Pwd = Setting("SPEL_SQLSERVER_PWD"), Pooling = true };
            // Connect returns 0 on success, and answers picks which branch each later step checks.
            bool answers = connection.Connect() == 0;
            // The success of the connection must match whether a server was named: a configured
            // server has to connect, and none configured has to fail.
            Assert.Equal(answers, Setting("SPEL_SQLSERVER") != null);
            if (answers)
            {
                // The result of the drop isn't checked, so a first run without the table still
                // goes on.
                connection.ExecuteCommand("DROP TABLE SpelBulk");
                Assert.Equal(0, connection.ExecuteCommand("CREATE TABLE SpelBulk (ID INT PRIMARY KEY, Tag NVARCHAR(40), Data VARBINARY(MAX))"));
            }
            else
                Assert.StartsWith("SQL error", connection.LastErrorMessage);

            var insert = new SQLDBBulkInsert { Connection = connection };
            int columns = 3, length = 0;
            // One type code per column, matching the three placeholders in the insert.
            object types = new[] { 1, 2, 2 };
            if (answers)
            {
                Assert.Equal(0, insert.Initialize("INSERT INTO SpelBulk (ID, Tag, Data) VALUES (?, ?, ?)", ref columns, ref types, ref length));
                object row1 = new object[] { 1, "M-201", null }, row2 = new object[] { 2, "M-202", null };
                insert.AddRow(ref row1);
                insert.AddRow(ref row2);
                Assert.Equal(0, insert.Flush());
            }
            else
                Assert.Throws<ArgumentException>(() => insert.Initialize("INSERT INTO SpelBulk (ID, Tag, Data) VALUES (?, ?, ?)", ref columns, ref types, ref length));

            var cursor = new SQLDBBulkCursor { Connection = connection };
            int binds = 1, buffer = 10;
            // The cursor's Initialize succeeds even without a connection; the failure shows at
            // GetResults, which returns 1.
            Assert.Equal(0, cursor.Initialize("SELECT Tag FROM SpelBulk ORDER BY ID", ref binds, ref length, ref buffer));
            object bindValues = new object[0];
            Assert.Equal(answers ? 0 : 1, cursor.GetResults(ref bindValues, out int resultColumns));
            if (answers)
            {
                // Both rows, in ID order, come back in the first block, each as a one-element
                // array for the single selected column.
                Assert.Equal(1, cursor.GetNextRow(out object block));
                Assert.Equal(new object[] { "M-201" }, ((object[][])block)[0]);
                Assert.Equal(new object[] { "M-202" }, ((object[][])block)[1]);
            }
            else
                Assert.StartsWith("SQL error", cursor.LastErrorMessage);

            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            var blob = new SQLDBBlob { Connection = connection };
            // Writes the three bytes into Data for row ID 2 and reads them back to a second file;
            // 0 means success and 1 means failure.
            Assert.Equal(answers ? 0 : 1, blob.CopyFileToBlobEx(file, "SpelBulk", "Data", "ID", "2"));
            Assert.Equal(answers ? 0 : 1, blob.CopyBlobToFileEx(file + ".copy", "SpelBulk", "Data", "ID", "2"));
            if (answers)
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(file + ".copy"));
        }

        /// <summary>A source file that is missing, or in a missing folder, fails the copy to the blob; none is made.</summary>
        [Fact]
        public void CopyFromAMissingFileFailsAndMakesNoFile()
        {
            // An unconnected SQLDBConnect is enough here, because the file check ends the copy.
            var blob = new SQLDBBlob { Connection = new SQLDBConnect() };
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Assert.Equal(1, blob.CopyFileToBlobEx(missing, "SpelBulk", "Data", "ID", "2"));
            Assert.False(File.Exists(missing));
            // A path under a missing folder fails the same way.
            Assert.Equal(1, blob.CopyFileToBlobEx(Path.Combine(missing, "x.bin"), "SpelBulk", "Data", "ID", "2"));
        }
    }
}
