-- Sample plant for the as-built server and rule log buffer stand-ins (SpelHost --plant stubs/plants/Plant2.sql):
-- the plant (the as-built) and one project, the schema Project beside it, holding the items claimed
-- into it and its own copy of the operating cases, which has drifted from the plant's: Startup is
-- renamed there, Shutdown is the plant's alone, Emergency the project's alone. Normal is the active
-- and governing case (select list TrueFalse: 1 False, 2 True).
CREATE TABLE Motor (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Description TEXT, RatedVoltage INTEGER, RatedPower REAL, ItemTypeName TEXT DEFAULT 'Motor', MotorRatedPower REAL, RatedActiveLoad REAL, RatedReactiveLoad REAL, DemandFactor REAL);
INSERT INTO Motor VALUES ('M0001', 'M-101', 'Feed pump motor', 400, 75.0, 'Motor', 75.0, 68.0, 41.0, 0.9);
INSERT INTO Motor VALUES ('M0002', 'M-102', 'Cooling fan motor', 400, 15.0, 'Motor', 15.0, 13.5, 8.2, 0.8);
CREATE TABLE OperatingCase (SP_ID TEXT PRIMARY KEY, SP_CaseName TEXT, Description TEXT, SP_IsActive INTEGER, SP_IsGoverningCase INTEGER, ItemTypeName TEXT DEFAULT 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC001', 'Normal', 'Normal operation', 2, 2, 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC002', 'Startup', 'Plant start-up', 1, 1, 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC003', 'Shutdown', 'Plant shutdown', 1, 1, 'OperatingCase');
-- The loads of motor M-101 in two of the cases.
CREATE TABLE EquipmentOperatingCase (SP_ID TEXT PRIMARY KEY, SP_EquipID TEXT, SP_CaseID TEXT, OperatingMode INTEGER, BrakePower REAL, DemandFactor REAL, XCoincidenceFactor REAL, ConsumedActiveLoad REAL, ItemTypeName TEXT DEFAULT 'EquipmentOperatingCase');
INSERT INTO EquipmentOperatingCase VALUES ('EOC01', 'M0001', 'OC001', 1, 70.0, 0.9, 1.0, 63.0, 'EquipmentOperatingCase');
INSERT INTO EquipmentOperatingCase VALUES ('EOC02', 'M0001', 'OC002', 2, 35.0, 0.5, 0.5, 31.5, 'EquipmentOperatingCase');
-- Select lists: the flags' False/True and the operating modes (C106).
CREATE TABLE SelectList (ListName TEXT, Idx INTEGER, Name TEXT, Description TEXT);
INSERT INTO SelectList VALUES ('TrueFalse', 1, 'False', 'False'), ('TrueFalse', 2, 'True', 'True'), ('C106', 1, 'Continuous', 'Continuous'), ('C106', 2, 'Intermittent', 'Intermittent'), ('C106', 3, 'Standby', 'Stand-by');
CREATE TABLE SelectListAttribute (AttributeName TEXT, ListName TEXT);
INSERT INTO SelectListAttribute VALUES ('SP_IsActive', 'TrueFalse'), ('SP_IsGoverningCase', 'TrueFalse'), ('OperatingMode', 'C106');
ATTACH DATABASE ':memory:' AS Project;
CREATE TABLE Project.OperatingCase AS SELECT * FROM main.OperatingCase WHERE SP_ID <> 'OC003';
UPDATE Project.OperatingCase SET SP_CaseName = 'Start-up' WHERE SP_ID = 'OC002';
INSERT INTO Project.OperatingCase VALUES ('OC004', 'Emergency', 'Emergency stop', 1, 1, 'OperatingCase');
-- The rule log buffer: what the rules found when items were saved on connection 1, a row a finding
-- (ErrorID 0 a warning), until RuleLog logs and empties it.
CREATE TABLE RuleLogBuffer (ConnectionID INTEGER, ItemTag TEXT, ItemTypeName TEXT, PropertyName TEXT, Reason TEXT, ErrorID INTEGER);
INSERT INTO RuleLogBuffer VALUES (1, 'M-101', 'Motor', 'RatedPower', 'Rated power is above the feeder rating', 0);
INSERT INTO RuleLogBuffer VALUES (1, 'M-102', 'Motor', 'RatedVoltage', 'Rated voltage differs from the bus voltage', 1001);
-- The same typical CBD drawings as Plant1's, with no files yet.
CREATE TABLE RefCBDDrawing (SP_ID TEXT PRIMARY KEY, Name TEXT, ItemTypeName TEXT DEFAULT 'RefCBDDrawing', SP_DocStorage BLOB);
INSERT INTO RefCBDDrawing (SP_ID, Name) VALUES ('CBD01', 'Motor starter');
INSERT INTO RefCBDDrawing (SP_ID, Name) VALUES ('CBD02', 'Feeder');
-- Reference data to import into (065, 045): the plant's row, reference glands and cables, none
-- yet; the plant's model items and reference items by SP_ID and type (views ModelItem and RefModelItem).
CREATE TABLE Plant (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Name TEXT, ItemTypeName TEXT DEFAULT 'Plant');
INSERT INTO Plant (SP_ID, ItemTag, Name) VALUES ('PL002', 'Plant2', 'Plant2');
CREATE TABLE RefGland (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, ItemTypeName TEXT DEFAULT 'RefGland');
CREATE TABLE RefCable (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, CableFormation TEXT, SP_RefGlandSide1ID TEXT, SP_RefGlandSide2ID TEXT, ItemTypeName TEXT DEFAULT 'RefCable');
CREATE VIEW ModelItem AS SELECT SP_ID, ItemTypeName FROM Motor UNION ALL SELECT SP_ID, ItemTypeName FROM OperatingCase UNION ALL SELECT SP_ID, ItemTypeName FROM EquipmentOperatingCase;
CREATE VIEW RefModelItem AS SELECT SP_ID, ItemTypeName FROM RefCBDDrawing UNION ALL SELECT SP_ID, ItemTypeName FROM RefGland UNION ALL SELECT SP_ID, ItemTypeName FROM RefCable;
