/*
 * Stand-in for the product's HTML Help viewer (type library InteropSpelHtmlHelp: HtmlHelpClass).
 * The help file and the Windows help viewer are not here, so showing a topic reports that.
 */
using System;

namespace InteropSpelHtmlHelp
{
    public class HtmlHelpClass
    {
        public void ShowTopic(int topicId)
        {
            throw new NotSupportedException("No help viewer here for topic " + topicId + ".");
        }
    }
}
