/*
 * Keeps a smart text label's text box and its format string in step: the format string holds
 * literal text plus tags of the form <F>name=length</F>, with an optional U before </F> for
 * underlined values, and each tag stands for one attribute value in the text box. InitMacro loads
 * the stored format string, swaps each "NULL" placeholder in both the format string and the text
 * box for the configured default value, then rewrites every tag's length and restores line breaks.
 * PopulateLabelProperties builds the label properties, and ResolveMacro writes their values into
 * the text box and stores the new lengths back into the tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Attribute = Valnovex.RAD2D.Attribute;


namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class RadSmartText : AbsRadSmartText
    {

        #region Constructors
        public RadSmartText() : base()
        {
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.x2DMacro);
        }
        #endregion

        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.x2DMacro; }
        }

        /// <summary>
        /// Only a TextBox is handled. SetFormatString runs first so its NULL placeholders also
        /// become the default value, and InitFormatString must follow InitTextBox because it counts
        /// default values in the updated text and reads the underline list InitTextBox fills.
        /// </summary>
        protected override void InitMacro(object textBox)
        {
            List<int> underlineOccurences;
            TextBox txt = textBox as TextBox;
            if (txt == null) return;

            SetFormatString(txt);
            InitTextBox(txt, "NULL",
                        Application.ApplicationConfiguration.DefaultValueForLabelProperty, out underlineOccurences);


            InitFormatString(underlineOccurences, txt);

            txt.Visible = true;
        }


        /// <summary>
        /// Walks FormatString by index while posGList counts a position in the text box. When i
        /// reaches the next &lt;F&gt;, the tag is parsed, the property value is written over the
        /// stored length at posGList, the tag's length is rewritten and posGList advances by the
        /// value's length. Tags with no matching property are left as they are. The loop bound
        /// rereads FormatString.Length because rewriting lengths can change it.
        /// </summary>
        protected override void ResolveMacro()
        {
            int posGList = -1;
            var max = 0;
            for (int i = 0; i < FormatString.Length; i++)
            {
                bool isUnderline = false;

                int posOpenTag = FormatString.IndexOf("<F>", max, StringComparison.Ordinal);
                posGList++;
                if (posOpenTag == i)
                {
                    int posCloseTag = FormatString.IndexOf("</F>", posOpenTag, StringComparison.Ordinal) + "</F>".Length - 1;
                    max = posCloseTag;

                    string propertyName;
                    int posStart;
                    ParseFormatString(posOpenTag, posCloseTag, out propertyName, out posStart);

                    isUnderline = IsUnderline(posOpenTag, posCloseTag);

                    var labelPropValue = RetrievePropertyValue(propertyName);
                    if (labelPropValue != null)
                    {
                        var tbox = VisualGraphic as TextBox;
                        if (tbox != null)
                        {
                            UpdateTextBox(tbox, posGList, posStart, labelPropValue, isUnderline);

                            // The end passed is the start of </F>; for <F>A=3</F> at index 0,
                            // posCloseTag is 9 and this is 6, so only the text between = and </F>
                            // is replaced.
                            UpdateFormatStringValue(posOpenTag, posCloseTag - "</F>".Length+1, labelPropValue.Length.ToString(), isUnderline);
                            posGList = posGList + labelPropValue.Length - 1;
                        }

                        // When the length gains a digit, e.g. stored 9 and a 12-character value,
                        // the tag grows by one character, so max shifts by 2 - 1 = 1 to stay on
                        // the closing '>'.
                        max = max + labelPropValue.Length.ToString().Length - posStart.ToString().Length;
                        i = max;
                    }
                    else
                    {
                        posGList = posGList + posStart - 1;
                        i = max;
                    }
                }

            }
        }



        /// <summary>
        /// The argument is read through dynamic, so any object with an AttributeSets property
        /// works; each set yields one label property, and sets rejected by ConstructLabelProperty
        /// are skipped.
        /// </summary>
        protected override void PopulateLabelProperties(object textbox)
        {
            dynamic tbx = textbox;

            if (tbx == null) return;

            AttributeSets attrSets = tbx.AttributeSets;

            if (attrSets != null && attrSets.Count > 0)
            {
                foreach (AttributeSet attrSet in attrSets)
                {
                    LabelProperty labelProp = ConstructLabelProperty(attrSet);
                    if (labelProp != null)
                    {
                        AddProperty(labelProp);
                    }
                }
            }

        }


        /// <summary>
        /// Puts every label property back to the default value and re-resolves, so the text box
        /// shows the placeholders again.
        /// </summary>
        internal void ResetMacro()
        {
            foreach (LabelProperty property in this.LabelProperties)
            {
                property.SetValue(Application.ApplicationConfiguration.DefaultValueForLabelProperty);
            }

            ResolveMacro();
        }


        /// <summary>
        /// Real values are resolved only when the item two levels up has an application item with a
        /// non-empty SPID; otherwise the label is reset. The active sheet window is repainted
        /// either way, even when Parent is not an IGraphic2D.
        /// </summary>
        internal override void Repaint()
        {
            var parent = Parent as IGraphic2D;
            if (parent != null)
            {
                var grandParent = parent.Parent as IGraphic2D;

                if (grandParent != null && grandParent.ApplicationItem != null
                    && !string.IsNullOrEmpty(grandParent.ApplicationItem.SPID))
                {
                    base.Repaint();

                    ResolveMacro();
                }
                else
                {
                    ResetMacro();
                }
            }

            var app = GraphicsSingleton.GetInstance().Application as radApplication;
            if (app == null) return;

            SheetWindow sheetWindow = app.VisualGraphic.ActiveWindow;

            if (sheetWindow != null)
            {
                sheetWindow.Repaint();
            }
        }

        #region PrivateMethods
        /// <summary>
        /// Each call gets a new Guid as Spid. One attribute whose name is not a LabelAttribute,
        /// compared ignoring case, makes the whole set return null; DataType and Value are accepted
        /// but not copied.
        /// </summary>
        private LabelProperty ConstructLabelProperty(AttributeSet attributeSet)
        {
            if (attributeSet == null)
            {
                throw new ArgumentNullException("attributeSet");
            }

            var labelProp = new LabelProperty { Spid = Guid.NewGuid().ToString(), GraphicSmartTextId = this.SPID };

            foreach (Attribute attributeObj in attributeSet)
            {
                LabelAttribute attbName;
                if (!Enum.TryParse(attributeObj.Name, true, out attbName)) return null;
                switch (attbName)
                {
                    case LabelAttribute.Format:
                        labelProp.Format = attributeObj.GetValue<string>();
                        break;
                    case LabelAttribute.ShortValue:
                        labelProp.ShortValue = attributeObj.GetValue<bool>();
                        break;
                    case LabelAttribute.AttributeName:
                        labelProp.AttributeName = attributeObj.GetValue<string>();
                        break;
                    case LabelAttribute.ItemName:
                        labelProp.ItemName = attributeObj.GetValue<string>();
                        break;
                    case LabelAttribute.DataType:
                        break;
                    case LabelAttribute.Value:
                        break;
                }
            }

            return labelProp;
        }

        /// <summary>
        /// After line breaks are placed, each tag's text between = and &lt;/F&gt; becomes the
        /// default value's length, with U appended when the tag's 1-based order is in
        /// underlineOccurences. With a four-character default, &lt;F&gt;Tag=abc&lt;/F&gt; becomes
        /// &lt;F&gt;Tag=4&lt;/F&gt;. posGListStart++ moves past the current match so the next
        /// &lt;F&gt; is found.
        /// </summary>
        private void InitFormatString(List<int> underlineOccurences, TextBox textBox)
        {
            AddNewLineInFormatString(textBox);

            int occurence = 0;
            int posGListStart = 0;

            while (true)
            {
                var size = Application.ApplicationConfiguration.DefaultValueForLabelProperty.Length;
                string DefaultValueLabelWithSize = size.ToString();

                posGListStart = FormatString.IndexOf("<F>", posGListStart, StringComparison.Ordinal);
                if (posGListStart <= -1) { break; }

                posGListStart = FormatString.IndexOf("=", posGListStart, StringComparison.Ordinal);
                if (posGListStart > -1)
                {

                    int posGListEnd = FormatString.IndexOf("</F>", posGListStart, StringComparison.Ordinal);
                    occurence++;

                    if (underlineOccurences != null)
                    {
                        if (underlineOccurences.Any(u => (u == occurence)))
                        {
                            DefaultValueLabelWithSize = Application.ApplicationConfiguration.DefaultValueForLabelProperty.Length.ToString() + "U";
                        }
                    }


                    FormatString = FormatString.Substring(0, posGListStart + 1)
                               + DefaultValueLabelWithSize
                               + FormatString.Substring(posGListEnd);
                }
                else
                {
                    break;
                }

                posGListStart++;
            }

        }

        /// <summary>
        /// All CR and LF are first stripped from FormatString. For each CRLF in the text box, the
        /// default values before it are counted, the search steps to that many default values in
        /// FormatString, and Environment.NewLine is inserted after the next &lt;/F&gt;, or before the
        /// first &lt;F&gt; when no default value precedes the line break.
        /// </summary>
        private void AddNewLineInFormatString(TextBox textBox)
        {
            FormatString = FormatString.Replace("\r", "").Replace("\n", "");

            int posEndOfLine = 0;

            do
            {
                posEndOfLine = textBox.Text.IndexOf("\r\n", posEndOfLine, StringComparison.Ordinal);

                if (posEndOfLine != -1)
                {
                    string txt = textBox.Text.Substring(0, posEndOfLine);
                    int occurence =
                        Regex.Matches(txt, Regex.Escape(Application.ApplicationConfiguration.DefaultValueForLabelProperty)).
                            Count;
                    int posGListStart = 0;

                    for (int i = 0; i < occurence; i++)
                    {
                       posGListStart = FormatString.IndexOf(Application.ApplicationConfiguration.DefaultValueForLabelProperty, posGListStart, StringComparison.Ordinal);
                       posGListStart++;
                    }


                    if (posGListStart != -1)
                    {

                        int posGListEnd = occurence == 0
                            ? Math.Max(FormatString.IndexOf("<F>", StringComparison.Ordinal), 0)
                            : FormatString.IndexOf("</F>", posGListStart) + "</F>".Length;

                        FormatString = FormatString.Substring(0, posGListEnd)
                               + System.Environment.NewLine
                               + FormatString.Substring(posGListEnd);

                    }

                    posEndOfLine++;
                }
            } while (posEndOfLine != -1);
        }
      
        /// <summary>
        /// True when U sits directly before &lt;/F&gt; within the span from posOpenTag to
        /// posCloseTag inclusive.
        /// </summary>
        private bool IsUnderline(int posOpenTag, int posCloseTag)
        {
            return FormatString.IndexOf("U</F>", posOpenTag, posCloseTag - posOpenTag + 1, StringComparison.Ordinal) > -1;
        }

        /// <summary>
        /// If the _SmartText set, its FormatString attribute or that attribute's value is missing,
        /// FormatString keeps its current value.
        /// </summary>
        private void SetFormatString(TextBox textBox)
        {
            AttributeSet labelAttributeSet;
            AttributeSets attributeSets;
            Attribute attributeObj;

            if (textBox != null && textBox.IsAttributeSetPresent("_SmartText"))
            {
                attributeSets = textBox.AttributeSets;

                labelAttributeSet = attributeSets["_SmartText"];

                attributeObj = labelAttributeSet["FormatString"];

                if (attributeObj == null) return;

                if (attributeObj.GetValue<string>() != null)
                {
                    var toReplace = attributeObj.GetValue<string>();
                    toReplace = toReplace.Replace("NULL", Application.ApplicationConfiguration.DefaultValueForLabelProperty);
                    FormatString = toReplace;
                }

            }
        }

        /// <summary>
        /// Selects each occurrence of oldValue, checks whether the selection is underlined and
        /// replaces it with newValue. For each underlined match, a counter that starts at 1 and
        /// advances on every match is added to underlineOccurences. The text is reread
        /// each pass because each replacement changes it.
        /// </summary>
        private static void InitTextBox(TextBox textBox, string oldValue, string newValue, out List<int> underlineOccurences)
        {
            var start = 0;
            var positionOfUnderline = 1;
            underlineOccurences = new List<int>();

            TextEdit edit = textBox.Edit;

            while (true)
            {

                var tbText = textBox.Text;
                start = tbText.IndexOf(oldValue, start, StringComparison.Ordinal);
                if (start == -1) { return; }

                edit.SetSelect(start, start + oldValue.Length, TextSelectConstants.igTextSelectRange);

                var isUnderlined = edit.UnderLine;
                if (isUnderlined)
                {
                    underlineOccurences.Add(positionOfUnderline);
                }
                positionOfUnderline++;

                edit.Characters = newValue;

                start++;
            }
        }


        /// <summary>
        /// Replaces length characters from start with value; underline is only ever switched on.
        /// InvalidCastException is logged and swallowed, and any other exception is logged and
        /// rethrown.
        /// </summary>
        private static void UpdateTextBox(TextBox textBox, int start, int length, string value, bool isUnderline)
        {
            try
            {
                TextEdit txtRange = null;

                txtRange = textBox.Edit;

                if (txtRange == null) return;

                txtRange.SetSelect(start, start + length, TextSelectConstants.igTextSelectRange);

                if (isUnderline)
                {
                    txtRange.UnderLine = true;
                }

                txtRange.Characters = value;
            }
            catch (InvalidCastException exc)
            {
                Logger.Log(exc, 1);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, 1);
                throw;
            }
        }

        /// <summary>
        /// Uses the first property whose AttributeName equals the tag name. An empty value becomes
        /// a single space so the tag still covers one character; null means no match.
        /// </summary>
        private string RetrievePropertyValue(string propertyName)
        {
            var property = LabelProperties.Cast<ILabelProperty>().FirstOrDefault(lp => lp.AttributeName == propertyName);
            if (property != null)
            {
                var labelPropValue = property.Value;
                if (!string.IsNullOrEmpty(labelPropValue))
                {
                    return labelPropValue;
                }

                return " ";
            }

            return null;
        }

        /// <summary>
        /// For &lt;F&gt;A=3U&lt;/F&gt; at index 0 (posCloseTag 10), the name is A and the length
        /// text is 3U: TryParse fails, the U is dropped and propLength is 3. Other non-numeric text
        /// gives its own character count, and a tag without = gives an empty name and 0.
        /// </summary>
        private void ParseFormatString(int posOpenTag, int posCloseTag, out string propertyName, out int propLength)
        {
            int posGList2 = FormatString.IndexOf("=",posOpenTag,posCloseTag - posOpenTag, StringComparison.Ordinal);
            if (posGList2 >= 0)
            {
                propertyName = FormatString.Substring(posOpenTag + "<F>".Length, posGList2 - "<F>".Length - posOpenTag);

                var sLength = FormatString.Substring(posGList2 + 1, posCloseTag - posGList2 - "</F>".Length);
                int res;
                bool result = Int32.TryParse(sLength, out res);
                if (result)
                {
                    propLength = res;
                }
                else
                {
                    if (sLength.EndsWith("U"))
                    {
                        propLength = Int32.Parse(sLength.Replace("U", ""));
                    }
                    else
                    {
                        propLength = sLength.Length;
                    }

                }
            }
            else
            {
                propertyName = "";
                propLength = 0;
            }
        }

        /// <summary>
        /// If no = follows posFormatStringStart, tstart is 0 and FormatString is left unchanged.
        /// </summary>
        private void UpdateFormatStringValue(int posFormatStringStart, int posFormatStringEnd, string value, bool isUnderline)
        {
            value = isUnderline ? value + "U" : value;

            var tstart = FormatString.IndexOf("=", posFormatStringStart, StringComparison.Ordinal)+1;
            if (tstart > 0)
            {
                FormatString = FormatString.Substring(0, tstart) +
                               value +
                               FormatString.Substring(posFormatStringEnd);
            }

        }

        #endregion PrivateMethods
    }





}
