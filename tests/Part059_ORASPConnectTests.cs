/*
 * Runs the bulk insert, bulk update, bulk cursor and BLOB classes of the Oracle connect library
 * over one connection to the Plant1 database. Every call returns a status, which the tests
 * compare; 0 means the step worked. The main test chains the steps, so the cursor reads the rows
 * the insert wrote and the value the update changed. The BLOB round trip in that test reuses one
 * pair of temporary files. The other tests check the report of a checked update and what failures
 * leave in LastErrorMessage and the row buffer.
 */
using System;
using System.IO;
using InteropISPConnect;
using Valnovex.BELTEVIK.ORASPConnect420;
using Valnovex.BELTEVIK.StandIn;
using Xunit;

namespace Spel.Tests
{
    public class Part059_ORASPConnectTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));
        /// <summary>
        /// A field initializer, so each test gets its own connection object; the constructor opens
        /// the plant before it connects.
        /// </summary>
        private readonly ORADBConnect m_connection = new ORADBConnect { ServerName = "Plant1", Uid = "spel", Pwd = "spel" };

        public Part059_ORASPConnectTests()
        {
            Plant.Open(PlantFile);
            // Connect must return 0, or the test stops here.
            Assert.Equal(0, m_connection.Connect());
        }

        /// <summary>
        /// Packs the values into an object[] typed as object, the form that AddRow takes by
        /// reference.
        /// </summary>
        private static object Row(params object[] values) => values;

        [Fact]
        public void BulkInsertUpdateCursorAndBlobCopyRunOnThePlantThroughTheOracleClient()
        {
            var insert = new ORADBBulkInsert { Connection = m_connection };
            int columns = 3, length = 0;
            // One type code per bind column, in the order :1, :2, :3 of the statement; columns
            // gives their count.
            object types = new[] { 5, 5, 1 };
            Assert.Equal(0, insert.Initialize("INSERT INTO Motor (SP_ID, ItemTag, RatedVoltage) VALUES (:1, :2, :3)", ref columns, ref types, ref length));
            object row1 = Row("M0101", "M-201", 400), row2 = Row("M0102", "M-202", 400);
            insert.AddRow(ref row1);
            insert.AddRow(ref row2);
            // AddRow only holds the rows; Flush sends both of them to the database.
            Assert.Equal(0, insert.Flush());

            var update = new ORADBBulkUpdate { Connection = m_connection };
            columns = 2;
            types = new[] { 1, 5 };
            // The update's Initialize takes its arguments in a different order from the insert's:
            // first the bool, then count, length and types. The bool is false here, unlike the
            // checked update in the next test.
            Assert.Equal(0, update.Initialize("UPDATE Motor SET RatedVoltage = :1 WHERE SP_ID = :2", false, ref columns, ref length, ref types));
            // Binds 690 as the new voltage for M0102 only, so M0101 keeps 400.
            object change = Row(690, "M0102");
            update.AddRow(ref change);
            Assert.Equal(0, update.Flush());

            var cursor = new ORADBBulkCursor { Connection = m_connection };
            int binds = 1, buffer = 10;
            // One bind value and a buffer of 10 rows; the pattern M01% matches both inserted rows,
            // which come back sorted by SP_ID.
            Assert.Equal(0, cursor.Initialize("SELECT ItemTag, RatedVoltage FROM Motor WHERE SP_ID LIKE :1 ORDER BY SP_ID", ref binds, ref length, ref buffer));
            object bindValues = new object[] { "M01%" };
            // GetResults runs the query with the bind values and reports 2 result columns, ItemTag
            // and RatedVoltage.
            Assert.Equal(0, cursor.GetResults(ref bindValues, out int resultColumns));
            Assert.Equal(2, resultColumns);
            Assert.Equal(0, cursor.GetNextRow(out object first));
            Assert.Equal(new object[] { "M-201", 400 }, first);
            Assert.Equal(0, cursor.GetNextRow(out object second));
            Assert.Equal(new object[] { "M-202", 690 }, second);
            // After the second row, GetNextRow returns 1, which marks the end of the results.
            Assert.Equal(1, cursor.GetNextRow(out _));

            string file = Path.GetTempFileName(), copy = file + ".copy";
            byte[] bytes = new byte[40000];
            // A fixed seed gives the same bytes on every run.
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);
            var blob = new ORADBBlob { Connection = m_connection };
            // Writes the file into FileData of the DocumentFile row whose DocumentID is D0002,
            // then reads that row back into the second path.
            Assert.Equal(0, blob.CopyFileToBlobEx(file, "DocumentFile", "FileData", "DocumentID", "D0002"));
            Assert.Equal(0, blob.CopyBlobToFileEx(copy, "DocumentFile", "FileData", "DocumentID", "D0002"));
            Assert.Equal(bytes, File.ReadAllBytes(copy));

            // A file that the added byte makes a whole block long, copied over the longer copy.
            Array.Resize(ref bytes, 32767);
            File.WriteAllBytes(file, bytes);
            Assert.Equal(0, blob.CopyFileToBlobEx(file, "DocumentFile", "FileData", "DocumentID", "D0002"));
            Assert.Equal(0, blob.CopyBlobToFileEx(copy, "DocumentFile", "FileData", "DocumentID", "D0002"));
            // The copy must now be exactly 32767 bytes, so any bytes left over from the earlier
            // 40000-byte copy would fail this check.
            Assert.Equal(bytes, File.ReadAllBytes(copy));
        }

        [Fact]
        public void CheckedBulkUpdateReportsTheRowThatChangedNothing()
        {
            var update = new ORADBBulkUpdate { Connection = m_connection };
            int columns = 3, length = 0;
            object types = new[] { 1, 5, 1 };
            // true asks for a checked update, in which every row has to change something.
            Assert.Equal(0, update.Initialize("UPDATE Motor SET RatedVoltage = :1 WHERE SP_ID = :2 AND :3 IS NULL", true, ref columns, ref length, ref types));
            object known = Row(500, "M0001", null), unknown = Row(500, "M9999", null);
            update.AddRow(ref known);
            // M0001 exists and M9999 does not, so only the second row changes nothing.
            update.AddRow(ref unknown);

            // The unchecked cast lets a code above int.MaxValue be compared with the int that
            // Flush returns.
            Assert.Equal(unchecked((int)0x80000009), update.Flush());
            // The message must start with this text and end with 500 and M9999, the values of the
            // row that changed nothing.
            Assert.StartsWith("Unable to update database.", update.LastErrorMessage);
            Assert.EndsWith("ID = 500 UpdateCount = M9999", update.LastErrorMessage);
        }

        [Fact]
        public void FailuresReturnOneWithTheReasonAndEmptyTheBuffer()
        {
            var insert = new ORADBBulkInsert { Connection = m_connection };
            int columns = 1, length = 0;
            object badTypes = new[] { 6 };
            // A type code of 6 is refused at once with an ArgumentException.
            Assert.Throws<ArgumentException>(() => insert.Initialize("INSERT INTO Nowhere (A) VALUES (:1)", ref columns, ref badTypes, ref length));
            object types = new[] { 5 };
            // Initialize accepts a statement on a table the plant lacks; the error shows only when
            // Flush runs the statement.
            Assert.Equal(0, insert.Initialize("INSERT INTO Nowhere (A) VALUES (:1)", ref columns, ref types, ref length));
            object row = Row("x");
            insert.AddRow(ref row);
            Assert.Equal(1, insert.Flush());
            Assert.Contains("Nowhere", insert.LastErrorMessage);
            // The failed Flush emptied the buffer, so a second Flush has nothing to send and
            // returns 0.
            Assert.Equal(0, insert.Flush());

            var blob = new ORADBBlob { Connection = m_connection };
            // An empty condition fails with the message checked on the next line.
            Assert.Equal(1, blob.CopyBlobToFile(Path.GetTempFileName(), "DocumentFile", "FileData", ""));
            Assert.Equal("No Condition supplied for this query", blob.LastErrorMessage);
            // A source file that does not exist also returns 1.
            Assert.Equal(1, blob.CopyFileToBlobEx("/nonexistent/file", "DocumentFile", "FileData", "DocumentID", "D0001"));
        }
    }
}
