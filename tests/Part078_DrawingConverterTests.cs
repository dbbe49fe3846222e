using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.RAD2D;
using Valnovex.Spel.RadComponents;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 078: the host's command converts the drawing open in the engine (its symbols groups whose
    /// Default attributes name the symbol file and plant item, with an Origin point) into a new SLD
    /// drawing item, opened through the drawing manager, the symbols placed again from their files
    /// and the loose graphics copied. The engine has loaded the graphics and SPEL add-ins.
    /// </summary>
    public class Part078_DrawingConverterTests : IDisposable
    {
        private readonly ICgfManager m_manager;

        public Part078_DrawingConverterTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            // The template the source names is found in the plant's MSILocation folder.
            m_manager = Part093_CgfAdapterTests.OpenedDrawing();
            Query("INSERT OR REPLACE INTO PlantSettings VALUES (1580, @p0)", Path.Combine(Path.GetTempPath(), "templates"));
        }

        public void Dispose()
        {
            while (m_manager.StatusValidation.HasActiveDocument())
                m_manager.Close(true);
            Factory.Terminate();
        }

        private static object Query(string sql, params object[] values)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>The open drawing's document information: its item, name and template.</summary>
        private static Document DocumentInfo()
        {
            Document source = RadApplicationHolder.RadNetApplication.ActiveDocument;
            AttributeSet info = source.AttributeSets.Add("DocInfo");
            info.Add("DocumentId", AttributeTypeConstants.igAttrTypeString).SetValue("D0003");
            info.Add("DocumentName", AttributeTypeConstants.igAttrTypeString).SetValue("Feeders");
            info.Add("Template", AttributeTypeConstants.igAttrTypeString).SetValue(@"C:\Templates\Single line.spe");
            return source;
        }

        /// <summary>The document information, and on the active sheet a line and a symbol group at (10, 20) of the symbol file given for plant item T0001.</summary>
        private static void Source(string symbolFile)
        {
            Sheet sheet = DocumentInfo().ActiveSheet;
            sheet.Lines2d.AddBy2Points(0, 0, 5, 5);
            Point2d origin = sheet.Points2d.Add(10, 20);
            origin.AttributeSets.Add("Origin");
            Group group = sheet.Groups.AddByObjects(new Collection<DrawingObjectBase> { origin, sheet.Lines2d.AddBy2Points(8, 20, 12, 20) }, false);
            AttributeSet defaults = group.AttributeSets.Add("Default");
            defaults.Add("ID1", AttributeTypeConstants.igAttrTypeString).SetValue("T0001");
            defaults.Add("ItemType", AttributeTypeConstants.igAttrTypeString).SetValue("Transformer");
            defaults.Add("FileName", AttributeTypeConstants.igAttrTypeString).SetValue(symbolFile);
        }

        /// <summary>The drawing item made from the source, with its stored drawing's lines.</summary>
        private static string[] Converted()
        {
            object id = Query("SELECT SP_ID FROM Document WHERE ItemTag = 'Feeders-1' AND ItemTypeName = 'SLDDrawing' AND Template = 'Single line.spe' AND DocumentSubType = 3");
            Assert.NotNull(id);
            return System.Text.Encoding.ASCII.GetString((byte[])Query("SELECT SP_DocStorage FROM Document WHERE SP_ID = @p0", id)).Split('\n');
        }

        [Fact]
        public void TheCommandConvertsTheOpenDrawingIntoANewSldDrawingItem()
        {
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            Source(symbolFile);
            string message = null, caption = null;
            using (var user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += (s, e) =>
                {
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        message = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                        caption = box.Text;
                        box.Close();
                    }
                };
                user.Start();
                SynchronizationContext.SetSynchronizationContext(null);
                using (var command = new SpelDrawingConverter.ConvertSldCommand())
                    command.Command_Initialize(null);
            }

            // The success message (resource 102) under its caption (103); the resource file isn't here, so their numbers.
            Assert.Equal(new[] { "102", "103" }, new[] { message, caption });
            string[] lines = Converted();
            Assert.Equal("sheet Sheet1", lines[0]);
            Assert.Matches("^symbol 10 20 0 1 Symbol[0-9]+ " + symbolFile.Replace(".", "\\.") + "$", lines[1]);
            Assert.Equal("line 0 0 5 5", lines[2]);
            // The new drawing is open in the manager, its symbol associated with the plant item.
            var symbol = m_manager.CgfApplication.ActiveDocument.Childs.Cast<Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic>().Single();
            Assert.Equal(new[] { "Feeders-1", "T0001" }, new[] { m_manager.GetActiveDocument().ItemTag, symbol.ApplicationItem.SPID });
        }

        /// <summary>
        /// Background sheets are left out; the first sheet converted renames the new drawing's sheet,
        /// each further one is added under its name.
        /// </summary>
        [Fact]
        public void BackgroundSheetsAreLeftOutAndTheOthersKeepTheirNames()
        {
            m_manager.Close(true);
            Query("UPDATE Document SET SP_DocStorage = CAST(@p0 AS BLOB) WHERE SP_ID = 'D0003'",
                "sheet Main\nline 0 0 5 5\nbackground Frames\nsheet Frame1\nline 1 1 2 2\nsection Working\nsheet Power\nline 3 3 4 4\n");
            m_manager.Open("D0003", true);
            DocumentInfo();
            ISPELItem drawing;

            Assert.True(new SpelDrawingConverter.SldConverterNet().ConvertActiveDrawing(out drawing));

            string[] lines = Converted();
            Assert.Equal(new[] { "sheet Main", "line 0 0 5 5", "sheet Power", "line 3 3 4 4" }, lines.Where(l => l.Length > 0));
        }

        /// <summary>A symbol whose file can't be placed fails alone: the rest is converted and saved, and the result is false.</summary>
        [Fact]
        public void AFailedSymbolIsLoggedAndTurnsTheResultFalse()
        {
            Source(Path.Combine(Path.GetTempPath(), "missing.sym"));
            ISPELItem drawing;

            Assert.False(new SpelDrawingConverter.SldConverterNet().ConvertActiveDrawing(out drawing));

            Assert.Equal("Feeders-1", drawing.Attributes["ItemTag"].Value);
            Assert.Equal(new[] { "sheet Sheet1", "line 0 0 5 5" }, Converted().Where(l => l.Length > 0));
        }

        /// <summary>A drawing whose name is unset fails while its new item is named: the item's transaction is rolled back, no item is left.</summary>
        [Fact]
        public void AFailedItemCreationIsRolledBack()
        {
            AttributeSet info = RadApplicationHolder.RadNetApplication.ActiveDocument.AttributeSets.Add("DocInfo");
            info.Add("DocumentName", AttributeTypeConstants.igAttrTypeString);
            info.Add("Template", AttributeTypeConstants.igAttrTypeString).SetValue(@"C:\Templates\Single line.spe");
            ISPELItem drawing;

            Assert.False(new SpelDrawingConverter.SldConverterNet().ConvertActiveDrawing(out drawing));

            Assert.Equal(1L, Query("SELECT COUNT(*) FROM Document WHERE ItemTypeName = 'SLDDrawing'"));
        }
    }
}
