/*
 * Inserts the selected items of a loaded package reader into the plant's reference data, then
 * copies drawing files out of the zipped package into the new items. Process dispatches on the
 * criteria flags to ProcessInsert. ProcessInsert walks the selected keys, opens one transaction
 * per item, and inserts the item plus every item reachable through its outgoing relations. A cache
 * of SP_IDs already in the plant, read once from ModelItem and RefModelItem, decides which items
 * are created, and it grows as new items are added. Reader must be set, and PackagePath set for
 * the file step, before Process is called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

using Valnovex.Spel.ProgressBar;
using Valnovex.BELTEVIK;

using Pelrenor.Items.MainItem;
using Pelrenor.Items.MainItem.PlantNavigation;

using WelleLia;
using SpelUtilities;
using General = Pelrenor.Items.MainItem.General;

using SpelPackages.Import;

namespace SpelPackages
{
	public class Importer {

		// PlantExistingItems
		private Pelrenor.Items.MainItem.PlantNavigation.VariantArrayResult _PlantExistingItems = null;

		// Items created inside the current item's transaction
		private System.Collections.Generic.List<ImportedItem> _ItemsInTrans = new System.Collections.Generic.List<ImportedItem>();

		public SpelPackages.ImportInterface.ImportReader<ImportedItem> Reader { get; set; }

		public WelleLia.SPDataPile DataPile { get; set; }

		public string PackagePath { get; set; }

		public Importer(WelleLia.SPDataPile dataPile)
		{
			DataPile = dataPile;
		}

		public Importer(WelleLia.SPDataPile dataPile, string strPackagePath)
		{
			DataPile = dataPile;			
			PackagePath = strPackagePath;
		}

		/// <summary>
		/// Processes the selected items according to the operation criteria
		/// </summary>
		/// <param name="criteria">Operation criteria</param>
		/// <param name="notifier">Valnovex.Spel.ProgressBar.OperationNotifier</param>
		/// <returns>Error code of the operation</returns>
		public virtual int Process(ProcessCriteria criteria, OperationNotifier notifier)
		{
			// Only the insert flag is acted on; criteria without it return success without
			// touching the data.
			if ((criteria & ProcessCriteria.InsertOperation) == ProcessCriteria.InsertOperation)
			{
				return ProcessInsert(notifier);
			}

			return General.ErrorCode.ERR_SUCCESS;
		}
		private int ProcessInsert(OperationNotifier notifier)
		{
			int result = General.ErrorCode.ERR_SUCCESS;
			try
			{

				// The plant cache is loaded once per Importer and reused by later Process calls.
				if (object.ReferenceEquals(_PlantExistingItems, null)) ReadPlantItems();

				int countInsert = 0;
				// Selected keys that have no item in the reader are skipped below but still
				// counted in this total.
				int totalInsert = Reader.SelectedKeys.Count;
				

				foreach (string SP_ID in Reader.SelectedKeys)
				{
					ImportedItem impItem = null;

					if (!Reader.TryGetValue(SP_ID, out impItem)) continue;

					// Progress is reported before each item, so the figure shown is the number
					// finished so far. A cancel is seen at the next item, and items already
					// committed stay in the plant.
					if (!object.ReferenceEquals(notifier, null))
					{
						notifier.Progress(
							string.Format("Importing {0} from {1}", countInsert, totalInsert),
							countInsert);

						if (notifier.Status == OperationStatus.OperationCanceled)
						{
							result = 3;
							// The cancel escapes the per-item catch and skips the summary and the
							// file copy; the outer handler turns it into partial success.
							throw new System.OperationCanceledException("Operation canceled by user");
						}
					}

					_ItemsInTrans.Clear();
					((ISPDataPile)DataPile).BeginTrans();
					try
					{
						ISPItemWrapper item = null;

						InsertRecursively(impItem, ref item);

						((ISPDataPile)DataPile).CommitTrans();

						// This also counts items that already existed and were not inserted,
						// because InsertRecursively returned without an exception.
						countInsert++;
					}
					catch (System.Exception ex)
					{
						(DataPile as ISPDataPile).RollbackTrans();
						foreach (ImportedItem undone in _ItemsInTrans)
						{
							undone.ImportStatus = ImportedItemStatus.Initial;
							_PlantExistingItems.Items.Remove(undone.SP_ID);
						}
						General.AddLine(
							string.Format("Package item {0} [{1}] failed to be imported into your reference data",
								impItem.Attributes["ItemTag"], impItem.ItemTypeName), 
							General.IMPORT_MODE);
						General.LogError(ex.Message);
						result = General.ErrorCode.ERR_PARTIAL_SUCCESS;
					}
				}

				General.AddLine("Summary:", General.IMPORT_MODE);
				General.AddLine(string.Format("Total number of selected items: {0}", totalInsert), General.IMPORT_MODE);
				General.AddLine(string.Format("Total number of imported items : {0}", countInsert), General.IMPORT_MODE);

				// File copying runs only after every selected item has been processed, so a cancel
				// skips it.
				int blobResult = ProcessBLOBs();
				if (blobResult != General.ErrorCode.ERR_SUCCESS) result = blobResult;
			}
			catch (OperationCanceledException ex)
			{
				General.LogError(ex.Message);
				result = General.ErrorCode.ERR_PARTIAL_SUCCESS;
			}
			catch (Exception ex)
			{
				General.LogError(ex.Message);
				result = General.ErrorCode.ERR_FAILURE;
			}

			return result;
		}
		/// <summary>
		/// Returns null when the query yields no collection or no rows; otherwise it indexes the
		/// collection by the same ID.
		/// </summary>
		private ISPItem GetISPItem(string strItemType, string strID)
		{
			ISPItemWrapperCollection all = null;

			using (Navigation navigator = new Navigation(strItemType, (ISPDataPile)DataPile))
			{
				navigator.AddCriterion("SP_ID", "=", strID);

				all = navigator.CreateCollection();
			}

			if (object.ReferenceEquals(all, null)) return null;
			if (all.Count < 1) return null;

			return all[strID].WrappedISPItem;
		}
		/// <summary>
		/// SP_DocStorage on the imported item holds the file's path inside the package. The file is
		/// extracted to the temp folder and written into the plant item's SP_DocStorage BLOB. Any
		/// non-success code from the copy becomes ERR_FAILURE.
		/// </summary>
		private int CopyBLOBFromFile(ImportedItem item)
		{
			int result = General.ErrorCode.ERR_SUCCESS;

			ISPItem spItem = null;

			spItem = GetISPItem(item.ItemTypeName, item.SP_ID);
			if (object.ReferenceEquals(spItem, null)) return 1;

			string strFilePathInPackage = item.Attributes["SP_DocStorage"].Value;
			string strFilePath = ExtractBLOBFromPackage(PackagePath, strFilePathInPackage);
			if (string.IsNullOrEmpty(strFilePath)) return 1;

			string strAttributeName = "SP_DocStorage";
			result = (DataPile as ISPDataPile).CopyFileToBLOB(ref strFilePath, ref spItem, ref strAttributeName);
			if (result != General.ErrorCode.ERR_SUCCESS) result = General.ErrorCode.ERR_FAILURE;

			return result;
		}
		/// <summary>
		/// Only selected items of type RefCBDDrawing carry files here. The first failed copy stops
		/// the loop and is logged with a ProcessBLOBs prefix.
		/// </summary>
		private int ProcessBLOBs()
		{
			int result = General.ErrorCode.ERR_SUCCESS;
			try
			{
				if (object.ReferenceEquals(_PlantExistingItems, null)) ReadPlantItems();

				foreach (var item in Reader.Values)
				{
					// Just drawings blobs so far for cables.
					if (item.ItemTypeName != "RefCBDDrawing") continue;
					if (!Reader.IsSelected(item.SP_ID)) continue;

					result = CopyBLOBFromFile(item);
					if (result != General.ErrorCode.ERR_SUCCESS)
					{
						throw new Exception("Cannot copy BLOB from file");
					}
				}
			}
			catch (Exception ex)
			{
				General.LogError("ProcessBLOBs::" + ex.Message);
				result = General.ErrorCode.ERR_FAILURE;
			}

			return result;
		}
		private void ReadPlantItems()
		{
			// Only SP_ID and ItemTypeName are read. The two result sets are merged with += into
			// one lookup keyed by SP_ID, which IsItemExistInPlant and NewItem use.
			using (Navigation nav = new Navigation("ModelItem", (ISPDataPile)DataPile))
			{
				nav.AddLayout("SP_ID");
				nav.AddLayout("ItemTypeName");

				_PlantExistingItems = nav.CreateVariantArray();
			}

			using (Navigation nav = new Navigation("RefModelItem", DataPile as ISPDataPile))
			{
				nav.AddLayout("SP_ID");
				nav.AddLayout("ItemTypeName");

				_PlantExistingItems += nav.CreateVariantArray();
			}
		}
				
		/// <summary>
		/// Returns true only when this call created the item. An item is created when it is still
		/// Initial and its SP_ID is not in the plant cache; it is then marked Imported, so reaching
		/// it again through another relation or another selected key returns false. Children are
		/// followed through relations whose source is this item, whether or not they were selected.
		/// For example, selecting a cable related to a drawing inserts both in one transaction,
		/// while a drawing already in the plant is fetched by ID instead.
		/// </summary>
		private bool InsertRecursively(ImportedItem importedItem, ref ISPItemWrapper insertedISPItem)
		{
			bool inserted = false;

			if (importedItem.ImportStatus == ImportedItemStatus.Initial)
			{
				if (!IsItemExistInPlant(importedItem.SP_ID))
				{
					insertedISPItem = NewItem(importedItem);
					inserted = true;
				}
			}

			if (!inserted) return false;

			importedItem.ImportStatus = ImportedItemStatus.Imported;
			_ItemsInTrans.Add(importedItem);

			foreach (var rel in importedItem.Relations)
			{
				if (rel.SourceSPID == importedItem.SP_ID)
				{
					ImportedItem childItem = Reader[rel.DestSPID];

					if (!object.ReferenceEquals(childItem, null))
					{
						ISPItemWrapper wrapper = null;
						if (!InsertRecursively(childItem, ref wrapper))
						{
							wrapper = Navigation.GetItemByID(childItem.SP_ID, childItem.ItemTypeName, (ISPDataPile)DataPile, true);
						}
					}
				}
			}

			return true;
		}

		private bool IsItemExistInPlant(string importedItemSP_ID)
		{
			return _PlantExistingItems.Items.ContainsKey(importedItemSP_ID);
		}

		/// <summary>
		/// The factory call fills linkedItem, which then receives the package attributes and ID
		/// before being added and flushed.
		/// </summary>
		private ISPItemWrapper NewItem(ImportedItem item)
		{
			ISPDataPile dataPile = (ISPDataPile)DataPile;
			ISPBufferedData bufferedData = (ISPBufferedData)DataPile;

			bool createSpareItem = false;
			string itemType = item.ItemTypeName;

			ISPItem parentItem = null;
			ISPItem linkedItem = null;
			ISPAttributes spAttributes = null;

			dataPile.ItemFactory(ref createSpareItem, ref itemType, ref linkedItem, ref parentItem, ref spAttributes);

			foreach (ImportedAttribute impAttr in item.Attributes.Values)
			{
				object objAttrName = impAttr.Name;

				ISPAttribute spAttr = linkedItem.Attributes[objAttrName];

				// A value is copied only when the plant item has the attribute, its current value
				// is non-null and the package value is non-empty; other attributes keep what the
				// factory gave them.
				if (!object.ReferenceEquals(spAttr, null))
					if (!object.ReferenceEquals(spAttr.Value, null))
						if (!string.IsNullOrEmpty(impAttr.Value))
							spAttr.Value = impAttr.Value;
			}

			// The package SP_ID is kept, so relations and later lookups by ID still match.
			linkedItem.ID = item.SP_ID;

			string retSPIDList = string.Empty;

			int result = bufferedData.Add(ref linkedItem, ref retSPIDList);
			// Flush is called only when Add returned 0 and gave back no ID list.
			if (result == 0 && string.IsNullOrEmpty(retSPIDList))
			{
				bool saveFailures = false;
				bufferedData.Flush(ref retSPIDList, ref saveFailures);
			}

			VariantArrayItem va = new VariantArrayItem(linkedItem.ID, linkedItem.ItemType.Name);
			va.Attributes.Add("SP_ID", linkedItem.ID);
			va.Attributes.Add("ItemTypeName", linkedItem.ItemType.Name);
			// Registering the new ID makes later occurrences of the same SP_ID in this run count
			// as existing.
			_PlantExistingItems.Items.Add(linkedItem.ID, va);

			return new ISPItemWrapper(linkedItem);
		}

		/// <summary>
		/// Resolves the target under the temp folder first. A name such as ..\x.dwg that resolves
		/// outside it returns an empty string without extracting, which CopyBLOBFromFile treats as
		/// failure. Otherwise the returned path is the temp folder followed by the name exactly as
		/// given in the package.
		/// </summary>
		private string ExtractBLOBFromPackage(string strPackagePath, string strFileName)
		{
			string strTempPath = Path.GetTempPath();
			string result = string.Empty;

			string strBasePath = Path.GetFullPath(strTempPath);
			if (!strBasePath.EndsWith(@"\")) strBasePath += @"\";
			string strTargetPath = Path.GetFullPath(Path.Combine(strBasePath, strFileName ?? string.Empty));
			if (!strTargetPath.StartsWith(strBasePath, StringComparison.OrdinalIgnoreCase)) return result;

			// Extract the file from the Zip
			Zipper.ExtractFileFromZip(strPackagePath, strFileName, strTempPath);

			if (!strTempPath.EndsWith(@"\")) strTempPath += @"\";
			result = strTempPath + strFileName;

			return result;
		}
	}
}
