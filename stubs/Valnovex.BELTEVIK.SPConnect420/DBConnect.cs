/*
 * Stand-in for the data layer's database connection library Valnovex.BELTEVIK.SPConnect420
 * (DBConnect): runs SQL on the plant's SQLite database, the same one the data pile stand-in keeps
 * (see stubs/Valnovex.BELTEVIK/DataPile.cs). With DatabaseType 1 (SQL Server) it connects through
 * System.Data.SqlClient to Server and Database, with 3 (SQL Anywhere) through ODBC to the data
 * source named Server; no such server runs here, so Connect then fails with the client's error.
 * Bound values go by position. Status codes as callers read them: 0 done, 1 failed
 * (LastErrorMessage says why) or, for GetNextRow, no more rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using Valnovex.BELTEVIK.StandIn;

namespace Valnovex.BELTEVIK.SPConnect420
{
    public interface IDBConnect
    {
    }

    public class DBConnect : IDBConnect
    {
        private DbConnection m_connection;
        private DbTransaction m_transaction;
        private DbTransaction m_detached;
        private bool m_ownsConnection;
        private Queue<object[]> m_rows = new Queue<object[]>();

        public string Server { get; set; }
        public string Database { get; set; }
        public string Uid { get; set; }
        public string Pwd { get; set; }
        public string URL { get; set; }
        public int DatabaseType { get; set; }
        public string LastErrorMessage { get; set; }
        public int NumberRowsAffected { get; private set; }
        public bool TransactionInProgress => m_transaction != null;

        /// <summary>Connects to the open plant: 0, or 1 when no plant of that name is open.</summary>
        public int Connect()
        {
            if (DatabaseType == 1 || DatabaseType == 3)
            {
                DbConnection server = DatabaseType == 1
                    ? (DbConnection)new SqlConnection(new SqlConnectionStringBuilder { DataSource = Server ?? "", InitialCatalog = Database ?? "", UserID = Uid ?? "", Password = Pwd ?? "" }.ConnectionString)
                    : new OdbcConnection("DSN=" + Server + ";DatabaseName=" + Database + ";UID=" + Uid + ";PWD=" + Pwd);
                int status = Run(() => server.Open());
                if (status == 0) m_connection = server;
                m_ownsConnection = status == 0;
                return status;
            }
            var pile = Plant.DataPile;
            if (pile == null || !string.IsNullOrEmpty(Database) && !string.Equals(Database, pile.Name, StringComparison.OrdinalIgnoreCase))
                return Fail("Database " + Database + " is not open.");
            m_connection = Plant.Connection;
            return 0;
        }

        public int Close()
        {
            RollbackTransaction();
            if (m_ownsConnection) m_connection?.Close();
            m_connection = null;
            return 0;
        }

        public int ExecuteCommand(string sql)
        {
            return Run(() => NumberRowsAffected = NewCommand(sql).ExecuteNonQuery());
        }

        public int ExecuteCommandEX(string sql) => ExecuteCommand(sql);

        /// <summary>Runs a query and keeps its rows for GetNextRow; columns and rows get their counts.</summary>
        public int GetResults(string sql, ref int columns, ref int rows)
        {
            int binds = 0, types = 0;
            object values = new object[0];
            return GetBoundResults(sql, ref binds, ref types, ref values, ref columns, ref rows);
        }

        /// <summary>GetResults with the first numBinds values of the object array bindValues bound by position.</summary>
        public int GetBoundResults(string sql, ref int numBinds, ref int bindTypes, ref object bindValues, ref int columns, ref int rows)
        {
            var read = new Queue<object[]>();
            int count = 0, binds = numBinds;
            var values = (object[])bindValues;
            int status = Run(() =>
            {
                var command = NewCommand(sql);
                for (int i = 0; i < binds; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.Value = values[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                using (var reader = command.ExecuteReader())
                {
                    count = reader.FieldCount;
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        read.Enqueue(row);
                    }
                }
            });
            m_rows = read;
            if (status == 0)
            {
                columns = count;
                rows = read.Count;
            }
            return status;
        }

        /// <summary>The next row as an object array (DBNull for nulls): 0, or 1 when there is none.</summary>
        public int GetNextRow(ref object row)
        {
            if (m_rows.Count == 0) return 1;
            row = m_rows.Dequeue();
            return 0;
        }

        public int BeginTransactionEx(ref int isolationLevel) => BeginTransaction();

        /// <summary>Sets the transaction in progress aside: later statements run outside it until ResumeTransaction.</summary>
        public int DetachTransaction()
        {
            m_detached = m_transaction;
            m_transaction = null;
            return 0;
        }

        public int ResumeTransaction()
        {
            m_transaction = m_detached ?? m_transaction;
            m_detached = null;
            return 0;
        }

        public int BeginTransaction() => Run(() => m_transaction = m_transaction ?? Connection().BeginTransaction());

        public int EndTransaction() => Run(() =>
        {
            m_transaction?.Commit();
            m_transaction = null;
        });

        public int RollbackTransaction() => Run(() =>
        {
            m_transaction?.Rollback();
            m_transaction = null;
        });

        private DbConnection Connection()
        {
            if (m_connection == null) throw new InvalidOperationException("Not connected.");
            return m_connection;
        }

        internal DbCommand NewCommand(string sql)
        {
            var command = Connection().CreateCommand();
            command.CommandText = sql;
            command.Transaction = m_transaction;
            return command;
        }

        internal int Run(Action action)
        {
            try
            {
                action();
                return 0;
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
        }

        internal int Fail(string message)
        {
            LastErrorMessage = message;
            return 1;
        }
    }
}
