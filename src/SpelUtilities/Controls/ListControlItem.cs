/*
 * Pairs a typed value with display text and an optional tag for list controls, which show Text
 * because ToString returns it; all three fields are fixed at construction.
 */
namespace SpelUtilities.Controls
{
    /// <summary>
    /// Item kontrolek typu list
    /// </summary>
    /// <typeparam name="tValueType">Typ wartości elementu</typeparam>
    public class ListControlItem<tValueType>
    {
        public readonly tValueType Value = default(tValueType);
        public readonly string Text = string.Empty;
        public readonly object Tag = null;

        public ListControlItem(tValueType objVal, string sText, object objTag)
        {
            this.Value = objVal;
            this.Text = sText;
            this.Tag = objTag;
        }

        public ListControlItem(tValueType objVal, string sText) : this(objVal, sText, null)
        {
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
