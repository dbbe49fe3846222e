/*
 * Stand-in for the Oracle client Oracle.DataAccess (ODP.NET), which no registry serves, with no
 * Oracle server here: a connection opens the plant's SQLite database that the data layer stand-in
 * keeps (stubs/Valnovex.BELTEVIK, Plant.Connection) and hands it the statements. Binds go by
 * position, the n-th parameter to the n-th :name placeholder, as Oracle binds by default; commands
 * run in the connection's open transaction. An array bind (ArrayBindCount) runs the statement
 * once per element; SQLite has no output binds, so an output parameter of an array-bound statement
 * gets, per element, the number of rows that element's execution changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Oracle.DataAccess.Types;
using Valnovex.BELTEVIK.StandIn;

namespace Oracle.DataAccess.Client
{
    public enum OracleDbType { Date, Decimal, Int32, Raw, Varchar2 }

    public sealed class OracleConnection : IDisposable
    {
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }
        internal SqliteConnection Database { get; private set; }
        internal SqliteTransaction OpenTransaction { get; set; }

        public void Open()
        {
            // The connection string only goes into the error text. Every connection gets the
            // plant's one SQLite database, where ODP.NET would parse the string to reach a server.
            Database = Plant.Connection ?? throw new InvalidOperationException("No database answers for " + ConnectionString + ": no plant is open.");
        }

        public OracleCommand CreateCommand() => new OracleCommand(null, this);

        public OracleTransaction BeginTransaction()
        {
            if (Database == null) throw new InvalidOperationException("The connection is not open.");
            OpenTransaction = Database.BeginTransaction();
            return new OracleTransaction(this);
        }

        /// <summary>The plant's database stays open for the data layer; this connection lets go of it.</summary>
        public void Close()
        {
            OpenTransaction?.Rollback();
            OpenTransaction = null;
            Database = null;
        }

        public void Dispose() => Close();
    }

    public sealed class OracleTransaction : IDisposable
    {
        private readonly OracleConnection m_connection;

        internal OracleTransaction(OracleConnection connection) { m_connection = connection; }

        public void Commit() => End(t => t.Commit());
        public void Rollback() => End(t => t.Rollback());
        /// <summary>
        /// Disposing does nothing here, while ODP.NET rolls back a transaction left uncommitted.
        /// Here it stays open until Commit, Rollback or the connection's Close.
        /// </summary>
        public void Dispose() { }

        private void End(Action<SqliteTransaction> end)
        {
            if (m_connection.OpenTransaction == null) return;
            end(m_connection.OpenTransaction);
            m_connection.OpenTransaction = null;
        }
    }

    public sealed class OracleParameter : IDisposable
    {
        public OracleParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        /// <summary>
        /// Bind never reads this type. SQLite gets each value as it is, with no conversion to the
        /// declared Oracle type as ODP.NET does.
        /// </summary>
        public OracleDbType OracleDbType { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public void Dispose() { }
    }

    public sealed class OracleParameterCollection : IEnumerable<OracleParameter>
    {
        private readonly List<OracleParameter> m_list = new List<OracleParameter>();

        public int Count => m_list.Count;
        public OracleParameter this[int index] => m_list[index];

        public OracleParameter Add(OracleParameter parameter)
        {
            m_list.Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string name, OracleDbType type, object value, ParameterDirection direction)
            => Add(new OracleParameter(name, value) { OracleDbType = type, Direction = direction });

        public IEnumerator<OracleParameter> GetEnumerator() => m_list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => m_list.GetEnumerator();
    }

    public sealed class OracleCommand : IDisposable
    {
        private static readonly Regex Placeholder = new Regex(@"'[^']*'|:(\w+)");

        public OracleCommand() { }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public OracleTransaction Transaction { get; set; }
        public bool AddToStatementCache { get; set; }
        public int ArrayBindCount { get; set; }
        /// <summary>
        /// This is always 0 in this stub, whereas ODP.NET reports a row's byte size after
        /// ExecuteReader, so a FetchSize computed from it comes out 0 here.
        /// </summary>
        public long RowSize => 0;
        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public int ExecuteNonQuery()
        {
            if (ArrayBindCount <= 0)
                using (var command = Bind(-1)) return command.ExecuteNonQuery();
            int total = 0;
            var changed = new OracleDecimal[ArrayBindCount];
            for (int row = 0; row < ArrayBindCount; row++)
                using (var command = Bind(row))
                {
                    int rows = command.ExecuteNonQuery();
                    changed[row] = new OracleDecimal(rows);
                    total += rows;
                }
            foreach (var output in Parameters.Where(p => p.Direction != ParameterDirection.Input))
                output.Value = changed;
            return total;
        }

        public OracleDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            var command = Bind(-1);
            return new OracleDataReader(command, command.ExecuteReader(behavior));
        }

        public void Dispose() { }

        /// <summary>A SQLite command with the parameters bound by position (an array's element row when row is 0 or more).</summary>
        internal SqliteCommand Bind(int row)
        {
            if (Connection?.Database == null) throw new InvalidOperationException("The connection is not open.");
            var command = new SqliteCommand(CommandText, Connection.Database, Connection.OpenTransaction);
            var names = Placeholder.Matches(CommandText).Cast<Match>().Where(m => m.Groups[1].Success)
                .Select(m => m.Groups[1].Value).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            for (int i = 0; i < Parameters.Count && i < names.Count; i++)
            {
                object value = Parameters[i].Direction == ParameterDirection.Output ? null : Parameters[i].Value;
                if (row >= 0 && value is Array values) value = values.GetValue(row);
                command.Parameters.Add(new SqliteParameter(":" + names[i], value ?? DBNull.Value));
            }
            return command;
        }
    }

    public sealed class OracleDataReader : IDisposable
    {
        private readonly SqliteCommand m_command;
        private readonly SqliteDataReader m_reader;

        internal OracleDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            m_command = command;
            m_reader = reader;
        }

        public long FetchSize { get; set; }
        public int FieldCount => m_reader.FieldCount;
        public bool IsClosed => m_reader.IsClosed;
        public bool Read() => m_reader.Read();
        public object GetValue(int i) => m_reader.GetValue(i);
        public Type GetFieldType(int i) => m_reader.GetFieldType(i);

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length)
            => m_reader.GetBytes(i, fieldOffset, buffer, bufferOffset, length);

        public void Close() => m_reader.Close();

        public void Dispose()
        {
            m_reader.Dispose();
            m_command.Dispose();
        }
    }

    /// <summary>Fills from the select command and writes changed rows back through SQLite's command builder.</summary>
    public sealed class OracleDataAdapter : IDisposable
    {
        private SqliteDataAdapter m_adapter;

        public OracleDataAdapter(string selectCommandText, OracleConnection connection)
        {
            SelectCommand = new OracleCommand(selectCommandText, connection);
        }

        public OracleCommand SelectCommand { get; }
        internal bool BuildsCommands { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            m_adapter = new SqliteDataAdapter(SelectCommand.Bind(-1));
            if (BuildsCommands) new SqliteCommandBuilder(m_adapter);
            return m_adapter.Fill(dataSet, srcTable);
        }

        public int Update(DataSet dataSet, string srcTable) => m_adapter.Update(dataSet, srcTable);

        public void Dispose() => m_adapter?.Dispose();
    }

    public sealed class OracleCommandBuilder
    {
        /// <summary>
        /// This only sets a flag that the next Fill reads, so a builder made after Fill changes
        /// nothing here, whereas ODP.NET's builder supplies the commands when Update runs.
        /// </summary>
        public OracleCommandBuilder(OracleDataAdapter adapter) { adapter.BuildsCommands = true; }
    }
}

namespace Oracle.DataAccess.Types
{
    public struct OracleDecimal
    {
        public OracleDecimal(decimal value) { Value = value; }
        public decimal Value { get; }
    }
}
