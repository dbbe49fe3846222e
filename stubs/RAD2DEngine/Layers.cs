/*
 * Stand-in for the native 2D drawing engine: a sheet's layers, each shown or hidden, locatable or
 * not, drawn in its color, line style and width, and deleted, one of them active ("Default", made
 * with the sheet). The active-layer flag says whether only the active layer is shown. Layers are kept in memory (not in the document's file). Items
 * count from 1 or go by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineSheet
    {
        private EngineLayers m_oLayers;

        public Layers Layers { get { return m_oLayers ?? (m_oLayers = new EngineLayers(this)); } }
    }

    public class EngineLayers : EngineObject, Layers
    {
        private EngineLayer m_oActive;
        internal List<EngineLayer> Items { get; } = new List<EngineLayer>();
        internal EngineLayer Active { get { return (EngineLayer)SpelHost.ComRuntime.HandedOut(m_oActive); } set { m_oActive = value; } }

        internal EngineLayers(EngineSheet sheet)
        {
            App = sheet.App;
            Doc = sheet.Doc;
            OnSheet = sheet;
            Active = (EngineLayer)Add("Default");
        }

        internal override string RoadMap { get { return OnSheet.Key + " L"; } }
        public object Application { get { return App; } }
        public Sheet Parent { get { return OnSheet; } }
        public int Count { get { return Items.Count; } }
        public Layer ActiveLayer { get { return Active; } }
        public bool ActiveLayerFlag { get; set; }
        public Layer this[object index] { get { return (Layer)(index is string ? Items.First(l => l.Name == (string)index) : Items[Convert.ToInt32(index) - 1]).Com; } }

        /// <summary>A new layer, shown and locatable.</summary>
        public Layer Add(string Name)
        {
            EngineLayer layer = new EngineLayer(this) { Name = Name, Display = true, Locate = true };
            Items.Add(layer);
            return (Layer)layer.Com;
        }
    }

    public class EngineLayer : EngineObject, Layer
    {
        private readonly EngineLayers m_oLayers;

        internal EngineLayer(EngineLayers layers)
        {
            m_oLayers = layers;
            App = layers.App;
            Doc = layers.Doc;
            OnSheet = layers.OnSheet;
            Id = Doc.NextId();
        }

        public string Name { get; set; }
        public bool Display { get; set; }
        public bool Locate { get; set; }
        public ObjectType Type { get { return ObjectType.igLayer; } }
        /// <summary>How the layer's elements are drawn: its color, line style and width.</summary>
        public ColorConstants DisplayColor { get; set; }
        public string DisplayLineStyle { get; set; }
        public double DisplayWidth { get; set; }

        public void Activate()
        {
            m_oLayers.Active = this;
        }

        /// <summary>Takes the layer off its sheet (its callers reach it late bound).</summary>
        public void Delete()
        {
            m_oLayers.Items.Remove(this);
        }

        public string Description { get { throw Unused(); } set { throw Unused(); } }
        public bool IsEmpty { get { throw Unused(); } }
    }
}
