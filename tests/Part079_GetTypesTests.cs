using System.IO;
using GetTypes;
using Xunit;

namespace Spel.Tests
{
    /// <summary>A .NET command as the host registers one: CMASProps must find its entry points.</summary>
    public class Part079SampleCommand
    {
        public void Command_Initialize() { }
        public object RibbonBar { get { return null; } }
        public int PreferredHeight { get { return 0; } }
    }

    public class Part079_GetTypesTests
    {
        [Fact]
        public void SpelHostLoadsAnAssemblyAndFindsTheCommandClassAndItsRegistrationId()
        {
            var output = new StringWriter();
            var props = (CMASProps)SpelHost.Program.Run("GetTypes.CMASProps", new[] { "Load=Spel.Tests.dll", "HasClass" }, output);
            Assert.Contains("Load -> True", output.ToString());
            bool init = false, ribbon = false, dialog = false, height = false, width = false, dock = false, stack = false,
                hs = false, hl = false, ws = false, wl = false, control = false;
            bool found = false;
            do
            {
                props.HasMacroProperties(ref init, ref ribbon, ref dialog, ref height, ref width, ref dock, ref stack, ref hs, ref hl, ref ws, ref wl, ref control);
                if (init)
                {
                    found = true;
                    Assert.True(ribbon);
                    Assert.True(height);
                    Assert.False(dialog);
                    Assert.Equal("%NET%Spel.Tests.dll%" + typeof(Part079SampleCommand).FullName + "%", props.CommandInitializeGUID);
                }
            } while (props.HasClass);
            Assert.True(found);
            Assert.True(props.HasCommandInitialize);
            Assert.False(props.HasClass);
        }

        [Fact]
        public void AMissingAssemblyAnswersFalseAndLeavesNoClasses()
        {
            var props = new CMASProps();
            Assert.False(props.Load("NoSuchAssembly.dll"));
            Assert.False(props.HasClass);
            Assert.False(props.HasCommandInitialize);
            Assert.Null(props.CommandInitializeGUID);
        }

        [Fact]
        public void ASecondLoadStartsAtItsFirstClass()
        {
            var props = new CMASProps();
            Assert.True(props.Load("Spel.Tests.dll"));
            while (props.HasClass)
            {
            }
            Assert.True(props.Load("Spel.Tests.dll"));
            Assert.True(props.HasClass);
        }
    }
}
