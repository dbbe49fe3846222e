/*
 * Runs the AlviNor template-column class by name through SpelHost after COM registration. It
 * checks that SetValues returns True when given a column position and data, and False when given a
 * position alone.
 */
using System;
using System.IO;
using Xunit;

namespace Spel.Tests
{
    public class Part046_AlviNorTests
    {
        [Fact]
        public void SpelHostSetsTemplateColumnValuesThroughItsClsid()
        {
            SpelHost.ComRuntime.Register();
            var output = new StringWriter();
            SpelHost.Program.Run("AlviNor.SpTemplateColDefClass", new[] { "SetValues=3,NAME", "SetValues=4" }, output);
            Assert.Equal(new[] { "SetValues -> True (ColumnPosition=3, ColData=NAME)", "SetValues -> False (ColumnPosition=4, ColData=(nothing))" },
                output.ToString().Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
    }
}
