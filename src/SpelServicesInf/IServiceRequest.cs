/*
 * Defines the request contract the queue drives and the statuses it moves a command through:
 * Executing, then Succeded or Failed.
 */
namespace SpelServicesInf
{
    public enum CommandStatus
    {
        Unknown,
        Enqueued,
        Executing,
        Succeded,
        Failed,
        Recycled,
        Queuing
    }

    public interface IServiceRequest
    {
        string Execute();
        string ToString();
        string ID { get; set; }
        CommandStatus Status { get; set; }
        IServiceResponse Response { get;}
    }
}
