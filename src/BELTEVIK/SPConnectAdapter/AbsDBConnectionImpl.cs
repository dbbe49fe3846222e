/*
 * Base for the two DB connection wrappers. It declares the command, query, transaction and
 * property members that they forward to their DB components, and it supplies ResultSet, which
 * turns the rows a subclass fetches through GetResultsNextRow into a DataTable. Subclasses run a
 * query first, learn its column count, and then call ResultSet to drain the rows. DomainAdmin is
 * plain storage that the connection models fill after a successful connect.
 */
using System;

namespace BELTEVIK.SPConnectAdapter
{    
    /// <summary>
    /// Abstract class of DB connection
    /// </summary>
    internal abstract class AbsDBConnectionImpl : IAdapterDBConnection
    {
        #region Member fields
        /// <summary>
        /// Starts as an empty string. It is set only after a successful connect, and only when
        /// connection information was supplied.
        /// </summary>
        private string m_domainAdmin;

        #region For debugging
        protected string m_debugObjId;
        #endregion
        #endregion

        #region Abstract method
        public abstract int BeginTransaction();
        public abstract int BeginTransactionEx(ref int p_transactionIsolationLevel);
        public abstract int CloseConnection();
        public abstract int Connect();

        /// <summary>
        /// Database name
        /// </summary>
        public abstract string Database { get; set; }
        public abstract int DetachTransaction();
        public abstract int EndTransaction();
        public abstract int ExecuteCommand(string p_statement);
        public abstract int ExecuteCommandEX(string p_statement);
        public abstract System.Data.DataTable GetBoundResults(
            string p_query, ref int p_numBinds, ref int p_bindTypes, ref object p_bindValues);
        public abstract System.Data.DataTable GetResults(string p_query);
        public abstract int ExecQuery(string p_query);

        /// <summary>
        /// Blob domain object
        /// </summary>
        public abstract IAdapterDBBlob Blob { get; }

        /// <summary>
        /// Error message
        /// </summary>
        public abstract string LastErrorMessage { get; set; }

        /// <summary>
        /// Returns the numbers of rows affected.
        /// </summary>
        public abstract int NumberRowsAffected { get; }

        /// <summary>
        /// Password for connection
        /// </summary>
        public abstract string Pwd { get; set; }

        public abstract int ResumeTransaction();
        public abstract int RollbackTransaction();

        public abstract string ServerName { get; set; }

        public abstract bool TransactionInProgress { get; }

        /// <summary>
        /// URL
        /// </summary>
        public abstract string URL { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        public abstract string Uid { get; set; }

        /// <summary>
        /// Database type
        /// </summary>
        public abstract int DatabaseType { get; set; }

        #endregion

       #region Protected method

        /// <summary>
        /// Protected method to fetch a resultrow
        /// </summary>
        /// <param name="p_data">Output object array of result</param>
        /// <returns>True if successful, false if failed</returns>
        protected abstract bool GetResultsNextRow(out object p_data);

        #endregion        

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        internal AbsDBConnectionImpl()
        {
            m_domainAdmin = "";

            #region For debugging
            m_debugObjId = Guid.NewGuid().ToString();
            #endregion
        }
        #endregion

        #region External properties

        /// <summary>
        /// Domain admin
        /// </summary>
        public string DomainAdmin
        {
            set { this.m_domainAdmin = value; }
            get { return this.m_domainAdmin; }
        }
        #endregion

        #region public method
        /// <summary>
        /// Builds the table from the rows still pending on the component, so it must follow a
        /// successful GetResults or GetBoundResults on the same connection. Columns are named by
        /// position and typed object: for p_columnCount 3 they are Column_1, Column_2 and Column_3.
        /// </summary>
        public System.Data.DataTable ResultSet(int p_columnCount)
        {
            System.Data.DataTable l_results = null;
            int l_index = 0;
            object l_results_object = null;

            try
            {
                l_results = new System.Data.DataTable();

                for (l_index = 0; l_index < p_columnCount; l_index++)
                {
                    l_results.Columns.Add("Column_" + (l_index + 1).ToString(), typeof(object));
                }

                // Stops at the first row fetch that reports a non-zero status. Each row arrives as
                // an object array, and its length must not exceed the column count or
                // DataRowCollection.Add throws.
                while (GetResultsNextRow(out l_results_object))
                {
                    l_results.Rows.Add((object[])l_results_object);
                }
            }
            catch (Exception e)
            {
                // Any failure, including a row that is not an object array, ends in an exception,
                // so callers never receive a partly filled table.
                l_results = null;
                throw e;
            }
            return l_results;
        }
        #endregion
    }
}
