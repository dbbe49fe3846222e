/*
 * Stand-in for the native log viewer library's RuleLogBufferClass (052 declares it; same CLSID,
 * created by the COM runtime stand-in for `new`). The rules that run when items are saved leave
 * their findings in a buffer, here the table RuleLogBuffer of the open stand-in plant (a row per
 * finding: ConnectionID, ItemTag, ItemTypeName, PropertyName, Reason, ErrorID, 0 for a warning).
 * RuleLog logs the connection's rule run: it writes the findings to the general log through the
 * log component (InteropSPELLog's LogFileClass), empties the buffer, sets lErr to the number of
 * errors and warnings, and returns 0 when there is no error, else 1.
 */
using System;
using System.Runtime.InteropServices;
using InteropSPELLog;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELLogViewer.StandIn
{
    [ComVisible(true), Guid("DF3BF0E3-552C-4242-8D18-30D326B496D7"), ClassInterface(ClassInterfaceType.None)]
    public class RuleLogBufferServer : _RuleLogBuffer
    {
        public int RuleLog(ref int lConnId, ref int lErr, ref bool bBatch, ref int lActionResult)
        {
            LogFile log = new LogFileClass();
            log.OpenLog(SPELLogType.General, lConnId);
            int findings = 0, errors = 0;
            if (Plant.Command("SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = 'RuleLogBuffer'").ExecuteScalar() != null)
            {
                using (var reader = Plant.Command("SELECT ItemTag, ItemTypeName, PropertyName, Reason, ErrorID FROM RuleLogBuffer WHERE ConnectionID = @p0", lConnId).ExecuteReader())
                    while (reader.Read())
                    {
                        log.ItemTag = Convert.ToString(reader["ItemTag"]);
                        log.ItemTypeName = Convert.ToString(reader["ItemTypeName"]);
                        int errorID = Convert.ToInt32(reader["ErrorID"]);
                        log.WriteToLog(Convert.ToString(reader["PropertyName"]), Convert.ToString(reader["Reason"]), "", errorID, null, null, null, null, null);
                        findings++;
                        if (errorID != 0) errors++;
                    }
                Plant.Command("DELETE FROM RuleLogBuffer WHERE ConnectionID = @p0", lConnId).ExecuteNonQuery();
            }
            SPELLogType logType = SPELLogType.General;
            log.CloseLog(ref logType);
            lErr = findings;
            return errors == 0 ? 0 : 1;
        }
    }
}
