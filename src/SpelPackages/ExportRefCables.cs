/*
 * Exports the reference cables whose ItemTag equals the tag built from "Cable" plus a "-2" suffix,
 * together with what the builder pulls in for them, as an Export/Items XML document. Each match is
 * queued in the builder by ID under the RefCable type. The builder then writes all queued items
 * into the Items node.
 */
using System.Xml;
using Pelrenor.Items.MainItem.PlantNavigation;
using Pelrenor.Items.MainItem;

using WelleLia;
using Valnovex.BELTEVIK;

namespace SpelPackages
{
	public class ExportRefCables
	{
		private SPDataPile _DataPile;
		private MainItemBuilder _MainItemBuilder;

		public SPDataPile DataPile
		{
			get { return _DataPile; }
			private set { _DataPile = value; }
		}

		public MainItemBuilder MainItemBuilder
		{
			get { return _MainItemBuilder; }
			private set { _MainItemBuilder = value; }
		}

		public ExportRefCables(SPDataPile dataPile)
		{
			_DataPile = dataPile;
			MainItemBuilder = new MainItemBuilder(dataPile);
		}

		public ExportRefCables(MainItemBuilder mainItemBuilder)
		{
			_DataPile = mainItemBuilder.DataPile;
			MainItemBuilder = mainItemBuilder;
		}
		
		public XmlDocument ExportAll()
		{
			MainItemBuilder mainItemBuilder = MainItemBuilder;
			string rootItemType = "Cable";

			using (Navigation navigator = new Navigation("Ref" + rootItemType, (ISPDataPile)DataPile))
			{
				navigator.AddCriterion("ItemTag", "=", rootItemType + "-2", default(NavigationConjunctions));
				ISPItemWrapperCollection cables = navigator.CreateCollection();
				
				foreach (ISPItemWrapper cable in cables.Values)
				{
					mainItemBuilder.AddMainItem(cable.ID, "Ref" + rootItemType);
				}
				
				cables.DisposeAll();

				XmlDocument xmlDoc = new XmlDocument();
				XmlNode ndExport = xmlDoc.CreateElement("Export");
				xmlDoc.AppendChild(ndExport);

				XmlNode ndItems = xmlDoc.CreateElement("Items");
				ndExport.AppendChild(ndItems);
				// Unlike Exporter.GetXml, the third argument is true here, and no ApplicationName
				// attribute is written on the root.
				mainItemBuilder.ToXml(ndItems, true, true);

				return xmlDoc;
			}
		}
	}
}
