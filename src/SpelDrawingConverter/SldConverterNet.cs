/*
 * Copies every non-background sheet of the active drawing into a newly created SLDDrawing item
 * that is opened through the CGF manager. Each sheet is handled in a fixed order: groups and
 * symbols first, then loose graphics, then connectors, then the queued transformer groups. Every
 * copied object is recorded as a DrawingItem that pairs its source graphic name with its target
 * graphic name. Connectors use that shared list to find the target object each end should attach
 * to. Objects move between documents by select, copy and paste through the RAD2D select set, while
 * symbols are placed again from their symbol file at a recorded origin. A failure on one object
 * sets a shared error flag and is logged, so the loop carries on and only the final return value
 * reports the failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.PlantSettings;
using Valnovex.Spel.RadComponents;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Logging;
using Valnovex.RAD2D;
using Valnovex.BELTEVIK;
using Valnovex.RAD2D.Components.Connector;
using SpelCgfAdapter;
using SpelCgfInterfaces;
using SpelUtilities;
using Valnovex.RAD2D.Exceptions;
using Factory = Valnovex.Spel.ApplicationManager.Factory;


namespace SpelDrawingConverter
{
    /// <summary>
    /// Keeps all conversion state in instance fields. _sourceSheet and _targetSheet are rebound for
    /// every sheet, and every copy helper reads them. _drawingItems and _hasErrors are never reset,
    /// so their contents build up over every call made on the same instance.
    /// </summary>
    public class SldConverterNet
    {
        /// <summary>
        /// Static, so all instances share one business-object service, created lazily by BoCommon.
        /// </summary>
        private static IBOCommon _boCommon;
        private Valnovex.RAD2D.Application _rad;
        private Valnovex.RAD2D.Sheet _sourceSheet;
        private Valnovex.RAD2D.Sheet _targetSheet;
        /// <summary>
        /// Every DrawingItem created on any sheet goes here. GetConnectorTarget searches this list
        /// by SourceGraphicId to turn a source object into its copy on the target sheet.
        /// </summary>
        private List<DrawingItem> _drawingItems = new List<DrawingItem>();
        /// <summary>
        /// Filled by CreateTransformer while a sheet is processed. ProduceGroups consumes it after
        /// that sheet's connectors exist and then clears it.
        /// </summary>
        private List<List<DrawingItem>> _groupsToProduce = new List<List<DrawingItem>>();
        /// <summary>
        /// Set by any per-object failure in the create and produce routines. ConvertActiveDrawing
        /// returns its negation, so a finished run with logged failures still reports false.
        /// </summary>
        private bool _hasErrors = false;
        private Resource _resources;

        /// <summary>
        /// Resolved through the static adapter on every access rather than cached in a field.
        /// </summary>
        private ICgfManager CgfManager
        {
            get { return SpelCgfAdapter.CgfManager.Manager; }            
        }

        /// <summary>
        /// Creates the shared service on first use and returns the same instance afterwards.
        /// </summary>
        protected static IBOCommon BoCommon
        {
            get
            {
                if (_boCommon == null)
                {
                    _boCommon = Factory.GetBOCommon();
                }
                return _boCommon;
            }
        }

        /// <summary>
        /// Loaded on first use. Only the user-log message builders read it.
        /// </summary>
        private Resource Resources
        {
            get 
            {
                if (_resources == null)
                {
                    _resources = Resource.GetResource(ResourcesCompNames.SpelDrawingConv);
                }
                return _resources;
            }
        }

        

        /// <summary>
        /// Captures the RAD application once. The active document is read later, when a conversion
        /// starts.
        /// </summary>
        public SldConverterNet()
        {
            _rad = RadApplicationHolder.RadNetApplication;
        }

        #region Public_Methods
        /// <summary>
        /// Returns false with a null document when no drawing is open. CreateDocument reads the
        /// name and template from _rad.ActiveDocument, so it must run while the source drawing is
        /// still the active one, before OpenDrawing binds _targetSheet to the new drawing. If an
        /// exception occurs after CreateDocument, document already holds the created item even
        /// though the result is false.
        /// </summary>
        public bool ConvertActiveDrawing(out ISPELItem document)
        {
            bool result = false;
            document = null;

            Document doc = _rad.ActiveDocument;
            if (doc == null)
            {
                return false;
            }

            try
            {
                // Read before anything changes the active document. It is empty when the source
                // has no DocInfo DocumentId attribute, and then the revision copy and template
                // refresh are skipped.
                string documentId = GetDocumentId(doc);

                // Seeds _sourceSheet only so ConvertDrawing can reach the source document.
                // ConvertDrawing then rebinds it to each sheet in turn.
                _sourceSheet = doc.ActiveSheet;
                document = CreateDocument();
                CgfManager.Create(document.wrappedISPItem);
                OpenDrawing(document.ID);
                ConvertDrawing();
                SaveDrawing();

                // Revisions are copied only after the converted drawing has been saved.
                if (!string.IsNullOrEmpty(documentId))
                {
                    CopyRevisions(documentId, document.ID);
                    UpdateTemplate();
                }

                result = !_hasErrors;
            }
            catch (Exception ex)
            {
                result = false;
                QuickLog.Write(ex);
            }
            return result;
        }
        #endregion
        #region Private_Methods

        /// <summary>
        /// Iterates the source sheets in collection order. The first non-background sheet reuses
        /// the sheet the new drawing opened with, renamed to match; each later one gets a newly
        /// added target sheet. Groups and graphics are created before connectors because
        /// GetConnectorTarget resolves ends through the _drawingItems entries those steps add.
        /// ProduceGroups runs last so every queued transformer part already exists on the target
        /// sheet.
        /// </summary>
        private void ConvertDrawing()
        {
            bool firstSheet = true;
            Document sourceDoc = _sourceSheet.Document;
            Document targetDoc = _targetSheet.Document;
            Sheets sheets = sourceDoc.Sheets;
                        
            foreach (Sheet sheet in sheets)
            {
                if (!IsBackgroundSheet(sheet))
                {
                    // Reactivated on every pass because the copy helpers leave whichever document
                    // they last touched active.
                    targetDoc.Activate();
                    _sourceSheet = sheet;

                    if (firstSheet)
                    {
                        // Renames only when the names differ, e.g. a target sheet named Sheet1
                        // becomes Power when the source sheet is Power.
                        if (_sourceSheet.Name != _targetSheet.Name)
                        {
                            targetDoc.Sheets.Rename(_targetSheet.Name, _sourceSheet.Name);
                        }
                        firstSheet = false;
                    }
                    else
                    {
                        _targetSheet = targetDoc.Sheets.Add(sheet.Name);
                    }

                    CreateGroups();
                    CreateGraphics();
                    CreateConnectors();
                    ProduceGroups();
                }
            }

            
        }

        /// <summary>
        /// Sheets are matched by name against each section's sheet list. The first section that
        /// lists the sheet supplies the background flag. A sheet with no owning document, or one
        /// listed by no section, counts as a normal sheet.
        /// </summary>
        private bool IsBackgroundSheet(Sheet sheet)
        {
            bool backgroundFlag = false;
            Document doc = sheet.Document;

            if (doc != null)
            {
                Sheets sheets = doc.Sheets;
                Sections sections = doc.Sections;
                Collection<Sheet> sectionSheets = null;

                foreach (Section section in sections)
                {
                    // The same collection variable is refilled by reference for every section in
                    // turn.
                    section.SectionSheets(out sectionSheets);

                    if (sectionSheets.Any(s => s.Name == sheet.Name))
                    {
                        sheets.GetBackgroundFlag(section.Name, ref backgroundFlag);
                        return backgroundFlag;
                    }
                }
            }

            return backgroundFlag;
        }

        /// <summary>
        /// Clearing the select set first ensures that only the source object is copied. It is
        /// cleared again afterwards so no selection lingers on the source. Of the pasted objects,
        /// the first whose RAD Type equals the source's Type is returned, or null if none matches.
        /// Afterwards the target sheet is the active one.
        /// </summary>
        protected DrawingObjectBase CopyRadObject(DrawingObjectBase sourceObject)
        {
            Document source = _sourceSheet.Document;
            source.Activate();
            source.SelectSet.RemoveAll();
            sourceObject.Select();
            source.SelectSet.Copy();

            _targetSheet.Activate();
            Collection<RADObject> copiedItems = new Collection<RADObject>();
            _targetSheet.Paste(out copiedItems);

            DrawingObjectBase objCopied = copiedItems.FirstOrDefault(o => o.Type == ((RADObject)sourceObject).Type) as DrawingObjectBase;
            source.SelectSet.RemoveAll();            
            return objCopied;
        }

        /// <summary>
        /// Uses the same select, copy and paste sequence as the graphic overload, but returns the
        /// first pasted DependencyObject cast to Connector. It returns null for null input or when
        /// no pasted object is a connector.
        /// </summary>
        protected Connector CopyRadObject(Connector sourceObject)
        {
            if (sourceObject == null)
            {
                return null;
            }

            Document source = _sourceSheet.Document;
            source.Activate();
            source.SelectSet.RemoveAll();
            sourceObject.Select();
            source.SelectSet.Copy();

            _targetSheet.Activate();
            Collection<RADObject> copiedItems = new Collection<RADObject>();
            _targetSheet.Paste(out copiedItems);

            DependencyObject objCopied = copiedItems.FirstOrDefault(o => o is DependencyObject) as DependencyObject;
            source.SelectSet.RemoveAll();
            return objCopied == null ? null : (Connector)objCopied;
        }

        /// <summary>
        /// Binds a pasted RAD object to its CGF graphic using the target document name without its
        /// extension. The extension check is case-insensitive. The name is cut at its first dot, so
        /// "Drawing-1.spe" gives "Drawing-1" and "A.B.spe" gives "A".
        /// </summary>
        protected IGraphic GetCompositeGraphic(DrawingObjectBase radObject)
        {
            if (radObject == null)
            {
                return null;
            }
            
            Document doc = _targetSheet.Document;
            
            string docName = doc.Name;
            
            if ( docName.ToLower().EndsWith(".spe") )
            {
                docName = doc.Name.Split('.')[0];
            }
            
            IGraphic compGraphic = CgfManager.BindGraphic(docName, radObject);

            return compGraphic;
        }

        /// <summary>
        /// Handles every drawing object that is not a group, smart frame, connector-type dependency
        /// object or pagination text box. Each handled object gets a DrawingItem even when its copy
        /// fails. Only objects that carry an ID1 value get a composite graphic and an association
        /// to a plant item.
        /// </summary>
        protected void CreateGraphics()
        {
            foreach (DrawingObjectBase radObj in _sourceSheet.DrawingObjects)
            {
                try
                {
                    if (radObj is Group || radObj is SmartFrame2d)
                    {
                        // Symbol will be created in other routine
                        continue;
                    }

                    // The numeric type code is compared as it stands to pick out the dependency
                    // objects that CreateConnectors handles.
                    if (radObj is DependencyObject && ((DependencyObject)radObj).Type == -773244111)
                    {
                        // Connector will be created in other routine
                        continue;
                    }

                    if (IsPagination(radObj))
                    {
                        continue;
                    }

                    DrawingItem item = CreateDrawingItem(radObj);
                    // The item is recorded before copying, so a failed paste leaves an entry whose
                    // GraphicId is empty.
                    _drawingItems.Add(item);

                    DrawingObjectBase newObj = CopyRadObject(radObj);
                    if (newObj != null)
                    {
                        // The pasted object's name becomes the key that GetConnectorTarget and
                        // ProduceGroups use to look the copy up on the target sheet.
                        item.GraphicId = newObj.Name(false);
                        if (!string.IsNullOrEmpty(item.ID))
                        {
                            item.Graphic = GetCompositeGraphic(newObj);
                            AssociateGraphic(item);
                        }
                    }                    
                }
                catch (Exception e)
                {
                    _hasErrors = true;
                    QuickLog.Write(e);
                    WriteUserErrorLog(radObj);
                }
            }
        }

        /// <summary>
        /// Returns true only for a TextBox whose TitleBlock attribute set has a TextBox attribute
        /// equal to sheetquantity or sheetnumber, compared case-insensitively. CreateGraphics skips
        /// such boxes, so they are not copied.
        /// </summary>
        protected bool IsPagination(DrawingObjectBase radObject)
        {
            bool isPagination = false;
            if (radObject is TextBox)
            {
                AttributeSets attribSets = radObject.AttributeSets;

                if (attribSets != null)
                {
                    AttributeSet attribSet = attribSets.FirstOrDefault(s => s.SetName == "TitleBlock");
                    if (attribSet != null)
                    {
                        Valnovex.RAD2D.Attribute txtAtrribute = attribSet.FirstOrDefault(a => a.Name == "TextBox");

                        if (txtAtrribute != null)
                        {
                            if (txtAtrribute.GetValue().ToString().ToLower() == "sheetquantity" || txtAtrribute.GetValue().ToString().ToLower() == "sheetnumber")
                            {
                                isPagination = true;
                            }
                        }
                    }
                }
            }
            return isPagination;
        }

        /// <summary>
        /// Reads the Default attribute set. ID1 goes to ID, either Item_Type or ItemType goes to
        /// ItemType (the later one in the set wins if both exist), and FileName goes to SymbolPath.
        /// Attributes that are missing leave their properties at their defaults. SourceGraphicId is
        /// always filled from the source object's name.
        /// </summary>
        protected DrawingItem CreateDrawingItem(DrawingObjectBase radObject)
        {
            if (radObject == null)
            {
                return null;
            }

            DrawingItem item = new DrawingItem();
            AttributeSets attribSets = radObject.AttributeSets;

            if (attribSets != null)
            {
                AttributeSet attribSet = attribSets.FirstOrDefault(a => a.SetName == "Default");             
                if (attribSet != null)
                {
                    foreach (Valnovex.RAD2D.Attribute attribute in attribSet)
                    {
                        switch (attribute.Name)
                        {
                            case "ID1":
                                item.ID = attribute.GetValue().ToString();
                                break;
                            case "Item_Type":
                            case "ItemType":
                                item.ItemType = attribute.GetValue().ToString();
                                break;
                            case "ItemTag":
                                item.ItemTag = attribute.GetValue().ToString();
                                break;
                            case "FileName":
                                item.SymbolPath = attribute.GetValue().ToString();
                                break;
                        }
                    }
                }
            }

            item.SourceGraphicId = radObject.Name(false);
            return item;
        }

        /// <summary>
        /// Each top-level group takes one of three routes. A group with a symbol file is placed
        /// again as a symbol. A group whose ItemType is "Relation" is treated as a container of
        /// transformer parts. Any other group is pasted as it is, and its DrawingItem keeps an
        /// empty GraphicId.
        /// </summary>
        protected void CreateGroups()
        {
            Groups groups = _sourceSheet.Groups;

            foreach (Group group in groups)
            {
                try
                {
                    DrawingItem item = CreateDrawingItem(group);
                    _drawingItems.Add(item);

                    if (!string.IsNullOrEmpty(item.SymbolPath))
                    {
                        CreateSymbolFromGroup(group, item);
                    }
                    else if (item.ItemType == "Relation")
                    {
                        CreateTransformer(group);
                    }
                    else
                    {
                        CopyRadObject(group);
                    }
                }
                catch (Exception e)
                {
                    _hasErrors = true;
                    QuickLog.Write(e);
                    WriteUserErrorLog(group);
                }
            }
        }

        /// <summary>
        /// For each queued list, the members' target graphics are found by GraphicId and selected,
        /// then grouped into one CGF group component. When a member's ItemType is "Transformer",
        /// that member's ID is associated with the whole group component instead of a single part.
        /// A failure skips only that list. The queue is cleared at the end so the next sheet starts
        /// empty.
        /// </summary>
        private void ProduceGroups()
        {
            Document doc = _targetSheet.Document;
            doc.Activate();
            DrawingObjects graphics = _targetSheet.DrawingObjects;          
           
            foreach (List<DrawingItem> group in _groupsToProduce)
            {
                try
                {
                    foreach (DrawingItem item in group)
                    {
                        DrawingObjectBase graphic = null;
                        try
                        {
                            // A failed lookup refreshes the DrawingObjects collection and retries
                            // once. A second failure falls through to the outer catch and abandons
                            // that group.
                            graphic = graphics[item.GraphicId];
                        }
                        //APP-2092:Exception thrown while producing groups in the compsite instance.
                        catch (Rad2dException)                        
                        {                            
                            graphics = _targetSheet.DrawingObjects;
                            graphic = graphics[item.GraphicId];
                        }

                        if (graphic != null)
                        {
                            doc.SelectSet.Add(graphic);
                        }
                    }
                    // GroupSelectedItems groups whatever is currently selected, so the select set
                    // is emptied right afterwards to keep the next list's selection clean.
                    IGroup groupComponent = CgfManager.GroupSelectedItems();
                    doc.SelectSet.RemoveAll();

                    DrawingItem transformer = group.FirstOrDefault(i => i.ItemType == "Transformer");

                    if (transformer != null)
                    {                          
                        AssociateGraphic(new DrawingItem() { Graphic = groupComponent, ID = transformer.ID });
                    }
                }
                catch (Exception e)
                {
                    doc.SelectSet.RemoveAll();
                    _hasErrors = true;
                    QuickLog.Write(e);
                }
            }
            _groupsToProduce.Clear();
        }

        /// <summary>
        /// Each direct child group becomes a DrawingItem. Children with a symbol file are placed as
        /// symbols. The list is queued rather than grouped at once, so grouping waits until
        /// ProduceGroups runs after this sheet's graphics and connectors.
        /// </summary>
        protected void CreateTransformer(Group group)
        {
            if (group == null)
            {
                return;
            }

            List<DrawingItem> transformerGroup = new List<DrawingItem>();
            foreach (Group innerGroup in group)
            {
                DrawingItem item = CreateDrawingItem(innerGroup);
                _drawingItems.Add(item);

                if (!string.IsNullOrEmpty(item.SymbolPath))
                {
                    CreateSymbolFromGroup(innerGroup, item);
                }
                else
                {
                    DrawingObjectBase newObj = CopyRadObject(innerGroup);
                    if (newObj != null)
                    {
                        item.GraphicId = newObj.Name(false);
                    }
                }
                transformerGroup.Add(item);
            }
            _groupsToProduce.Add(transformerGroup);
        }        

        /// <summary>
        /// The placement point comes from the first child that carries an Origin attribute set.
        /// That child is read as a Point2d, and the symbol file is placed at its coordinates. Only
        /// that first child is used, because the loop breaks after placing and associating.
        /// </summary>
        protected void CreateSymbolFromGroup(Group group, DrawingItem item)
        {
            if (group == null || item == null)
            {
                return;
            }
            foreach (DrawingObjectBase child in group)
            {
                if (child.IsAttributeSetPresent("Origin"))
                {
                    Point2d origin = (Point2d)child;
                    item.PositionX = origin.x;
                    item.PositionY = origin.y;

                    item.Graphic = DrawSymbol(item);
                    item.GraphicId = item.Graphic.GID;
                    AssociateGraphic(item);
                    break;
                }
            }

            // For nested groups, the placed symbol is fetched from the target sheet by its GID so
            // its own nested symbols can be matched.
            if (group.HasNested)
            {
                Symbol2d symbol = (Symbol2d)_targetSheet.DrawingObjects[item.Graphic.GID];
                PopulateChilds(group, symbol, item.Graphic);
            }
        }

        /// <summary>
        /// Matches each source child group that carries ID1 to a nested Symbol2d of the target. The
        /// pair must have equal Sequence values, and the source's ItemType must equal the target's
        /// Item_Type. The matched child graphic, found through CgfManager.FindChild by name, is
        /// associated with the source ID1. Recursion repeats this one level deeper for children
        /// that have their own nested groups.
        /// </summary>
        protected void PopulateChilds(Group source, Symbol2d target, IGraphic graphic)
        {
            if (source == null || target == null)
            {
                return;
            }

            foreach (dynamic child in source)
            {
                if (child is Group)
                {
                    AttributeSets attribSets = child.AttributeSets;

                    if (attribSets != null)
                    {
                        AttributeSet attribSet = attribSets.FirstOrDefault(s => s.SetName == "Default");

                        if (attribSet != null)
                        {
                            if (attribSet.Any(a => a.Name == "ID1"))
                            {
                                Valnovex.RAD2D.Attribute id = attribSet["ID1"];
                                Valnovex.RAD2D.Attribute seq = attribSet["Sequence"];
                                Valnovex.RAD2D.Attribute itemType = attribSet["ItemType"];

                                foreach (DrawingObjectBase innerChild in target.DrawingObjects)
                                {
                                    Symbol2d target1 = innerChild as Symbol2d;

                                    if (target1 != null)
                                    {
                                        AttributeSets targetAttribSets = target1.AttributeSets;
                                        // The target attribute names differ from the source ones:
                                        // the target reads Item_Type, while the source side reads
                                        // ItemType.
                                        AttributeSet targetAttribSet = targetAttribSets["Default"];

                                        if (targetAttribSet != null)
                                        {
                                            Valnovex.RAD2D.Attribute targetSeq = targetAttribSet.FirstOrDefault(a => a.Name == "Sequence");
                                            Valnovex.RAD2D.Attribute targetItemType = targetAttribSet.FirstOrDefault(a => a.Name == "Item_Type");

                                            if (targetSeq != null && targetItemType != null)
                                            {
                                                // object.Equals compares boxed values, so both value
                                                // and runtime type must agree. A boxed int 2 matches
                                                // another boxed int 2 but not the string "2".
                                                if (object.Equals(targetSeq.GetValue(), seq.GetValue()) && object.Equals(targetItemType.GetValue(), itemType.GetValue()))
                                                {
                                                    DrawingItem item = new DrawingItem
                                                    {
                                                        ID = id.GetValue().ToString(),
                                                        Graphic = CgfManager.FindChild(graphic, innerChild.Name(false))
                                                    };

                                                    AssociateGraphic(item);

                                                    // Either branch stops at the first matching target
                                                    // symbol, so one source child is associated at most
                                                    // once.
                                                    if (!((Group)child).HasNested)
                                                    {
                                                        break;
                                                    }

                                                    PopulateChilds((Group)child, target1, item.Graphic);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connectors are collected by their tag identifier. Their IDSIDE1 and IDSIDE2 values are
        /// the plant item IDs that GetConnectorTarget falls back on when a mapped end lands on a
        /// dependency object. A failure on one connector is logged and the loop moves to the next.
        /// </summary>
        protected void CreateConnectors()
        {
            string sideId1 = string.Empty;
            string sideId2 = string.Empty;

            DependencyObjects connectors = _sourceSheet.TagDependencyObjects("{D1E93B31-1A68-11d1-A222-080036C1C902}");
            foreach (DrawingObjectBase baseObject in connectors)
            {
                Connector connector = (Connector)baseObject;
                sideId1 = string.Empty;
                sideId2 = string.Empty;

                try
                {
                    AttributeSets attribSets = connector.AttributeSets;
                    if (attribSets != null)
                    {
                        AttributeSet attribSet = attribSets.FirstOrDefault(a => a.SetName == "Default");
                        if (attribSet != null)
                        {
                            Valnovex.RAD2D.Attribute id1 = attribSet.FirstOrDefault(a => a.Name == "IDSIDE1");
                            if (id1 != null)
                            {
                                sideId1 = id1.GetValue<string>();
                            }

                            Valnovex.RAD2D.Attribute id2 = attribSet.FirstOrDefault(a => a.Name == "IDSIDE2");
                            if (id2 != null)
                            {
                                sideId2 = id2.GetValue<string>();
                            }
                        }
                    }

                    DrawConnector(connector, sideId1, sideId2);
                }
                catch (Exception e)
                {
                    _hasErrors = true;
                    QuickLog.Write(e);
                    WriteUserErrorLog(connector);
                }
            }
        }

        /// <summary>
        /// Both ends are resolved from the source connector before it is copied. An end with no
        /// mapped copy is looked up by position: the source end coordinates are searched on the
        /// target sheet, so this only finds objects whose copies sit at the same coordinates. Both
        /// ends of the pasted connector are then attached to the resolved targets.
        /// </summary>
        private void DrawConnector(Connector connector, string side1, string side2)
        {
            Point2d point1, point2;
            double angle1, angle2;
            int index1, index2;

            DrawingObjectBase targetSide1 = GetConnectorTarget(connector, side1, ConnectorEndConstant.igStart, out point1, out angle1, out index1);
            if (targetSide1 == null)
            {
                targetSide1 = GetGraphicByPosition(_targetSheet, point1.x, point1.y);
            }

            DrawingObjectBase targetSide2 = GetConnectorTarget(connector, side2, ConnectorEndConstant.igEnd, out point2, out angle2, out index2);
            if (targetSide2 == null)
            {
                targetSide2 = GetGraphicByPosition(_targetSheet, point2.x, point2.y);
            }

            Connector copiedConnector = CopyRadObject(connector);
            ConnectConnectorSide(copiedConnector, ConnectorEndConstant.igStart, point1, angle1, index1, targetSide1);
            ConnectConnectorSide(copiedConnector, ConnectorEndConstant.igEnd, point2, angle2, index2, targetSide2);
        }

        /// <summary>
        /// Returns the source end's connect point, connect index and end angle through the out
        /// parameters. The object the end is attached to is mapped through _drawingItems from its
        /// source name to its target GraphicId. If that target is a DependencyObject, the Graphic
        /// GID of the item whose ID equals the side's plant item ID is used instead. First() throws
        /// when there is no such item, and CreateConnectors catches and logs that. The method
        /// returns null when the end has no attached object or no recorded copy.
        /// </summary>
        private DrawingObjectBase GetConnectorTarget(Connector connector, string targetId, ConnectorEndConstant side, out Point2d point, out double angle, out int index)
        {
            DrawingObjectBase result = null;
            RADObject connectPoint;
            RADObject source;
            
            connector.GetConnectObject(side, out connectPoint, out index, out source);
            angle = connector.get_EndAngle(side);
            point = (Point2d)connectPoint;
                        
            DrawingObjects targetGraphics = _targetSheet.DrawingObjects;
            if (source != null) 
            {
                string guid = _drawingItems.Where(d => d.SourceGraphicId == ((DrawingObjectBase)source).Name(false)).Select(d => d.GraphicId).FirstOrDefault();
                if (!string.IsNullOrEmpty(guid))
                {
                    result = targetGraphics[guid];
                    if (result is DependencyObject)
                    {
                        guid = _drawingItems.Where(d => d.ID == targetId).Select(d => d.Graphic.GID).First();
                        result = targetGraphics[guid];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a zero-aperture locate at the point and walks the leaf nodes. Each leaf is lifted
        /// to its top owner, and the walk stops at the first owner whose type is neither arrowhead
        /// nor undefined. If every owner has one of those types, the last one tried is returned.
        /// The filter is disposed before returning.
        /// </summary>
        private DrawingObjectBase GetGraphicByPosition(Sheet sheet, double x, double y)
        {
            DrawingObjectBase result = null;
            LocateFilter filter = _rad.CreateLocateFilter();
            double aperture = 0.0;
            LocateTree tree = null;
            LocateNodes leafNodes = null;

            sheet.Locate(x, y, aperture, filter, out tree);
            leafNodes = tree.LeafNodes;

            foreach (RADObject o in leafNodes)
            {
                result = GetTopOwner(o) as DrawingObjectBase;

                if (result.Type != ObjectType.RAD2D_ARROWHEAD &&  result.Type != ObjectType.RAD2D_UNDEF)
                    break;
            }

            filter.Dispose();

            return result;
        }

        /// <summary>
        /// Climbs the parent chain and stops at the first ancestor whose grandparent is the
        /// document, or where the chain runs out. For a chain of point, symbol, X, document it
        /// returns the symbol.
        /// </summary>
        internal object GetTopOwner(RADObject child)
        {
            RADObject current = child;

            while (current.Parent != null && current.Parent.Parent != null && current.Parent.Parent.Type != ObjectType.RAD2D_DOCUMENT)
            {
                current = current.Parent;
            }

            return current;
        }
        
        /// <summary>
        /// For a Symbol2d target, the end is attached to the symbol point that coincides with the
        /// end point. If no point coincides, the end stays unattached. Other targets are connected
        /// by position, except dependency objects with the listed type code, where the method
        /// returns before the end angle is set. For a null target, only the end angle is applied.
        /// </summary>
        private void ConnectConnectorSide(Connector connector, ConnectorEndConstant side, Point2d point, double angle, int index, DrawingObjectBase target)
        {
            if (target != null)
            {
                if (target is Symbol2d)
                {
                    DrawingObjects symbolPoints = ((Symbol2d)target).DrawingObjectsByType(ObjectType.RAD2D_POINT);
                    foreach (Point2d pt in symbolPoints)
                    {
                        // Rounding both coordinates to 10 decimal places lets tiny floating
                        // differences still match, e.g. 2.00000000000004 and 2.0 both round to
                        // 2.0.
                        if (Math.Round(pt.x, 10) == Math.Round(point.x, 10) && Math.Round(pt.y, 10) == Math.Round(point.y, 10))
                        {
                            connector.SetConnectObject(side, pt, index, target);
                            break;
                        }
                    }
                }
                else
                {
                    if (target.Type == ObjectType.RAD2D_UNDEF && ((DependencyObject)target).Type == -694205729)
                    {
                        return;
                    }
                    connector.SetConnectObjectByPosition(side, target, target, point.x, point.y);
                }
            }
            connector.set_EndAngle(side, angle);
        }

        /// <summary>
        /// Activates the target sheet first, then places the symbol file at the item's recorded
        /// position in the target document under its full name.
        /// </summary>
        private IGraphic DrawSymbol(DrawingItem item)
        {
            _targetSheet.Activate();
            Document doc = _targetSheet.Document;
            IGraphic graphic = CgfManager.PlaceSymbol(doc.Name, item.SymbolPath, item.PositionX, item.PositionY);
            
            return graphic;
        }

        /// <summary>
        /// Associates the graphic only when the plant item can be retrieved from the database,
        /// which means one query per call.
        /// </summary>
        private void AssociateGraphic(DrawingItem item)
        {
            if (PlantItemExist(item.PlantItemID))
            {
                CgfManager.AssociateItem(item.Graphic, item.PlantItemID);
            }
        }

        /// <summary>
        /// Builds a navigation XML query for PlantItem rows filtered by SP_ID equal to id, with
        /// ItemTag in the layout. Callers treat a null result as "not found".
        /// </summary>
        private ISPELItem RetrievePlantItem(string id)
        {
            NavigationXML navXmlGenerator = new NavigationXML();

            navXmlGenerator.ItemType("PlantItem");
            navXmlGenerator.AddFilterItem("SP_ID", "=", id, SpelUtilities.NavigationConjunctions.AND);
            navXmlGenerator.AddLayoutItem("ItemTag");

            IBOCommon boCommon = Factory.GetBOCommon();
            ISPELItem plantItem = boCommon.RetrieveItem(navXmlGenerator.Xml);
            return plantItem;
        }

        private bool PlantItemExist(string id)
        {
            ISPELItem item = RetrievePlantItem(id);
            return item != null;
        }

        /// <summary>
        /// First builds an unsaved template item that carries DocumentSubType index 3 and the
        /// template name. A persisted SLDDrawing is then created from it, named and saved, all
        /// inside one transaction, which a failure of any of these steps rolls back.
        /// </summary>
        private ISPELItem CreateDocument()
        {
            ISPELItem templateItem = BoCommon.NewItem(false, "SLDDrawing");
            templateItem.Attributes["DocumentSubType"].Index = 3;
            templateItem.Attributes["Template"].Value = GetTemplateName();

            ((IAppMgr)BoCommon).BeginTransaction();
            ISPELItem item;
            try
            {
                item = BoCommon.NewItem(true, "SLDDrawing", templateItem);
                GenerateDrawingName(ref item);
                BoCommon.SaveItem(item);
                ((IAppMgr)BoCommon).CommitTransaction();
            }
            catch
            {
                ((IAppMgr)BoCommon).RollBackTransaction();
                throw;
            }

            return item;
        }

        /// <summary>
        /// Tries the tags "{name}-1", "{name}-2" and so on, moving to the next number whenever the
        /// business server refuses the tag; any other failure goes to the caller. For example,
        /// "Main" goes to "Main-2" when "Main-1" is rejected.
        /// When DocInfo or DocumentName is missing or the name is empty, the item tag is left
        /// untouched and an empty string is returned.
        /// </summary>
        private string GenerateDrawingName(ref ISPELItem item)
        {
            string drawingName = string.Empty;
            Document doc = _rad.ActiveDocument;
            if (doc == null)
            {
                return drawingName;
            }
            AttributeSets attribSets = doc.AttributeSets;
            AttributeSet attribSet = attribSets["DocInfo"];

            if (attribSet != null)
            {
                Valnovex.RAD2D.Attribute nameAttrib = attribSet.FirstOrDefault(a => a.Name == "DocumentName");

                if (nameAttrib != null)
                {
                    string name = nameAttrib.GetValue().ToString();
                    if (string.IsNullOrEmpty(name))
                    {
                        return string.Empty;
                    }
                    
                    int cntr = 1;
                    while (string.IsNullOrEmpty(drawingName))
                    {
                        try
                        {
                            string tempname = string.Format("{0}-{1}", name, cntr);
                            BoCommon.PropertyChange(item, "ItemTag", tempname);
                            drawingName = tempname;
                        }
                        catch (SPELBOException)
                        {
                            cntr++;
                        }
                    }
                }
            }
            return drawingName;
        }

        /// <summary>
        /// Takes the file name after the last backslash of the DocInfo Template path, e.g.
        /// "C:\Tmpl\sld.spe" gives "sld.spe". That name is kept if the file exists in the
        /// MSILocation folder; otherwise the last segment of the SPELLocation setting is used. The
        /// method returns empty when no document is active and leaves the name empty when DocInfo
        /// is missing.
        /// </summary>
        private string GetTemplateName()
        {
            string templateName = string.Empty;
            Document doc = _rad.ActiveDocument;
            if (doc == null)
            {
                return templateName;
            }

            AttributeSets attribSets = doc.AttributeSets;
            AttributeSet attribSet = attribSets["DocInfo"];

            if (attribSet != null)
            {
                string enginTmplPath = attribSet["Template"].GetValue().ToString();
                templateName = enginTmplPath.Substring(enginTmplPath.LastIndexOf('\\') + 1);
                string templateOption = PlantSetting.GetOptionSettings(OptionSettings.MSILocation);
                string templatePath = string.Format("{0}\\{1}", templateOption, templateName);

                if (!File.Exists(templatePath))
                {
                    templatePath = PlantSetting.GetOptionSettings(OptionSettings.SPELLocation);
                    templateName = templatePath.Substring(templatePath.LastIndexOf('\\') + 1);
                }
            }

            return templateName;
        }

        /// <summary>
        /// The CGF open call returns the storage name, and the opened document is found by matching
        /// that name plus ".spe". When no document matches, _targetSheet keeps its previous value.
        /// </summary>
        private void OpenDrawing(string id)
        {
            string referenceStorage = CgfManager.Open(id, true);
            Documents docs = _rad.Documents;

            foreach (Document doc in docs)
            {
                if (doc.Name == referenceStorage + ".spe")
                {
                    _targetSheet = doc.ActiveSheet;
                    break;
                }
            }                        
        }

        private void UpdateTemplate()
        {
            CgfManager.RefreshDocument(false);
        }

        /// <summary>
        /// The target document is activated immediately before the CGF save is called.
        /// </summary>
        private void SaveDrawing()
        {
            Document doc = _targetSheet.Document;
            doc.Activate();
            CgfManager.Save();
        }

        /// <summary>
        /// Clones each revision of the source document attribute by attribute. SP_ID and
        /// ItemTypeName are skipped, and SP_DocumentID is repointed to the new drawing. The clone
        /// is persisted through NewItem(true). Its stored file is copied only when IsArchived is
        /// set and its index is 2.
        /// </summary>
        private void CopyRevisions(string sourceDocumentId, string targetDocumentId)
        {
            
            NavigationXML navXmlGenerator = new NavigationXML();
            navXmlGenerator.ItemType("Revision");
            navXmlGenerator.AddFilterItem("SP_DocumentID", "=", sourceDocumentId, SpelUtilities.NavigationConjunctions.AND | NavigationConjunctions.OpenBrace);
                        
            ISPELItemsCollection revisions = BoCommon.RetrieveItems(navXmlGenerator.Xml);
            foreach (ISPELItem oldItem in revisions)
            {                
                ISPELItem newItem = BoCommon.NewItem(false, "Revision");
                foreach (ISPELAttribute attrib in oldItem.Attributes)
                {
                    switch(attrib.AttName)
                    {
                        case "SP_ID":
                        case "ItemTypeName":
                            continue;
                        case "SP_DocumentID":
                            newItem.Attributes["SP_DocumentID"].Value = targetDocumentId;
                            continue;
                    }

                    newItem.Attributes[attrib.AttName].Value = attrib.Value;
                }
                newItem = BoCommon.NewItem(true, "Revision", newItem);

                if (newItem.Attributes["IsArchived"].Value != DBNull.Value)
                {
                    if (newItem.Attributes["IsArchived"].Index == 2)
                    {
                        CopyRevisionBlob(oldItem, newItem);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the source revision's SP_Storage BLOB through a temp file named after the source
        /// revision ID with a .spe extension. The file is loaded into the target's storage only if
        /// the export actually produced it.
        /// </summary>
        private void CopyRevisionBlob(ISPELItem sourceRevision, ISPELItem targetRevision)
        {
            string targetPath = string.Format("{0}{1}.{2}", Path.GetTempPath(), sourceRevision.ID, "spe");
            string storageName = "SP_Storage";
            try
            {
                string blobFilePath = targetPath;
                ISPItem sourceItem = sourceRevision.wrappedISPItem;
                string sourceStorageName = storageName;
                BoCommon.BODataPile.CopyBLOBToFile(ref blobFilePath, ref sourceItem, ref sourceStorageName);
                if (File.Exists(targetPath))
                {
                    string sourceFilePath = targetPath;
                    ISPItem targetItem = targetRevision.wrappedISPItem;
                    string targetStorageName = storageName;
                    BoCommon.BODataPile.CopyFileToBLOB(ref sourceFilePath, ref targetItem, ref targetStorageName);
                }
            }
            catch (Exception ex)
            {
                _hasErrors = true;
                QuickLog.Write(ex);
            }
            finally
            {
                if (File.Exists(targetPath))
                {
                    File.Delete(targetPath);
                }
            }
        }

        /// <summary>
        /// Returns the DocInfo DocumentId value, or an empty string when the attribute sets,
        /// DocInfo or DocumentId are absent.
        /// </summary>
        private string GetDocumentId(Document document)
        {
            string drawingId = string.Empty;
            AttributeSets attribSets = document.AttributeSets;
            if (attribSets != null)
            {
                AttributeSet attribSet = attribSets["DocInfo"];
                
                if (attribSet != null)
                {
                    Valnovex.RAD2D.Attribute idAtrribute = attribSet.FirstOrDefault(a => a.Name == "DocumentId");

                    if (idAtrribute != null)
                    {
                        drawingId = idAtrribute.GetValue().ToString();
                    }
                }
            }

            return drawingId;
        }

        /// <summary>
        /// Writes one ERROR entry on the current connection, carrying the item tag and type, then
        /// closes the log. Failures while logging go to the quick log, so a logging problem never
        /// stops the conversion loops.
        /// </summary>
        private void WriteUserErrorLog(RADObject faultyItem)
        {
            try
            {
                string itemTag = string.Empty;
                string itemType = string.Empty;
                string errorMessage = GenerateUserLogMessage(faultyItem, out itemTag, out itemType);
                Log log = new Log(SPELLogType.ERROR, Factory.GetAppMgr().ConnectionID);

                if (!log.Openned)
                {
                    log.Open();
                }

                log.ItemTag = itemTag;
                log.ItemType = itemType;
                log.WriteToLog(errorMessage);
                log.Close();
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
        }

        /// <summary>
        /// Connectors get a message built from both end tags. Every other object is described
        /// through its plant item, or through its RAD type when it has none.
        /// </summary>
        private string GenerateUserLogMessage(RADObject faultyItem, out string itemTag, out string itemType)
        {
            string message = string.Empty;
            itemType = string.Empty;
            itemTag = string.Empty;

            if (faultyItem is Connector)
            {
                message = GenerateConnectorErrorMessage(faultyItem as Connector);
                itemType = "Connector";
            }
            else
            {
                message = GenerateGraphicErrorMessage(faultyItem as DrawingObjectBase, out itemTag, out itemType);
            }

            return message;
        }

        /// <summary>
        /// With an ID1 value, the message is resource string 104 formatted with the plant item's
        /// tag, and the item type is the plant item's type name. Without one, the message is
        /// resource string 108 and the item type is the RAD object type name.
        /// </summary>
        private string GenerateGraphicErrorMessage(DrawingObjectBase faultyItem, out string itemTag, out string itemType)
        {
            string message = string.Empty;
            string plantItemId = string.Empty;
            itemType = string.Empty;
            itemTag = string.Empty;

            AttributeSets attribSets = ((RadObjectEX)faultyItem).AttributeSets;
            if (attribSets != null)
            {
                AttributeSet attribSet = attribSets.FirstOrDefault(a => a.SetName == "Default");
                if (attribSet != null)
                {
                    Valnovex.RAD2D.Attribute id = attribSet.FirstOrDefault(a => a.Name == "ID1");
                    if (id != null)
                    {
                        plantItemId = id.GetValue().ToString();
                    }
                }
            }

            if (!string.IsNullOrEmpty(plantItemId))
            {
                ISPELItem plantItem = RetrievePlantItem(plantItemId);
                itemTag = plantItem.GetItemTag();
                itemType = plantItem.GetItemTypeName();
                message = string.Format(Resources.GetString(104), itemTag);
            }
            else
            {
                itemType = faultyItem.Type.ToString();
                message = Resources.GetString(108);
            }

            return message;
        }

        /// <summary>
        /// Each side tag comes from the plant item named by IDSIDE1 or IDSIDE2, or is resource
        /// string 107 when that item cannot be retrieved. When both sides come back as 107,
        /// resource string 106 is returned; otherwise 105 is formatted with the two tags. Without a
        /// Default set both tags stay empty, so 105 is formatted with empty tags.
        /// </summary>
        private string GenerateConnectorErrorMessage(Connector connector)
        {
            string message = string.Empty;
            string id1 = string.Empty;
            string id2 = string.Empty;
            ISPELItem item1 = null;
            ISPELItem item2 = null;
            string side1Tag = string.Empty;
            string side2Tag = string.Empty;

            string notconnected = Resources.GetString(107);

            AttributeSets attribSets = connector.AttributeSets;

            if (attribSets != null)
            {
                AttributeSet attribSet = attribSets.FirstOrDefault(a => a.SetName == "Default");

                if (attribSet != null)
                {
                    Valnovex.RAD2D.Attribute side1 = attribSet.FirstOrDefault(a => a.Name == "IDSIDE1");
                    if (side1 != null)
                    {
                        id1 = side1.GetValue<string>();
                        item1 = RetrievePlantItem(id1);
                    }

                    Valnovex.RAD2D.Attribute side2 = attribSet.FirstOrDefault(a => a.Name == "IDSIDE2");
                    if (side2 != null)
                    {
                        id2 = side2.GetValue<string>();
                        item2 = RetrievePlantItem(id2);
                    }
                }

                if (item1 != null)
                {
                    side1Tag = item1.GetItemTag();
                }
                else
                {
                    side1Tag = Resources.GetString(107);
                }

                if (item2 != null)
                {
                    side2Tag = item2.GetItemTag();
                }
                else
                {
                    side2Tag = Resources.GetString(107);
                }
            }

            if (side1Tag == notconnected && side2Tag == notconnected)
            {
                message = Resources.GetString(106);
            }
            else
            {
                message = string.Format(Resources.GetString(105), side1Tag, side2Tag);
            }

            return message;
        }

        #endregion
    }
}
