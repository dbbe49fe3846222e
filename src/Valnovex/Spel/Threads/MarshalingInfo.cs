/*
 * Pairs a header with a content object; the constructor stores both as given, nulls included.
 */
namespace Valnovex.Spel.Threads
{	
	public class MarshalingInfo
	{
        public object Header;
        public object Content;
        public MarshalingInfo(object oHeader, object oContent)
        {
            Header = oHeader;
            Content = oContent;
        }
    }
}
