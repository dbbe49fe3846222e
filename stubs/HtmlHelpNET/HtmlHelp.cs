/*
 * Stand-in for the product's .NET HTML Help wrapper (assembly HtmlHelpNET: HtmlHelp.ShowHelpTopic).
 * The compiled help files and the Windows help viewer are not here, so showing a topic reports that.
 */
using System;

namespace HtmlHelpNET
{
    public class HtmlHelp
    {
        public void ShowHelpTopic(string helpFile, int topicId)
        {
            throw new NotSupportedException("No help viewer here for topic " + topicId + " of " + helpFile + ".");
        }
    }
}
