/*
 * BLOB copier for the BELTEVIK side. It wraps a DBBlob attached to a DBConnect that it shares with the
 * connection wrapper that created it, and it forwards file-to-BLOB and BLOB-to-file copies to the
 * component's Ex methods. After DisConnect or Dispose the DBBlob reference is dropped, and every
 * member throws BlobDisconnectedException.
 */
using Valnovex.BELTEVIK.SPConnect420;
using System;

namespace BELTEVIK.SPConnectAdapter
{
    internal class SP2DDBBlobImpl : AbsDBBlobImpl, IDisposable
    {
        #region Member fields
        private DBConnect m_dbConn;
        private DBBlob m_blob;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// 1.Initialize member fields
        /// </summary>
        /// <param name="p_dbConnect"></param>
        internal SP2DDBBlobImpl(DBConnect p_dbConnect)
        {
            m_dbConn = p_dbConnect;
            m_blob = new DBBlob();
            // The DBBlob is bound to the shared DBConnect through the IDBConnect interface, so
            // copies run on that same connection.
            m_blob.Connection = (IDBConnect)m_dbConn;
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~SP2DDBBlobImpl()
        {
            this.Dispose(false);
        }

        #endregion

        #region Overrided methods

        public override int CopyBlobToFile(
            string p_fileName, string p_tableName, string p_blobColumnName, string p_whereColumn, object p_whereValue)
        {
            if (null == m_blob)
            {
                throw new BlobDisconnectedException();
            }

            // The where value is converted with ToString, so a null value throws
            // NullReferenceException. The integer status is returned unchanged.
            return m_blob.CopyBlobToFileEx(p_fileName, p_tableName, p_blobColumnName, p_whereColumn, p_whereValue.ToString());
        }

        public override int CopyFileToBlob(
            string p_fileName, string p_tableName, string p_blobColumnName, string p_whereColumn, object p_whereValue)
        {
            if (null == m_blob)
            {
                throw new BlobDisconnectedException();
            }

            return m_blob.CopyFileToBlobEx(p_fileName, p_tableName, p_blobColumnName, p_whereColumn, p_whereValue.ToString());
        }

        public override void DisConnect()
        {
            // Only the DBBlob reference is dropped. The DBConnect belongs to the connection
            // wrapper and is not closed here.
            this.Dispose(false);

            m_dbConn = null;
        }

        public override string LastErrorMessage
        {
            get
            {
                if (null == m_blob)
                {
                    throw new BlobDisconnectedException();
                }

                return m_blob.LastErrorMessage;
            }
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
            // Unlike the SPI version, no COM release happens here. Clearing m_blob is what makes
            // later calls throw.
            if (null != m_blob)
            {
                m_blob = null;
            }
        }

        #endregion
    }
}
