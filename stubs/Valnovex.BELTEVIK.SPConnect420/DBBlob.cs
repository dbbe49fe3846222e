/*
 * Stand-in for the connection library's BLOB copier Valnovex.BELTEVIK.SPConnect420.DBBlob: on the
 * DBConnect set as its Connection (and in its transaction), copies a file's bytes into a BLOB
 * column of the row whose condition column holds the given value, and that column back out to a
 * file. The table, column and condition column names go into the SQL as given, the values as
 * parameters. 0 done, 1 failed (LastErrorMessage says why, e.g. no such row).
 */
using System;
using System.IO;

namespace Valnovex.BELTEVIK.SPConnect420
{
    public class DBBlob
    {
        public IDBConnect Connection { get; set; }
        public string LastErrorMessage { get; private set; }

        public int CopyFileToBlobEx(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue)
        {
            return Copy(connection =>
            {
                var command = connection.NewCommand("UPDATE " + tableName + " SET " + blobColumnName + " = ? WHERE " + conditionColumnName + " = ?");
                AddValue(command, File.ReadAllBytes(fileName));
                AddValue(command, conditionValue);
                if (command.ExecuteNonQuery() == 0) throw new InvalidOperationException("No row of " + tableName + " where " + conditionColumnName + " = " + conditionValue + ".");
            });
        }

        public int CopyBlobToFileEx(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue)
        {
            return Copy(connection =>
            {
                var command = connection.NewCommand("SELECT " + blobColumnName + " FROM " + tableName + " WHERE " + conditionColumnName + " = ?");
                AddValue(command, conditionValue);
                object value = command.ExecuteScalar();
                if (value == null) throw new InvalidOperationException("No row of " + tableName + " where " + conditionColumnName + " = " + conditionValue + ".");
                File.WriteAllBytes(fileName, value as byte[] ?? new byte[0]);
            });
        }

        private static void AddValue(System.Data.Common.DbCommand command, object value)
        {
            var parameter = command.CreateParameter();
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        private int Copy(Action<DBConnect> copy)
        {
            var connection = Connection as DBConnect;
            if (connection == null)
            {
                LastErrorMessage = "No connection.";
                return 1;
            }
            int status = connection.Run(() => copy(connection));
            LastErrorMessage = status == 0 ? "" : connection.LastErrorMessage;
            return status;
        }
    }
}
