using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SmartLabel;
using Xunit;

namespace Spel.Tests
{
    public class Part109_SmartLabelTests
    {
        /// <summary>A smart label added to a sheet through its server's dependency objects, as the
        /// symbol-label add-in creates one: its origin, angle, connect point, compute type and the
        /// line it watches are written to the engine's label and read back.</summary>
        [Fact]
        public void ASmartLabelOnASheetKeepsWhatIsWrittenAndWatchesALine()
        {
            Sheet sheet = Rad2dEngineApi.Started.RADApplication.Documents.Add().Sheets[0];
            Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            SmartLabel label = (SmartLabel)sheet.TagDependencyObjects(SmartLabelClassConstants.SmartLabelClass).Add();

            label.SetOrigin(3, 4);
            label.Angle = 0.5;
            label.ComputeType = LabelComputeType.igByElement;
            label.LockedToGeometry = true;
            label.AddWatch(line);
            label.SetConnectPoint(LabelConnectPointType.igConnectOnElement, 5, 0);
            label.Move(3, 4, 6, 8);

            double x = 0, y = 0;
            label.GetOrigin(ref x, ref y);
            Assert.Equal(new[] { 6.0, 8.0 }, new[] { x, y });
            Assert.Equal(0.5, label.Angle);
            Assert.Equal(LabelComputeType.igByElement, label.ComputeType);
            Assert.True(label.LockedToGeometry);
            Assert.Equal(1, label.WatchCount);
            Assert.Equal(ObjectType.igLine2d, ((DrawingObjectBase)label.GetWatch(0)).Type);
            LabelConnectPointType type = LabelConnectPointType.igResetConnectPoint;
            label.GetConnectPoint(ref type, ref x, ref y);
            Assert.Equal(LabelConnectPointType.igConnectOnElement, type);
            Assert.Equal(new[] { 5.0, 0.0 }, new[] { x, y });
        }

        /// <summary>A smart label made to watch a connector as the sheet's drawing objects hand it
        /// out (a dependency object, whose type reads as a plain number) watches it.</summary>
        [Fact]
        public void ASmartLabelWatchesAConnectorOfTheSheet()
        {
            Sheet sheet = Rad2dEngineApi.Started.RADApplication.Documents.Add().Sheets[0];
            sheet.TagDependencyObjects(Valnovex.RAD2D.Components.Connector.ConnectorClassConstants.ConnectorClass).Add();
            DependencyObject connector = sheet.DrawingObjects.Cast<DrawingObjectBase>().OfType<DependencyObject>().Single();
            SmartLabel label = (SmartLabel)sheet.TagDependencyObjects(SmartLabelClassConstants.SmartLabelClass).Add();

            label.AddWatch(connector);

            Assert.Equal(1, label.WatchCount);
        }

        /// <summary>A drawing with a smart label watching a line, saved and reopened, has the label
        /// back at its origin, watching the line.</summary>
        [Fact]
        public void ASmartLabelIsSavedAndReopenedWithTheDrawing()
        {
            Documents documents = Rad2dEngineApi.Started.RADApplication.Documents;
            Sheet sheet = documents.Add().Sheets[0];
            Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            SmartLabel label = (SmartLabel)sheet.TagDependencyObjects(SmartLabelClassConstants.SmartLabelClass).Add();
            label.SetOrigin(3, 4);
            label.AddWatch(line);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "part109_label.dwg");
            sheet.Document.SaveAs(file);
            sheet.Document.Close(false);

            Sheet reopened = documents.Open(file).Sheets[0];

            DependencyObjects labels = reopened.TagDependencyObjects(SmartLabelClassConstants.SmartLabelClass);
            Assert.Equal(1, labels.Count);
            SmartLabel back = (SmartLabel)labels[0];
            double x = 0, y = 0;
            back.GetOrigin(ref x, ref y);
            Assert.Equal(new[] { 3.0, 4.0 }, new[] { x, y });
            Assert.Equal(ObjectType.igLine2d, ((DrawingObjectBase)back.GetWatch(0)).Type);
        }
    }
}
