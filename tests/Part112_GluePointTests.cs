using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.RadNetGluePnt;
using Xunit;

namespace Spel.Tests
{
    public class Part112_GluePointTests
    {
        /// <summary>A glue point added to a sheet through its server's dependency objects keeps the
        /// line it watches and the text glued to it with its orientation and origin, and lets both go.</summary>
        [Fact]
        public void AGluePointKeepsItsWatchedAndGluedElements()
        {
            Sheet sheet = Rad2dEngineApi.Started.RADApplication.Documents.Add().Sheets[0];
            Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            TextBox text = sheet.TextBoxes.Add(5, 1, 0);
            var gluePoint = new GluePoint((DependencyObject)sheet.TagDependencyObjects(GluePointConstants.GluePointClass).Add());

            gluePoint.SetWatchObject(line);
            gluePoint.SetDepObject(text, OrientationConstants.igRelative2Symbol);
            object watched = null, component = null;
            gluePoint.GetWatchObject(ref watched, ref component);
            Assert.Equal(ObjectType.igLine2d, ((DrawingObjectBase)watched).Type);
            Assert.Equal(ObjectType.igTextBox, ((DrawingObjectBase)gluePoint.DepObject).Type);
            Assert.Equal(OrientationConstants.igRelative2Symbol, gluePoint.Orientation);
            double x = 0, y = 0;
            gluePoint.GetDepOrigin(ref x, ref y);
            Assert.Equal(new[] { 5.0, 1.0 }, new[] { x, y });
            // The wrapper read from DepObject can be set back as it is.
            gluePoint.DepObject = gluePoint.DepObject;
            x = y = 0;
            gluePoint.GetDepOrigin(ref x, ref y);
            Assert.Equal(new[] { 5.0, 1.0 }, new[] { x, y });

            gluePoint.ClearWatchObject();
            gluePoint.ClearDepObject();
            watched = null;
            gluePoint.GetWatchObject(ref watched, ref component);
            Assert.Null(watched);
            Assert.Null(gluePoint.DepObject);
        }
    }
}
