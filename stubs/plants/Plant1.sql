-- Sample plant for the data pile stand-in (SpelHost --plant stubs/plants/Plant1.sql): each table
-- with an SP_ID column is an item type, its columns the attributes, its rows the items.
-- AccessMask holds the user's rights on an item (SPUserRightsValue: 0 normal, 1 read-only,
-- 2 edit, 3 full control).
CREATE TABLE Motor (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Description TEXT, RatedVoltage INTEGER, RatedPower REAL, AccessMask INTEGER);
INSERT INTO Motor VALUES ('M0001', 'M-101', 'Feed pump motor', 400, 75.0, 3);
INSERT INTO Motor VALUES ('M0002', 'M-102', 'Cooling fan motor', 400, 15.0, 1);
INSERT INTO Motor VALUES ('M0003', 'M-201', 'Agitator motor', 690, 132.0, 3);
CREATE TABLE Cable (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, FromItem TEXT, ToItem TEXT, Length REAL, ItemTypeName TEXT DEFAULT 'Cable',
  SP_PlantGroupID TEXT, SP_PlantItemGroupID TEXT, SP_CableAssemblyID TEXT, CableCategory INTEGER, SP_ConnectionSide1ID TEXT, SP_ConnectionSide2ID TEXT);
INSERT INTO Cable (SP_ID, ItemTag, FromItem, ToItem, Length) VALUES ('C0001', 'C-101', 'SWB-1', 'M0001', 42.5);
INSERT INTO Cable (SP_ID, ItemTag, FromItem, ToItem, Length) VALUES ('C0002', 'C-102', 'SWB-1', 'M0002', 18.0);
-- A cable of parallel cable group G1 (SP_PlantItemGroupID) and one that may join it, on TR-1's side.
INSERT INTO Cable (SP_ID, ItemTag, FromItem, ToItem, Length, SP_PlantItemGroupID, CableCategory, SP_ConnectionSide1ID, SP_ConnectionSide2ID) VALUES ('C0003', 'C-301', 'T0001', 'B0001', 12.0, 'G1', 1, 'T0001', 'B0001');
INSERT INTO Cable (SP_ID, ItemTag, FromItem, ToItem, Length, CableCategory, SP_ConnectionSide1ID, SP_ConnectionSide2ID) VALUES ('C0004', 'C-302', 'T0001', 'B0001', 12.0, 1, 'T0001', 'B0001');
-- Electrical equipment that may work in parallel (see 023's SPELParallelEquipments.xml).
CREATE TABLE Transformer (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'Transformer', SP_PlantGroupID TEXT);
INSERT INTO Transformer (SP_ID, ItemTag, SP_PlantGroupID) VALUES ('T0001', 'TR-1', 'A1');
INSERT INTO Transformer (SP_ID, ItemTag, SP_PlantGroupID) VALUES ('T0002', 'TR-2', 'A1');
INSERT INTO Transformer (SP_ID, ItemTag, SP_PlantGroupID) VALUES ('T0003', 'TR-3', 'A1');
INSERT INTO Transformer (SP_ID, ItemTag, SP_PlantGroupID) VALUES ('T0004', 'TR-4', 'A1');
CREATE TABLE Bus (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'Bus', SP_PlantGroupID TEXT);
INSERT INTO Bus (SP_ID, ItemTag, SP_PlantGroupID) VALUES ('B0001', 'BUS-1', 'A1');
-- Parallel equipment: two items working in parallel (SP_Direction: 0 in, 1 out, 2 both), and the
-- joins of its branches (a cable and the item it runs to).
CREATE TABLE ParallelEquipment (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'ParallelEquipment', SP_Item1ID TEXT, SP_Item2ID TEXT, SP_Direction INTEGER);
CREATE TABLE ParallelPlantItemJoin (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'ParallelPlantItemJoin', SP_ParallelEquipmentID TEXT, SP_PlantItemJoin1ID TEXT, SP_PlantItemJoin2ID TEXT);
-- Every plant item, whatever its type, with its type's name.
ALTER TABLE Motor ADD COLUMN ItemTypeName TEXT DEFAULT 'Motor';
-- Its "same as" links to other tools' items (061): a motor's SP_SameAsUID columns, none on the others.
ALTER TABLE Motor ADD COLUMN SP_SameAsUID TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID1 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID2 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID3 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID4 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID5 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID6 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID7 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID8 TEXT;
ALTER TABLE Motor ADD COLUMN SP_SameAsUID9 TEXT;
CREATE VIEW PlantItem AS SELECT SP_ID, ItemTag, ItemTypeName, SP_SameAsUID, SP_SameAsUID1, SP_SameAsUID2, SP_SameAsUID3, SP_SameAsUID4, SP_SameAsUID5, SP_SameAsUID6, SP_SameAsUID7, SP_SameAsUID8, SP_SameAsUID9 FROM Motor
  UNION ALL SELECT SP_ID, ItemTag, ItemTypeName, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL FROM Cable
  UNION ALL SELECT SP_ID, ItemTag, ItemTypeName, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL FROM Transformer UNION ALL SELECT SP_ID, ItemTag, ItemTypeName, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL FROM Bus;
-- Drawings (documents), their revisions, and the representations of items on them
-- (SP_RepresentationClass 329 a symbol, 340 a connector; SP_DirtyCount > 0 when out of date).
-- The plant itself (the data pile's ThePlant and, with no projects, its ActiveProject).
CREATE TABLE Plant (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Name TEXT, ItemTypeName TEXT DEFAULT 'Plant');
INSERT INTO Plant (SP_ID, ItemTag, Name) VALUES ('PL001', 'Plant1', 'Plant1');
-- A drawing's template file (in the LayoutTemplatesFolder option's folder), lock, versions and file;
-- D0003 is a composite single line drawing (DocumentSubType 3), which opens in the drawing manager.
CREATE TABLE Document (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Name TEXT, ItemTypeName TEXT DEFAULT 'Document', SP_DirtyCount INT DEFAULT 0,
  Template TEXT, SP_LockedBy TEXT, SP_FormatVersion TEXT, SP_SelectListVersion TEXT, SP_IsTemplateDirty INT DEFAULT 0, SP_DocStorage BLOB, DocumentSubType INT, DocumentType TEXT);
INSERT INTO Document (SP_ID, ItemTag, Name, Template) VALUES ('D0001', 'SLD-001', 'Main single line', 'Single line.spe');
INSERT INTO Document (SP_ID, ItemTag, Name, Template) VALUES ('D0002', 'SLD-002', 'Motor feeders', 'Single line.spe');
INSERT INTO Document (SP_ID, ItemTag, Name, Template, ItemTypeName, DocumentSubType) VALUES ('D0003', 'SLD-003', 'Feeders', 'Single line.spe', 'SLDDrawing', 3);
-- D0004 is a control block diagram (DocumentType 1011): TR-3 and TR-4 are on it.
INSERT INTO Document (SP_ID, ItemTag, Name, DocumentType) VALUES ('D0004', 'CBD-001', 'Transformer controls', '1011');
CREATE VIEW SLDDrawing AS SELECT * FROM Document WHERE ItemTypeName = 'SLDDrawing';
CREATE TRIGGER SLDDrawingUpdate INSTEAD OF UPDATE ON SLDDrawing BEGIN UPDATE Document SET ItemTag = NEW.ItemTag, SP_DirtyCount = NEW.SP_DirtyCount, SP_LockedBy = NEW.SP_LockedBy,
  SP_FormatVersion = NEW.SP_FormatVersion, SP_SelectListVersion = NEW.SP_SelectListVersion, SP_IsTemplateDirty = NEW.SP_IsTemplateDirty,
  SP_DocStorage = NEW.SP_DocStorage WHERE SP_ID = OLD.SP_ID; END;
CREATE TRIGGER SLDDrawingInsert INSTEAD OF INSERT ON SLDDrawing BEGIN INSERT INTO Document (SP_ID, ItemTag, Name, Template, ItemTypeName, DocumentSubType)
  VALUES (NEW.SP_ID, NEW.ItemTag, NEW.Name, NEW.Template, 'SLDDrawing', NEW.DocumentSubType); END;
-- Documents' files as BLOBs, keyed by document (no SP_ID column: not an item type).
CREATE TABLE DocumentFile (DocumentID TEXT PRIMARY KEY, FileData BLOB);
INSERT INTO DocumentFile (DocumentID) VALUES ('D0001');
INSERT INTO DocumentFile (DocumentID) VALUES ('D0002');
CREATE TABLE Revision (SP_ID TEXT PRIMARY KEY, SP_DocumentID TEXT, SequenceInGroup INTEGER, Revision TEXT);
INSERT INTO Revision VALUES ('R0001', 'D0001', 1, 'A');
INSERT INTO Revision VALUES ('R0002', 'D0001', 2, 'B');
CREATE TABLE Representation (SP_ID TEXT PRIMARY KEY, SP_DocumentID TEXT, SP_PlantItemID TEXT, SP_RepresentationClass INTEGER, SP_DirtyCount INT DEFAULT 0);
INSERT INTO Representation VALUES ('P0001', 'D0001', 'T0001', 329, 0);
INSERT INTO Representation VALUES ('P0002', 'D0002', 'M0001', 10, 1);
INSERT INTO Representation VALUES ('P0010', 'D0004', 'T0003', 329, 0);
INSERT INTO Representation VALUES ('P0011', 'D0004', 'T0004', 329, 0);
-- Plant options (OptionSettings codes): the ETAP project this plant retrieves from, the folder of
-- earlier retrieves' files, the attribute map file and the drawings' layout templates folder (relative to the folder SpelHost runs in).
CREATE TABLE PlantSettings (Code INTEGER PRIMARY KEY, Value TEXT);
INSERT INTO PlantSettings VALUES (1573, '/tmp/Plant1Etap');
INSERT INTO PlantSettings VALUES (1574, 'Plant1');
INSERT INTO PlantSettings VALUES (1575, 'src/Valnovex/Spel/Etap/ETAP_AttributesMapping.xml');
INSERT INTO PlantSettings VALUES (1584, './stubs/plants/templates');
-- Typical CBD drawings (view RefCBDDrawing), each file in its SP_DocStorage BLOB.
CREATE TABLE RefCBDDrawing (SP_ID TEXT PRIMARY KEY, Name TEXT, ItemTypeName TEXT DEFAULT 'RefCBDDrawing', SP_DocStorage BLOB);
INSERT INTO RefCBDDrawing (SP_ID, Name, SP_DocStorage) VALUES ('CBD01', 'Motor starter', X'53504531');
INSERT INTO RefCBDDrawing (SP_ID, Name, SP_DocStorage) VALUES ('CBD02', 'Feeder', X'53504532');
-- Reference data: reference cables (a cable's SP_RefEquipmentID) with the glands of their two
-- sides (SP_RefGlandSide1ID/2ID) and the select lists their picker filters by; the cable item
-- types whose properties may sync from reference cables, and the properties that do.
CREATE TABLE RefGland (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'RefGland');
INSERT INTO RefGland (SP_ID, ItemTag) VALUES ('RG001', 'GL-M20'), ('RG002', 'GL-M25');
CREATE TABLE RefCable (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Length REAL, CableFormation TEXT, CableCategory INTEGER, CableSpecification INTEGER,
  ConductorSize INTEGER, ConductorArrangement INTEGER, SP_RefGlandSide1ID TEXT, SP_RefGlandSide2ID TEXT, ItemTypeName TEXT DEFAULT 'RefCable');
INSERT INTO RefCable (SP_ID, ItemTag, CableFormation, CableCategory, CableSpecification, ConductorSize, ConductorArrangement, SP_RefGlandSide1ID, SP_RefGlandSide2ID)
  VALUES ('RC001', 'NYY-3x2.5', '3x2.5', 1, 1, 1, 1, 'RG001', 'RG002'), ('RC002', 'NYY-4x16', '4x16', 1, 1, 2, 1, 'RG002', 'RG002');
ALTER TABLE Cable ADD COLUMN SP_RefEquipmentID TEXT;
ALTER TABLE Cable ADD COLUMN SP_RefGlandSide1ID TEXT;
ALTER TABLE Cable ADD COLUMN SP_RefGlandSide2ID TEXT;
ALTER TABLE Cable ADD COLUMN CableSpecification INTEGER;
UPDATE Cable SET SP_RefEquipmentID = 'RC001', SP_RefGlandSide1ID = 'RG001' WHERE SP_ID = 'C0001';
UPDATE Cable SET SP_RefEquipmentID = 'RC001', SP_RefGlandSide1ID = 'RG001', SP_RefGlandSide2ID = 'RG002' WHERE SP_ID = 'C0002';
CREATE TABLE SelectList (ListName TEXT, Idx INTEGER, Name TEXT, Description TEXT);
INSERT INTO SelectList VALUES ('CableCategory', 1, 'Power', 'Power'), ('CableSpecification', 1, 'NYY', 'NYY'), ('ConductorSize', 1, '2.5', '2.5 mm2'),
  ('ConductorSize', 2, '16', '16 mm2'), ('ConductorArrangement', 1, 'Multicore', 'Multicore');
CREATE TABLE SelectListAttribute (AttributeName TEXT, ListName TEXT);
INSERT INTO SelectListAttribute VALUES ('CableCategory', 'CableCategory'), ('CableSpecification', 'CableSpecification'), ('ConductorSize', 'ConductorSize'),
  ('ConductorArrangement', 'ConductorArrangement');
CREATE TABLE RefItemTypeStorage (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'RefItemTypeStorage');
INSERT INTO RefItemTypeStorage (SP_ID, ItemTag) VALUES ('RT001', 'Cable');
CREATE TABLE RefSynchPropertyList (SP_ID TEXT PRIMARY KEY, SP_PropertyName TEXT, SP_SynchFlag TEXT, SP_ItemType TEXT, ItemTypeName TEXT DEFAULT 'RefSynchPropertyList');
INSERT INTO RefSynchPropertyList (SP_ID, SP_PropertyName, SP_SynchFlag, SP_ItemType) VALUES ('RS001', 'Length', '1', 'Cable');
-- Synchronisation tasks (017): item types Task, TaskItemProperty, TaskDependency; the code's own SQL
-- writes to their tables under the T_ names (views here, whose triggers insert into the tables).
CREATE TABLE Task (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'Task', UPDATECOUNT INTEGER, SP_TaskName TEXT, SP_DestinationApplication TEXT,
  SP_TaskStatus INTEGER, SP_TaskType INTEGER, SP_SourceApplication TEXT, SP_SourceItemTag TEXT, SP_DestinationItemTag TEXT, SP_ItemType TEXT,
  SP_SourceUID TEXT, SP_Ignored INTEGER, SP_SourceDocument TEXT, SP_IsDeleted INTEGER, SP_CreatedBy TEXT, SP_CreatedDate TEXT, SP_DestinationSPID TEXT);
CREATE VIEW T_Task AS SELECT * FROM Task;
CREATE TRIGGER T_TaskInsert INSTEAD OF INSERT ON T_Task BEGIN
  INSERT INTO Task (SP_ID, UPDATECOUNT, SP_TaskName, SP_DestinationApplication, SP_TaskStatus, SP_TaskType, SP_SourceApplication, SP_SourceItemTag,
    SP_DestinationItemTag, SP_ItemType, SP_SourceUID, SP_Ignored, SP_SourceDocument, SP_IsDeleted, SP_CreatedBy, SP_CreatedDate)
  VALUES (NEW.SP_ID, NEW.UPDATECOUNT, NEW.SP_TaskName, NEW.SP_DestinationApplication, NEW.SP_TaskStatus, NEW.SP_TaskType, NEW.SP_SourceApplication,
    NEW.SP_SourceItemTag, NEW.SP_DestinationItemTag, NEW.SP_ItemType, NEW.SP_SourceUID, NEW.SP_Ignored, NEW.SP_SourceDocument, NEW.SP_IsDeleted,
    NEW.SP_CreatedBy, NEW.SP_CreatedDate);
END;
CREATE TABLE TaskItemProperty (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'TaskItemProperty', UPDATECOUNT INTEGER, SP_IsActive INTEGER,
  SP_PropertyName TEXT, SP_NewValue TEXT, SP_OldValue TEXT, SP_NewNumericValue REAL, SP_TaskID TEXT, SP_Ignored INTEGER, SP_RelateTaskID TEXT);
CREATE VIEW T_TaskItemProperty AS SELECT * FROM TaskItemProperty;
CREATE TRIGGER T_TaskItemPropertyInsert INSTEAD OF INSERT ON T_TaskItemProperty BEGIN
  INSERT INTO TaskItemProperty (SP_ID, UPDATECOUNT, SP_IsActive, SP_PropertyName, SP_NewValue, SP_OldValue, SP_NewNumericValue, SP_TaskID, SP_Ignored, SP_RelateTaskID)
  VALUES (NEW.SP_ID, NEW.UPDATECOUNT, NEW.SP_IsActive, NEW.SP_PropertyName, NEW.SP_NewValue, NEW.SP_OldValue, NEW.SP_NewNumericValue, NEW.SP_TaskID, NEW.SP_Ignored, NEW.SP_RelateTaskID);
END;
CREATE TABLE TaskDependency (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'TaskDependency', UPDATECOUNT INTEGER, SP_ParentTaskID TEXT, SP_ChildTaskID TEXT);
CREATE VIEW T_TaskDependency AS SELECT * FROM TaskDependency;
CREATE TRIGGER T_TaskDependencyInsert INSTEAD OF INSERT ON T_TaskDependency BEGIN
  INSERT INTO TaskDependency (SP_ID, UPDATECOUNT, SP_ParentTaskID, SP_ChildTaskID) VALUES (NEW.SP_ID, NEW.UPDATECOUNT, NEW.SP_ParentTaskID, NEW.SP_ChildTaskID);
END;
-- "Same as" links of plant items to other tools' items (061): M-101 and M-201 are correlated, and
-- an open update task of another tool is aimed at M-101.
UPDATE Motor SET SP_SameAsUID = 'ETAP-M101', SP_SameAsUID3 = 'PID-M101' WHERE SP_ID = 'M0001';
UPDATE Motor SET SP_SameAsUID1 = 'PID-M201' WHERE SP_ID = 'M0003';
INSERT INTO Task (SP_ID, SP_TaskName, SP_TaskStatus, SP_TaskType, SP_SourceItemTag, SP_DestinationSPID) VALUES ('TK001', 'M-101 update', 1, 3, 'M-101', 'M0001');
INSERT INTO TaskItemProperty (SP_ID, SP_TaskID, SP_PropertyName, SP_OldValue, SP_NewValue) VALUES ('TP001', 'TK001', 'SP_SameAsUID', 'ETAP-M101', NULL);
-- Power distribution boards with their buses and cells (037's typical circuits are placed in them).
CREATE TABLE PowerDistributionBoard (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'PowerDistributionBoard');
INSERT INTO PowerDistributionBoard (SP_ID, ItemTag) VALUES ('PDB01', 'MCC-1');
ALTER TABLE Bus ADD COLUMN SP_PowerDistributionBoardID TEXT;
UPDATE Bus SET SP_PowerDistributionBoardID = 'PDB01' WHERE SP_ID = 'B0001';
CREATE TABLE Cell (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'Cell', SP_BusID TEXT, CellFunction INTEGER);
INSERT INTO Cell (SP_ID, ItemTag, SP_BusID, CellFunction) VALUES ('CL001', 'MCC-1-A1', 'B0001', 1);
-- Symbols placed on drawings (the drawing manager's representations): the sheet and graphic that
-- show an item, its symbol file and behaviours (SP_IsMirrorable, SP_IsRotatable: 2 yes, 1 no).
CREATE TABLE Symbol (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'Symbol', SP_DocumentID TEXT, SP_PlantItemID TEXT, SP_SheetIndex TEXT, SP_GraphicID TEXT,
  SP_DirtyCount INT DEFAULT 0, SP_SymbolName TEXT, SP_RepresentedItemType TEXT, SP_ParentID TEXT, SP_FileLastModifiedTime TEXT, SP_IsMirrorable INT,
  SP_IsRotatable INT, SP_RepresentationClass INT DEFAULT 329);
-- Connectors placed on drawings, kept as the symbols are.
CREATE TABLE Connector (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'Connector', SP_DocumentID TEXT, SP_PlantItemID TEXT, SP_SheetIndex TEXT, SP_GraphicID TEXT,
  SP_DirtyCount INT DEFAULT 0, SP_SymbolName TEXT, SP_RepresentedItemType TEXT, SP_ParentID TEXT, SP_FileLastModifiedTime TEXT, SP_RepresentationClass INT DEFAULT 330);
-- Groups of graphics on drawings, kept as the symbols are.
CREATE TABLE "Group" (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'Group', SP_DocumentID TEXT, SP_PlantItemID TEXT, SP_SheetIndex TEXT, SP_GraphicID TEXT,
  SP_DirtyCount INT DEFAULT 0, SP_RepresentedItemType TEXT, SP_ParentID TEXT, SP_RepresentationClass INT);
-- Labels on drawings and their smart texts (the drawing manager's representations), and each smart
-- text's label properties: relating a property to its smart text (SmartText.LabelProperty) sets its
-- SP_SmartTextID, and its SP_RepresentationID for the path Representation.SP_DocumentID.
CREATE TABLE LabelPersist (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'LabelPersist', SP_DocumentID TEXT, SP_SheetIndex TEXT, SP_GraphicID TEXT,
  SP_ParentID TEXT, SP_DirtyCount INT DEFAULT 0, SP_SymbolName TEXT, SP_RepresentedItemType TEXT, SP_DisableFlipText INT, SP_IsFitToText INT,
  IsLeaderVisible INT, SP_LeaderStyle TEXT, SP_FileLastModifiedTime TEXT, SP_LabelDefinition TEXT, SP_RepresentationClass INT);
CREATE TABLE SmartText (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'SmartText', SP_DocumentID TEXT, SP_SheetIndex TEXT, SP_GraphicID TEXT,
  SP_ParentID TEXT, SP_DirtyCount INT DEFAULT 0, SP_LabelDefinition TEXT, SP_RepresentationClass INT);
-- Symbols, connectors, labels and smart texts are kinds of representation (as the T_ views below read
-- them): a row written to their tables is the Representation row of its SP_ID too, with its graphic and parent.
ALTER TABLE Representation ADD COLUMN SP_GraphicID TEXT;
ALTER TABLE Representation ADD COLUMN SP_ParentID TEXT;
CREATE TRIGGER SymbolInsert AFTER INSERT ON Symbol BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NEW.SP_PlantItemID, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER SymbolUpdate AFTER UPDATE ON Symbol BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NEW.SP_PlantItemID, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER SymbolDelete AFTER DELETE ON Symbol BEGIN DELETE FROM Representation WHERE SP_ID = OLD.SP_ID; END;
CREATE TRIGGER ConnectorInsert AFTER INSERT ON Connector BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NEW.SP_PlantItemID, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER ConnectorUpdate AFTER UPDATE ON Connector BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NEW.SP_PlantItemID, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER ConnectorDelete AFTER DELETE ON Connector BEGIN DELETE FROM Representation WHERE SP_ID = OLD.SP_ID; END;
CREATE TRIGGER LabelPersistInsert AFTER INSERT ON LabelPersist BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NULL, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER LabelPersistUpdate AFTER UPDATE ON LabelPersist BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NULL, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER LabelPersistDelete AFTER DELETE ON LabelPersist BEGIN DELETE FROM Representation WHERE SP_ID = OLD.SP_ID; END;
CREATE TRIGGER SmartTextInsert AFTER INSERT ON SmartText BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NULL, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER SmartTextUpdate AFTER UPDATE ON SmartText BEGIN INSERT OR REPLACE INTO Representation (SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount, SP_GraphicID, SP_ParentID)
  VALUES (NEW.SP_ID, NEW.SP_DocumentID, NULL, NEW.SP_RepresentationClass, NEW.SP_DirtyCount, NEW.SP_GraphicID, NEW.SP_ParentID); END;
CREATE TRIGGER SmartTextDelete AFTER DELETE ON SmartText BEGIN DELETE FROM Representation WHERE SP_ID = OLD.SP_ID; END;
CREATE TABLE LabelProperty (SP_ID TEXT PRIMARY KEY, ItemTypeName TEXT DEFAULT 'LabelProperty', SP_SmartTextID TEXT, SP_RepresentationID TEXT,
  SP_LabelPropertyName TEXT, SP_IsShortValue INT, SP_Format TEXT, SP_RepresentedItemType TEXT);
CREATE TABLE IF NOT EXISTS ItemRelationship (RelationName TEXT, LeftID TEXT, RightID TEXT);
CREATE TRIGGER SmartTextLabelProperty AFTER INSERT ON ItemRelationship WHEN NEW.RelationName = 'SmartText.LabelProperty'
  BEGIN UPDATE LabelProperty SET SP_SmartTextID = NEW.LeftID, SP_RepresentationID = NEW.LeftID WHERE SP_ID = NEW.RightID; END;
CREATE TABLE ItemTypeSymbol (ItemTypeName TEXT, DocumentType TEXT, SymbolPath TEXT, Style TEXT, Color INTEGER, Width REAL, LinearPattern TEXT);
INSERT INTO ItemTypeSymbol VALUES ('Motor', 'ispCmptDocument_SLD', 'Symbols\Motor.sym', 'Normal', 255, 0.35, 'Solid');
-- Relationship definitions (the data pile's Relationships): a Ref item type and the item type
-- whose table holds it, in the column the name ends with; Multiplicity 0 is "many".
CREATE TABLE ItemRelationshipDefinition (Name TEXT, LeftItemTypeName TEXT, RightItemTypeName TEXT, Multiplicity INTEGER);
INSERT INTO ItemRelationshipDefinition VALUES ('Cable.SP_RefEquipmentID', 'RefCable', 'Cable', 0), ('Cable.SP_RefGlandSide1ID', 'RefGland', 'Cable', 0);
-- Out-of-date drawings (126): a drawing's subtype (3 to 8 are checked), dirty flags and the code
-- list and format versions it was saved with (columns of Document, above); the representations (no symbol files or graphics
-- in this plant); the representation kinds under the T_ names its SQL reads (SP_RepresentationClass 329 symbol,
-- 330 connector, 336 label, 356 smart text); the plant's own versions.
CREATE VIEW T_Document AS SELECT * FROM Document;
CREATE VIEW T_Representation AS SELECT SP_ID, SP_DocumentID, SP_PlantItemID, SP_RepresentationClass, SP_DirtyCount,
  NULL AS SP_SymbolName, NULL AS SP_FileLastModifiedTime, NULL AS SP_GraphicID, NULL AS SP_ParentID FROM Representation;
CREATE VIEW T_Symbol AS SELECT SP_ID FROM Representation WHERE SP_RepresentationClass = 329;
CREATE VIEW T_Connector AS SELECT SP_ID FROM Representation WHERE SP_RepresentationClass = 330;
CREATE VIEW T_LabelPersist AS SELECT SP_ID FROM Representation WHERE SP_RepresentationClass = 336;
CREATE VIEW T_SmartText AS SELECT SP_ID FROM Representation WHERE SP_RepresentationClass = 356;
CREATE VIEW T_PlantItem AS SELECT SP_ID, ItemTag FROM PlantItem;
CREATE VIEW T_ModelItem AS SELECT SP_ID, ItemTypeName FROM PlantItem;
CREATE TABLE PlantVersion (Name TEXT PRIMARY KEY, Value TEXT);
INSERT INTO PlantVersion VALUES ('CodelistVersion', '2'), ('FormatVersion', '2');
