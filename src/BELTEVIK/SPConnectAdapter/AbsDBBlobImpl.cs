/*
 * Common base for the two BLOB wrappers. Each copies the BLOB column of one row, chosen by a where
 * column and value, to or from a file, and reports the last error. The constructor is internal, so
 * only this assembly creates them.
 */
namespace BELTEVIK.SPConnectAdapter
{
    internal abstract class AbsDBBlobImpl : IAdapterDBBlob
    {
        #region Abstract methods
        public abstract int CopyBlobToFile(
            string p_fileName, string p_tableName, string p_blobColumnName, string p_whereColumn, object p_whereValue);

        public abstract int CopyFileToBlob(
            string p_fileName, string p_tableName, string p_blobColumnName, string p_whereColumn, object p_whereValue);

        public abstract void DisConnect();

        public abstract string LastErrorMessage
        {
            get;
        }
        #endregion

        #region Construction
        internal AbsDBBlobImpl()
        {
        }

        #endregion
    }
}
