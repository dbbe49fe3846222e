/*
 * Stand-in for the native 2D drawing engine: what a placed text box keeps beside its origin and
 * text (Elements.cs): its size and how it holds it, its border and shadow; and its editor, the
 * object through which the engine edits the box's characters: the characters selected (from 1,
 * end included; a start before the first character selects from the first), or all of them when
 * none are; one underline for the whole text.
 */
using System;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineTextBox
    {
        private string m_sName;
        public bool Visible { get; set; } = true;
        /// <summary>The text box's name, unique in its document unless set: "Text" and its id.</summary>
        public string Name { get { return m_sName ?? "Text" + Id; } set { m_sName = value; } }
        public string get_Name(bool recurseFlag) { return Name; }
        public double Width { get; set; }
        public double Height { get; set; }
        public TextBoxLockConstants WidthLock { get; set; }
        public TextBoxLockConstants HeightLock { get; set; }
        public TextBorderTypeConstants BorderType { get; set; }
        public bool Border { get; set; }
        public bool Shadow { get; set; }
        public TextEdit Edit { get { return new EngineTextEdit(this); } }
        public Document Document { get { return Doc; } }
        /// <summary>The selection for the next edit, as the index of its first character (from 0) and the index after its last, or null.</summary>
        internal int[] Selection { get; set; }
        internal bool Underlined { get; set; }
    }

    /// <summary>A text box's editor: its characters are the box's text.</summary>
    public partial class EngineTextEdit : EngineObject, TextEdit
    {
        private readonly EngineTextBox m_oTextBox;

        internal EngineTextEdit(EngineTextBox textBox)
        {
            App = textBox.App;
            Doc = textBox.Doc;
            m_oTextBox = textBox;
        }

        public string Characters
        {
            get { return m_oTextBox.Text; }
            set
            {
                string text = m_oTextBox.Text ?? "";
                int[] selection = m_oTextBox.Selection ?? new[] { 0, text.Length };
                m_oTextBox.Text = text.Substring(0, Math.Max(selection[0], 0)) + value + text.Substring(Math.Min(selection[1], text.Length));
                m_oTextBox.Selection = null;
            }
        }

        /// <summary>Whether the characters are underlined: the stand-in keeps one underline for the whole box.</summary>
        public bool UnderLine { get { return m_oTextBox.Underlined; } set { m_oTextBox.Underlined = value; } }

        public void SetSelect(int start, int end, TextSelectConstants tsc)
        {
            m_oTextBox.Selection = tsc == TextSelectConstants.igTxtSelectAll ? null : new[] { start, end };
        }
        public bool IsEmpty { get { return string.IsNullOrEmpty(m_oTextBox.Text); } }

        public void Clear()
        {
            m_oTextBox.Text = "";
        }
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineTextEdit
    {
        public double AfterSpacing { get { throw Unused(); } set { throw Unused(); } }
        public double AspectRatio { get { throw Unused(); } set { throw Unused(); } }
        public double BeforeSpacing { get { throw Unused(); } set { throw Unused(); } }
        public bool Bold { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants Color { get { throw Unused(); } set { throw Unused(); } }
        public void Copy() { throw Unused(); }
        public void Cut() { throw Unused(); }
        public double FirstLineIndent { get { throw Unused(); } set { throw Unused(); } }
        public string Font { get { throw Unused(); } set { throw Unused(); } }
        public void GetLineLeading(ref double lineSpacingValue, ref LeadingTypeConstants ltc) { throw Unused(); }
        public void GetSelect(ref int startSelect, ref int endSelect) { throw Unused(); }
        public void GetTextSize(ref double textSize, ref TextSizeTypeConstants ts) { throw Unused(); }
        public TextHorizontalAlignmentConstants HorizontalAlignment { get { throw Unused(); } set { throw Unused(); } }
        public int InsertIndex { get { throw Unused(); } set { throw Unused(); } }
        public void IsPropertyShared(TextPropertyConstants tProperty, ref bool pbShared) { throw Unused(); }
        public bool Italic { get { throw Unused(); } set { throw Unused(); } }
        public int Language { get { throw Unused(); } set { throw Unused(); } }
        public double LeftIndent { get { throw Unused(); } set { throw Unused(); } }
        public double LineSpacing { get { throw Unused(); } set { throw Unused(); } }
        public string Name { get { throw Unused(); } set { throw Unused(); } }
        public bool Number { get { throw Unused(); } set { throw Unused(); } }
        public TextAlignmentConstants ParagraphAlignment { get { throw Unused(); } set { throw Unused(); } }
        public void Paste() { throw Unused(); }
        public bool PointInsideBox(double x, double y, double z) { throw Unused(); }
        public double RightIndent { get { throw Unused(); } set { throw Unused(); } }
        public void SetLineLeading(double lineSpacingValue, LeadingTypeConstants ltc) { throw Unused(); }
        public void SetTextSize(double textSize, TextSizeTypeConstants tstc) { throw Unused(); }
        public bool SubScript { get { throw Unused(); } set { throw Unused(); } }
        public bool SuperScript { get { throw Unused(); } set { throw Unused(); } }
        public double TextSize { get { throw Unused(); } set { throw Unused(); } }
        public double VerticalPosition { get { throw Unused(); } set { throw Unused(); } }
    }
}
