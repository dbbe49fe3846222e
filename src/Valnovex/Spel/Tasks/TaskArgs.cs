using Valnovex.Spel.BO.Common;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// This event will be fired from the Task instance
    /// when the BO was saved successfully. We need this event to be able
    /// to extend our tasks and action the BO's and Items commits with
    /// our own code (if necessary)
    /// </summary>
    public delegate void AfterSaveTaskEventHandler(object sender, AfterSaveTaskEventArgs e);
}
