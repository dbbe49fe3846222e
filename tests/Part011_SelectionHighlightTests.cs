using System;
using System.Linq;
using SpelCgfInterfaces;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D.StandIns;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 011's smart selection and highlight on a drawing that 093's manager has opened, with two
    /// symbols placed on it; what is highlighted is read from the engine stand-in's highlight lists.
    /// </summary>
    public class Part011_SelectionHighlightTests : IDisposable
    {
        private readonly ICgfManager m_oManager;
        private readonly IGraphic2D m_oFirst, m_oSecond;

        public Part011_SelectionHighlightTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            m_oManager = Part093_CgfAdapterTests.OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            m_oFirst = (IGraphic2D)m_oManager.PlaceSymbol("SLD-003", symbolFile, 10, 20);
            m_oSecond = (IGraphic2D)m_oManager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
        }

        public void Dispose()
        {
            m_oManager.Close(true);
            Factory.Terminate();
        }

        private static EngineRADApplication Engine
        {
            get { return (EngineRADApplication)InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication); }
        }

        /// <summary>The engine's object of a graphic.</summary>
        private static object EngineObject(IGraphic2D graphic)
        {
            return InteropUtils.NetWrapperToCOM(((Graphic)graphic).VisualGraphic);
        }

        private static object[] Highlighted()
        {
            return Engine.HighlightLists.Last().Items.ToArray();
        }

        /// <summary>
        /// Smart selection as 093's CgfActions starts it (the drawing command's SmartSelect) on one selected
        /// symbol gets as far as the selection window for its hierarchy, which is WPF and can't load here;
        /// with two selected there is no one hierarchy to show: the command is not offered and nothing opens.
        /// </summary>
        [Fact]
        public void SmartSelectOpensTheSelectionWindowForOneSelectedSymbolOnly()
        {
            IActionManager actions = m_oManager.CgfApplication.ActionManager;
            m_oFirst.Select();
            Assert.True(m_oManager.StatusValidation.IsAvailableForSmartSelection());

            Exception window = Record.Exception(() => actions.StartAction(ActionNames.SmartSelect));
            Assert.IsType<TypeLoadException>(window);
            Assert.Contains("PresentationFramework", window.Message);

            m_oSecond.Select();
            Assert.False(m_oManager.StatusValidation.IsAvailableForSmartSelection());
            actions.StartAction(ActionNames.SmartSelect);
        }

        /// <summary>
        /// The selection window's view model on a group's hierarchy, as its view manager builds them: the
        /// entity the user points at is highlighted in the drawing (one at a time), and the one picked is
        /// selected there alone, its highlight dropped; an associated one names its plant item. An entity
        /// from elsewhere is refused.
        /// </summary>
        [Fact]
        public void TheSelectionWindowHighlightsThePointedEntityAndSelectsThePickedOne()
        {
            m_oManager.AssociateItem(m_oFirst, "T0001");
            m_oFirst.Select();
            m_oSecond.Select();
            IGroup group = m_oManager.GroupSelectedItems();
            var model = (IHierarchyModel)Activator.CreateInstance(typeof(Graphic).Assembly.GetType("Valnovex.Schematics.Graphics.GraphicsCore.GraphicHierarchyModel"), group);
            var viewModel = (BaseViewModel)Activator.CreateInstance(typeof(IHierarchyModel).Assembly.GetType("Valnovex.Schematics.Common.UI.SmartSelectionViewModel"));
            viewModel.Model = model;
            try
            {
                IDrawingEntity root = ((System.Collections.Generic.IEnumerable<IDrawingEntity>)viewModel.GetType().GetProperty("Entities").GetValue(viewModel)).Single();
                IDrawingEntity[] symbols = root.Childs.ToArray();
                Assert.Equal(new[] { "Transformer", "Transformer" }, symbols.Select(s => s.Name));
                Assert.Equal(new[] { "TR-1", null }, symbols.Select(s => s.LinkedEntityName));

                viewModel.GetType().GetMethod("Highlight").Invoke(viewModel, new object[] { symbols[0] });
                Assert.Equal(new[] { EngineObject(m_oFirst) }, Highlighted());
                viewModel.GetType().GetMethod("Highlight").Invoke(viewModel, new object[] { symbols[1] });
                Assert.Equal(new[] { EngineObject(m_oSecond) }, Highlighted());

                viewModel.GetType().GetMethod("Select").Invoke(viewModel, new object[] { symbols[1] });
                Assert.Empty(Highlighted());
                Assert.Equal(new IGraphic[] { m_oSecond }, m_oManager.CgfApplication.ActiveDocument.SelectSet.Graphics().Cast<IGraphic>());

                Assert.Throws<ArgumentException>(() => model.ModelServices.HighlightService.Highlight(new Entity()));
            }
            finally
            {
                ((IDisposable)model).Dispose();
            }
        }

        private class Entity : IDrawingEntity
        {
            public string Name { get { return null; } }
            public System.Collections.Generic.IEnumerable<IDrawingEntity> Childs { get { return null; } }
            public bool IsLinked { get { return false; } }
            public string LinkedEntityName { get { return null; } }
        }

        /// <summary>
        /// The pointer moving over the drawing, as 042's mouse control hands it on: the symbol under it is
        /// highlighted, the next one replaces it, and over empty space nothing is.
        /// </summary>
        [Fact]
        public void MovingThePointerHighlightsTheSymbolUnderIt()
        {
            object actions = m_oManager.CgfApplication.ActionManager;
            var onMove = (ActionCommandClass.MouseMoveDelegate)Delegate.CreateDelegate(typeof(ActionCommandClass.MouseMoveDelegate), actions, "MouseMove");
            ActionCommandClass.MouseMoveEvent += onMove;
            try
            {
                ActionCommandClass.TriggerMouseMoveEvent(null, new MouseMoveEventArgs(0, 0, 10, 20, 0, null, 0, EngineObject(m_oFirst)));
                Assert.Equal(new[] { EngineObject(m_oFirst) }, Highlighted());
                ActionCommandClass.TriggerMouseMoveEvent(null, new MouseMoveEventArgs(0, 0, 40, 20, 0, null, 0, EngineObject(m_oSecond)));
                Assert.Equal(new[] { EngineObject(m_oSecond) }, Highlighted());
                ActionCommandClass.TriggerMouseMoveEvent(null, new MouseMoveEventArgs(0, 0, 25, 50, 0, null, 0, null));
                Assert.Empty(Highlighted());
            }
            finally
            {
                ActionCommandClass.MouseMoveEvent -= onMove;
            }
        }
    }
}
