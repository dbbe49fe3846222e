/*
 * Loads two add-in classes from Spel.dll through RadAddInLoader and passes each the engine's
 * application, read from WrapperApplication's private field. Each test then checks where the
 * add-in left that application: in RadApplicationHolder for SpelAddin, and in a new
 * GraphicsServer's Application for CgfAddin.
 */
using System.Reflection;
using RADNetLoader413;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.RadComponents;
using Xunit;

namespace Spel.Tests
{
    // The engine loads its add-ins through 043's add-in loader and hands them its application.
    public class Part124_AddinsTests
    {
        [Fact]
        public void SpelAddinLoadedByTheEngineHoldsTheEngineApplicationForTheOtherParts()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            // The private field holds the engine's application object itself, and that object, not
            // the .NET wrapper, is what InitializeApplication takes by reference.
            object engineApplication = typeof(WrapperApplication).GetField("m_oComRadWrapperApplication", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(api);
            var loader = new RadAddInLoader();
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.Spel.Addins.SpelAddin"));
            Assert.Equal("SpelAddin", loader.Name);

            loader.InitializeApplication(ref engineApplication);

            Assert.Same(api.RADApplication, RadApplicationHolder.RadNetApplication);
            loader.UnloadAssembly();
        }

        [Fact]
        public void CgfAddinLoadedByTheEngineGivesTheGraphicsCoreItsApplication()
        {
            object engineApplication = typeof(WrapperApplication).GetField("m_oComRadWrapperApplication", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Rad2dEngineApi.Started);
            var loader = new RadAddInLoader();
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.Spel.Addins.CgfAddin"));
            Assert.Equal("SPELCgfAddin", loader.Name);

            loader.InitializeApplication(ref engineApplication);

            IGraphicsServer server = new GraphicsServer();
            // A server built after loading must already see the engine's application type.
            Assert.Equal(IApplicationTypes.AppTypeR2D, server.Application.Type);
        }
    }
}
