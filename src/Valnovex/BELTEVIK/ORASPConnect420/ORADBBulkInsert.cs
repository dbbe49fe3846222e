/*
 * Exposes the buffered array-bound insert to COM, forwarding AddRow, ClearBuffer and Flush to
 * BulkOperation and checking the arguments of Initialize before the shared setup runs.
 */
using System;
using System.Runtime.InteropServices;

using Oracle.DataAccess.Client;

namespace Valnovex.BELTEVIK.ORASPConnect420
{
    [Guid("9368C3EF-CBAC-4136-A776-D127C5080790")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(InteropISPConnect.IBulkInsert))] 
    public class ORADBBulkInsert : BulkOperation,  InteropISPConnect.IBulkInsert
    {
        #region Constants

        /// <summary>
        /// Failure is 1 and success is 0, the same codes BulkOperation returns.
        /// </summary>
        const int FALSE = 1;
        const int TRUE = 0;
        
        #endregion

        #region Constructor/Destructor

        public ORADBBulkInsert()
        {
            ColumnCount = 0;
        }

        #endregion

        #region ICommon Members

        public InteropISPConnect.IDBConnection Connection
        {
            get { return Conn; }
            set { Conn = value; }
        }

        public string LastErrorMessage
        {
            get { return LastErrMsg; }
            set { LastErrMsg = value; }
        }

        #endregion

        #region IBulkInsert Members
        public Int32 AddRow(ref object p_data)
        {
            // Called without ref, so it resolves to BulkOperation's AddRow(object) rather than
            // back to this method.
            return AddRow(p_data);
        }

        public Int32 ClearBuffer()
        {
            return base.ClearBuffer();
        }

        public Int32 Flush()
        {
            return base.Flush();
        }

        public Int32 Initialize(string p_statement, ref int p_columnPosition, 
                                                   ref object p_inputDataType, ref Int32 p_dataLength)
        {
            int returnValue = 0;

            // The statement must be filled to get the proper column count
            if (p_columnPosition > 0)
            {
                try
                {
                    ((ORADBConnect) Conn).LogBSTRMsg(p_statement);
                    // p_inputDataType must hold an int array, or the cast fails and 1 is returned
                    // with the message saved. An invalid type code or a mismatched type array
                    // raises ArgumentException, which is logged and rethrown to the caller instead
                    // of being returned.
                    returnValue = Initialize(p_statement, p_columnPosition, (int[])p_inputDataType);
                }
                catch (ArgumentException exception)
                {
                    ((ORADBConnect)Conn).LogBSTRMsg("Error: " + exception.Message);
                    throw;
                }
                catch (Exception exception)
                {
                    // Default the return value
                    returnValue = FALSE;

                    // Save the Error Message
                    LastErrorMessage = exception.Message;
                    ((ORADBConnect)Conn).LogBSTRMsg("Error: " + LastErrorMessage);
                }
            }
            else
            {
                // Default the return value
                ((ORADBConnect)Conn).LogBSTRMsg("Warninng: No binds");
                returnValue = FALSE;
            }

            return returnValue;
        }

        #endregion
    }
}
