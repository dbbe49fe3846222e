//IServiceResponse.cs

namespace SpelServicesInf
{
    /// <summary>
    /// Instances are what the queue stores under a command's ID and hands back to callers.
    /// </summary>
    public interface IServiceResponse  
    {
        string CommandID { get; set; }

        string URI { get; set; }

        string DocumentListXml { get; set; }

        CommandStatus Status { get; set; }
    }
}
