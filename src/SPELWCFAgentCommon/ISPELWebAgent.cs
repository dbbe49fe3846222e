/*
 * The WCF contract of the web agent service: the operations SPELWebAgent implements and its
 * clients call (connect, queue a report, poll for it, fetch its path or document list, test).
 */
using System.ServiceModel;

namespace SPELWCFAgentCommon
{
    [ServiceContract]
    public interface ISPELWebAgent
    {
        [OperationContract]
        void Connect(string address);

        [OperationContract]
        string GenerateReport(string Site, string Plant,
            string EntityTypeName, string EntityId,
            string ReportId, string ReportTypeName);

        [OperationContract]
        string TestServer();

        [OperationContract]
        bool IsReportReady(string Id);

        [OperationContract]
        string QueryReportPath(string Id);
    }
}
