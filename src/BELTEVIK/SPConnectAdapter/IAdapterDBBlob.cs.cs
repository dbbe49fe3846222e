using System.Data;//ADO for out data access
using spiNetConnect09;
namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Interface defining methods to supply DB blob/approved files functionality over ADO
    /// No need to expose this to the adapter consumer (yet).
    /// </summary>
    public interface IAdapterDBBlob
    {

        /// <summary>
        /// Move blob from DB table.column to a discrete file (file.name = fileName)
        /// </summary>
        /// <param name="fileName">Full name of discrete destination file</param>
        /// <param name="tableName">Table name for the column to extract as an image - assumed to be int eh same DB as the current connection</param>
        /// <param name="blobColumnName">Column name from which the image should be extracted</param>
        /// <param name="whereColumn">Column name which uniquely identifies the correct image row.</param>
        /// <param name="whereValue">Value in whereColumn for the correct image row.</param>
        /// <returns></returns>
        int CopyBlobToFile(string fileName,
                                string tableName,
                                string blobColumnName,
                                string whereColumn,
                                object whereValue);

        /// <summary>
        /// Move a local file to table.column in the attached DB
        /// </summary>
        /// <param name="fileName">Specification of the discrete local file to import as blob</param>
        /// <param name="tableName">Destination table name for the image - expected to be in the attached DB</param>
        /// <param name="blobColumnName">Destination column name for the image - expected to be in the attached DB</param>
        /// <param name="whereColumn">Column name which uniquely identifies the correct image row - expected to be in the attached DB</param>
        /// <param name="whereValue">Value in whereColumn for the correct image row.</param>
        /// <returns></returns>
        int CopyFileToBlob(string fileName,
                                string tableName,
                                string blobColumnName,
                                string whereColumn,
                                object whereValue);

        /// <summary>
        /// Release any residual information - a place to close connections
        /// </summary>
        void DisConnect();

        /// <summary>
        /// The latestled error message if an error was trapped.
        /// </summary>
        string LastErrorMessage { get; }

    }//end IAdapterDBBlob

}
