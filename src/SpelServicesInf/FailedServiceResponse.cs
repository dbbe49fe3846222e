//FailedServiceResponse.cs
using System;

namespace SpelServicesInf
{
    public class FailedServiceResponse : IServiceResponse
    {
        public FailedServiceResponse(IServiceRequest command)
        {
            //Ctor
        }
        /// <summary>
        /// Neither constructor sets any property, so CommandID, URI and DocumentListXml start null
        /// and Status starts as Unknown, the enum's first value.
        /// </summary>
        public FailedServiceResponse(IServiceRequest command, Exception exception)
        {
            //Ctor
        }
        public string CommandID { get; set; }

        public string URI { get; set; }
        public CommandStatus Status { get; set;}
        public string DocumentListXml { get; set;}
    }
}
