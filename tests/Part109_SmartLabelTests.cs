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
    }
}
