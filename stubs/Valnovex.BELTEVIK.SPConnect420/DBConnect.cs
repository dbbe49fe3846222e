/*
 * Stand-in for the data layer's database connection library Valnovex.BELTEVIK.SPConnect420
 * (DBConnect): runs SQL on the plant's SQLite database, the same one the data pile stand-in keeps
 * (see stubs/Valnovex.BELTEVIK/DataPile.cs). Status codes as callers read them: 0 done, 1 failed
 * (LastErrorMessage says why) or, for GetNextRow, no more rows.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Valnovex.BELTEVIK.StandIn;

namespace Valnovex.BELTEVIK.SPConnect420
{
    public interface IDBConnect
    {
    }

    public class DBConnect : IDBConnect
    {
        private SqliteConnection m_connection;
        private SqliteTransaction m_transaction;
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
            var pile = Plant.DataPile;
            if (pile == null || !string.IsNullOrEmpty(Database) && !string.Equals(Database, pile.Name, StringComparison.OrdinalIgnoreCase))
                return Fail("Database " + Database + " is not open.");
            m_connection = Plant.Connection;
            return 0;
        }

        public int Close()
        {
            RollbackTransaction();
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
            var read = new Queue<object[]>();
            int count = 0;
            int status = Run(() =>
            {
                using (var reader = NewCommand(sql).ExecuteReader())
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

        private SqliteConnection Connection()
        {
            if (m_connection == null) throw new InvalidOperationException("Not connected.");
            return m_connection;
        }

        private SqliteCommand NewCommand(string sql) => new SqliteCommand(sql, Connection(), m_transaction);

        private int Run(Action action)
        {
            try
            {
                action();
                return 0;
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
            {
                return Fail(e.Message);
            }
        }

        private int Fail(string message)
        {
            LastErrorMessage = message;
            return 1;
        }
    }
}
