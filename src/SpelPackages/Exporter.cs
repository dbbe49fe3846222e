/*
 * Collects plant items into a MainItemBuilder and writes them out as an Export/Items XML document.
 * A caller constructs an Exporter with a data pile. It then calls the AddItems overloads any
 * number of times to queue items by type, by SP_ID, or by an XML element carrying both. Finally it
 * calls GetXml, which writes the root with the data pile's application name and lets the builder
 * fill the Items node. The build mode chosen at construction is used both by the builder and by
 * the single-ID query.
 */
using System.Windows.Forms;
using System.Xml;
using System.Linq;

using Valnovex.Spel.ProgressBar;
using Valnovex.BELTEVIK;

using Pelrenor.Items.MainItem;
using Pelrenor.Items.MainItem.PlantNavigation;

using WelleLia;
using SpelUtilities;

namespace SpelPackages
{
	public class Exporter
	{
		private Pelrenor.Items.MainItem.MainItemBuilder _MainItemBuilder;
		
		public WelleLia.SPDataPile DataPile { get; set; }

		public Pelrenor.Items.MainItem.MainItemBuilder MainItemBuilder
		{
			get
			{
				return _MainItemBuilder;
			}
			set
			{
				_MainItemBuilder = value;
			}
		}

		public BuildItemMode ItemMode { get; set; }
	
		/// <summary>
		/// Each call creates a new document from whatever the builder holds at that moment, so
		/// items added afterwards need another call.
		/// </summary>
		public XmlDocument GetXml()
		{
			
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode ndExport = xmlDoc.CreateElement("Export");
			xmlDoc.AppendChild(ndExport);
			XmlAttribute attrAppName = xmlDoc.CreateAttribute("ApplicationName");
			attrAppName.Value = ((DataPile as Valnovex.BELTEVIK.ISPDataPile)).ApplicationName;
			ndExport.Attributes.Append(attrAppName);

			XmlNode ndItems = xmlDoc.CreateElement("Items");
			ndExport.AppendChild(ndItems);
			MainItemBuilder.ToXml(ndItems, true, false);
			
			return xmlDoc;
			
		}
		
		public Exporter(SPDataPile dataPile) : this(dataPile, BuildItemMode.MainItem)
		{
			
		}

		public Exporter(SPDataPile dataPile, BuildItemMode itemMode)
		{
			DataPile		= dataPile;
			ItemMode		= itemMode;
			MainItemBuilder	= new MainItemBuilder(dataPile, itemMode);
		}

		public void AddItems(string itemTypeName)
		{
			ISPItemWrapperCollection all = null;
			
			// The navigator is disposed before the collection is walked, and the collection is
			// released with DisposeAll only after every wrapper has been handed to the builder.
			using (Navigation navigator = new Navigation(itemTypeName, (ISPDataPile)DataPile))
			{
				all = navigator.CreateCollection();
			}
			
			if (!object.ReferenceEquals(all, null))
			{
				foreach (ISPItemWrapper item in all.Values)
				{
					MainItemBuilder.AddMainItem(item);
				}
				
				all.DisposeAll();
			}
		}
		
		public void AddItems(XmlElement ndItem)
		{
			if (ndItem != null)
			{
				string strItemType	= ndItem.GetAttribute("ItemType");
				string strItemID	= ndItem.GetAttribute("SP_ID");
				
				// The ID is passed first and the type second, the reverse of the order in which
				// the attributes are read.
				AddItems(strItemID, strItemType);
			}
		}

		public void AddItems(string strItemID, string strItemType)
		{
			ISPItemWrapperCollection all = null;
			
			using (Navigation navigator = new Navigation(strItemType, (ISPDataPile)DataPile))
			{
				navigator.AddCriterion("SP_ID", "=", strItemID);
				
				// In ModelItem mode the query asks only for the SP_ID and ItemTypeName columns.
				if (ItemMode == BuildItemMode.ModelItem)
					navigator.AddLayouts(new string[] { "SP_ID", "ItemTypeName" });

				all = navigator.CreateCollection();
			}
			
			if (!object.ReferenceEquals(all, null))
			{
				foreach (var item in all.Values)
				{
					MainItemBuilder.AddMainItem(item);
				}
				
				all.DisposeAll();
			}
		}
                
	}
}
