/*
 * Holds a request's status together with its result, which is a path in URI or a list in
 * DocumentListXml depending on report type.
 */
using System;
using SpelServicesInf;

namespace SPELWCFAgent
{
    public class GenerateReportResponse : IServiceResponse
    {
       
        public string CommandID { get; set; }

        public string URI { get; set; }


        public CommandStatus Status { get; set; }


        public String DocumentListXml { get; set; }

    }
}
