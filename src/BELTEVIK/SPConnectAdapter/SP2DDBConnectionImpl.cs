/*
 * Connection wrapper for the BELTEVIK DBConnect component. It owns one DBConnect, created in the
 * constructor, and forwards transactions, commands and connection properties to it one-to-one.
 * Queries are handled differently: GetResults and GetBoundResults run the query and treat a status
 * of 0 as success, then hand the reported column count to ResultSet, which drains the rows through
 * GetResultsNextRow. Any other status becomes a ConnectionAdpterException carrying the component's
 * last error. Unlike the SPI wrapper, no connection id is involved.
 */
using Valnovex.BELTEVIK.SPConnect420;
using System;
using System.Data;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// DB connection
    /// </summary>
    internal class SP2DDBConnectionImpl : AbsDBConnectionImpl, IDisposable
    {
        /// <summary>
        /// Member fields
        /// </summary>
        private DBConnect m_dbConn;

        internal SP2DDBConnectionImpl()
        {
            // Created eagerly so that AbsBELTEVIKConnection can read it through GetDBConnect and fill
            // in its settings before Connect.
            m_dbConn = new DBConnect();
        }

        internal DBConnect GetDBConnect
        {
            get { return m_dbConn; }
        }

        ~SP2DDBConnectionImpl()
        {
            this.Dispose(false);
        }
        #region IDBConnection メンバ

        public override int BeginTransaction()
        {
            // Transaction calls return the component's status unchanged; no guard checks first
            // that Connect succeeded.
            return this.m_dbConn.BeginTransaction();
        }

        public override int BeginTransactionEx(ref int p_transactionIsolationLevel)
        {
            return this.m_dbConn.BeginTransactionEx(ref p_transactionIsolationLevel);
        }

        public override int CloseConnection()
        {
            // Returns the component's own status. AbsBELTEVIKConnection.Close calls Close on the
            // DBConnect directly rather than through here.
            return this.m_dbConn.Close();
        }

        public override int Connect()
        {
            return this.m_dbConn.Connect();
        }

        public override string Database
        {
            get
            {
                return this.m_dbConn.Database;
            }
            set
            {
                this.m_dbConn.Database = value;
            }
        }

        public override int DetachTransaction()
        {
            return this.m_dbConn.DetachTransaction();
        }

        public override int EndTransaction()
        {
            return this.m_dbConn.EndTransaction();
        }

        public override int ExecuteCommand(string p_statement)
        {
            return this.m_dbConn.ExecuteCommand(p_statement);
        }

        public override int ExecuteCommandEX(string p_statement)
        {
            return this.m_dbConn.ExecuteCommandEX(p_statement);
        }

        public override DataTable GetBoundResults(string p_query, ref int p_numBinds, ref int p_bindTypes, ref object p_bindValues)
        {
            DataTable l_retVal = null;
            int l_retStatus;
            int l_number_of_columns = 0;
            int l_number_of_rows = 0;

            // Bind counts, types and values are passed by reference, so the component may change
            // them and the caller sees the change. The row count it reports is not used.
            l_retStatus = this.m_dbConn.GetBoundResults(p_query, ref p_numBinds, ref p_bindTypes, ref p_bindValues,
                ref l_number_of_columns, ref l_number_of_rows);
            if (0 == l_retStatus)
            {
                try
                {
                    // The column count comes from the component; rows are read until GetNextRow
                    // reports a non-zero status.
                    l_retVal = this.ResultSet(l_number_of_columns);
                }
                catch (Exception e)
                {
                    l_retVal = null;
                    throw e;
                }
            }
            else
            {
                // A failed query surfaces as an exception instead of a status, so callers of
                // GetResults and GetBoundResults never receive a null table.
                throw new ConnectionAdpterException(this.m_dbConn.LastErrorMessage);
            }

            return l_retVal;
        }

        public override DataTable GetResults(string p_query)
        {
            DataTable l_retVal = null;
            int l_retStatus;
            int l_number_of_columns = 0;
            int l_number_of_rows = 0;

            l_retStatus = this.m_dbConn.GetResults(p_query, ref l_number_of_columns, ref l_number_of_rows);
            if (0 == l_retStatus)
            {
                try
                {
                    l_retVal = ResultSet(l_number_of_columns);
                }
                catch (Exception e)
                {
                    l_retVal = null;
                    throw e;
                }
            }
            else
            {
                throw new ConnectionAdpterException(this.m_dbConn.LastErrorMessage);
            }

            return l_retVal;
        }

        public override int ExecQuery(string p_query)
        {
            int l_retStatus;
            int l_number_of_columns = 0;
            int l_number_of_rows = 0;

            // Uses the same query call as GetResults but returns only the status and fetches no
            // rows, so 0 means the query ran.
            l_retStatus = this.m_dbConn.GetResults(p_query, ref l_number_of_columns, ref l_number_of_rows);
            return l_retStatus;
        }

        public override string LastErrorMessage
        {
            get
            {
                return this.m_dbConn.LastErrorMessage;
            }
            set
            {
                this.m_dbConn.LastErrorMessage = value;
            }
        }

        public override int NumberRowsAffected
        {
            get
            {
                return this.m_dbConn.NumberRowsAffected;
            }
        }

        public override string Pwd
        {
            get
            {
                return this.m_dbConn.Pwd;
            }
            set
            {
                this.m_dbConn.Pwd = value;
            }
        }

        public override int ResumeTransaction()
        {
            return this.m_dbConn.ResumeTransaction();
        }

        public override int RollbackTransaction()
        {
            return this.m_dbConn.RollbackTransaction();
        }

        public override string ServerName
        {
            get
            {
                return this.m_dbConn.Server;
            }
            set
            {
                this.m_dbConn.Server = value;
            }
        }

        public override bool TransactionInProgress
        {
            get
            {
                return this.m_dbConn.TransactionInProgress;
            }
        }

        public override string URL
        {
            get
            {
                return this.m_dbConn.URL;
            }
            set
            {
                this.m_dbConn.URL = value;
            }
        }

        public override string Uid
        {
            get
            {
                return this.m_dbConn.Uid;
            }
            set
            {
                this.m_dbConn.Uid = value;
            }
        }

        public override int DatabaseType
        {
            get
            {
                // The connection model sets DatabaseType in doSetDBProperties before Connect.
                return this.m_dbConn.DatabaseType;
            }
            set
            {
                this.m_dbConn.DatabaseType = value;
            }
        }

        public override IAdapterDBBlob Blob
        {
            get
            {
                // There is no connection check here, so a blob can be created before Connect. Each
                // read builds a new SP2DDBBlobImpl over the shared DBConnect, so two reads give
                // two independent blob objects.
                return new SP2DDBBlobImpl(this.m_dbConn);
            }
        }
        #endregion

        #region protected method
        protected override bool GetResultsNextRow(out object p_data)
        {
            bool l_retVal = false;
            // A status of 0 means a row was returned in p_data; any other status ends the
            // ResultSet loop.
            p_data = null;
            if (0 == this.m_dbConn.GetNextRow(ref p_data))
            {
                l_retVal = true;
            }
            return l_retVal;
        }
        #endregion

        #region IDispose Member
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <Private>
        /// Release resource
        /// </summary>
        private void Dispose(bool p_disposing)
        {
            // Only the reference is dropped. No Close is issued and no COM release is performed on
            // the DBConnect.
            if (null != m_dbConn)
            {
                m_dbConn = null;
            }
        }

        #endregion

    }
}
