namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// This event will be fired from the Task instance when the task is about
    /// to be saved. We need this event to be able to extend our tasks and
    /// action the BOs and Items commits with our own code (if necessary)
    /// </summary>
    public delegate void BeforeSaveTaskEventHandler(object sender, BeforeSaveTaskEventArgs e);
}
