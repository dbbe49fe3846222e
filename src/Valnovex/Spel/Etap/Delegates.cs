/*
 * Delegates of the task builders: the next ETAP component node a worker converts (null when none
 * is left), and the notice that a worker started a new task.
 */
using System.Xml.XPath;

namespace Valnovex.Spel.Etap
{
    public delegate XPathNavigator GetNextTaskDelegate();

    public delegate void StartNewTaskEventHandler(object sender, StartNewTaskEventArgs e);
}
