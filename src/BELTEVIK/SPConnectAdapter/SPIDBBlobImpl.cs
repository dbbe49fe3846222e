/*
 * BLOB copier for the SPI side. It creates a DBBlob COM object bound to the DBConnect of the
 * connection wrapper and forwards file-to-BLOB and BLOB-to-file copies to it. DisConnect and
 * Dispose release only the DBBlob COM object, after which every member throws
 * BlobDisconnectedException.
 */
using System;
using spiNetConnect09;
using System.Runtime.InteropServices;

namespace BELTEVIK.SPConnectAdapter
{
    internal class SPIDBBlobImpl : AbsDBBlobImpl, IDisposable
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
        internal SPIDBBlobImpl(DBConnect p_dbConnect)
        {
            m_dbConn = p_dbConnect;
            // DBBlobClass is the creatable COM class; the object is released explicitly later with
            // Marshal.ReleaseComObject.
            m_blob = new DBBlobClass();
            // The shared DBConnect is attached so that copies run over the wrapper's open
            // connection; this class never releases it.
            m_blob.Connection = m_dbConn;
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~SPIDBBlobImpl()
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

            // A null p_whereValue throws NullReferenceException from ToString. The component's
            // integer status is returned as is.
            return m_blob.CopyBlobToFile(p_fileName, p_tableName, p_blobColumnName, p_whereColumn, p_whereValue.ToString());
        }

        public override int CopyFileToBlob(
            string p_fileName, string p_tableName, string p_blobColumnName, string p_whereColumn, object p_whereValue)
        {
            if (null == m_blob)
            {
                throw new BlobDisconnectedException();
            }

            return m_blob.CopyFileToBlob(p_fileName, p_tableName, p_blobColumnName, p_whereColumn, p_whereValue.ToString());
        }

        public override void DisConnect()
        {
            // Releases the DBBlob but only forgets the DBConnect, which SPIDBConnectionImpl still
            // owns and releases in its own Dispose.
            this.Dispose(false);

            m_dbConn = null;
        }

        public override string LastErrorMessage
        {
            get
            {
                if(null == m_blob)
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
            if (null != m_blob)
            {
                // Releasing the runtime callable wrapper frees the COM object now rather than at
                // garbage collection. m_blob is then cleared, so later calls throw.
                Marshal.ReleaseComObject(m_blob);
                m_blob = null;
            }
        }

        #endregion
    }
}
