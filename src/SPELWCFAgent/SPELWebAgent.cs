/*
 * Provides the WCF operations clients call. GenerateReport wraps the parameters in a request,
 * queues it, and returns the request id at once. IsReportReady and QueryReportPath look that id up
 * among the shared queue's responses. The work runs later, when the queue executes the request, so
 * clients poll IsReportReady until it returns true and then call QueryReportPath.
 */
using System;
using System.Diagnostics;
using SPELWCFAgentCommon;
using System.ServiceModel;
using SpelServicesInf;



namespace SPELWCFAgent
{
    public class SPELWebAgent : ISPELWebAgent
    {
        public SPELWebAgent()
        {
            Trace.WriteLine("SPELWebAgent:SPELWebAgent");
        }

        public void Connect(string address)
        {
            Trace.WriteLine("Connect");
        }

        public string GenerateReport(string Site, string Plant,
            string EntityTypeName, string EntityId,
            string ReportId, string ReportTypeName
            
            )
        {
            Trace.WriteLine("SPELWebAgent:GenerateReport");

            var request = new GenerateReportRequest(Site, Plant,
    EntityTypeName, EntityId, ReportId, ReportTypeName
            );
            try
            {


                Trace.WriteLine(string.Format("Request,with id {0} enqueued", request.ID));


                // A failed enqueue is only traced and the id is still returned, so the client may
                // poll an id that never resolves.
                SpelServicesInf.RequestResponseQueue.Enqueue(request);
            }
            catch (Exception ex)
            {
               Trace.WriteLine(ex.ToString());
            }

            return request.ID;
        }


        public string TestServer()
        {
            Trace.WriteLine("SPELWebAgent:TestServer");
            // Returns a fixed version string so clients can check that the endpoint answers.
            return "V:1.00";
        }


        public bool IsReportReady(string Id)
        {
            Trace.WriteLine(string.Format("SPELWebAgent:IsReportReady({0})", Id));

            IServiceResponse response;
            RequestResponseQueue.TryGetResponse(Id, out response, false);
            // An unknown id and a request still running both end in false.
            if (response != null)
            {
                Trace.WriteLine(string.Format("Find Repsonse({0})", Id));

                if (response.Status == CommandStatus.Succeded)
                {

                    Trace.WriteLine("Repsonse Status:CommandStatus.Succeded");
                    return true;
                }
                else
                {
                    Trace.WriteLine("Repsonse Status:CommandStatus.Executing");

                }

            }

            return false;
        }

        public string QueryReportPath(string Id)
        {
            Trace.WriteLine(string.Format("SPELWebAgent:QueryReportPath({0})", Id));
            IServiceResponse response;
            RequestResponseQueue.TryGetResponse(Id, out response,true);
            // A response still marked Queuing is treated like a missing one and yields the empty
            // string.
            if (response != null && response.Status != CommandStatus.Queuing)
            {
                // An empty URI means the helper's output went to DocumentListXml, which is the
                // DocumentList report type, so the list is returned instead of a path.
                if (String.IsNullOrEmpty(response.URI))
                {
                    Trace.WriteLine(string.Format("response.DocumentListXml({0})", response.DocumentListXml));

                    return response.DocumentListXml;
                }
                else
                {
                    Trace.WriteLine(string.Format("response.URI({0})", response.URI));

                    return response.URI;
                }
            }

            // An unknown or unfinished id returns the empty string, the same as an empty result.
            return "";
        }
    }
}
