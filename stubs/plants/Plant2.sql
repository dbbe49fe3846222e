-- Sample plant for the as-built server and rule log buffer stand-ins (SpelHost --plant stubs/plants/Plant2.sql):
-- the plant (the as-built) and one project, the schema Project beside it, holding the items claimed
-- into it and its own copy of the operating cases, which has drifted from the plant's: Startup is
-- renamed there, Shutdown is the plant's alone, Emergency the project's alone.
CREATE TABLE Motor (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Description TEXT, RatedVoltage INTEGER, RatedPower REAL, ItemTypeName TEXT DEFAULT 'Motor');
INSERT INTO Motor VALUES ('M0001', 'M-101', 'Feed pump motor', 400, 75.0, 'Motor');
INSERT INTO Motor VALUES ('M0002', 'M-102', 'Cooling fan motor', 400, 15.0, 'Motor');
CREATE TABLE OperatingCase (SP_ID TEXT PRIMARY KEY, SP_CaseName TEXT, Description TEXT, SP_IsActive INTEGER, SP_IsGoverningCase INTEGER, ItemTypeName TEXT DEFAULT 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC001', 'Normal', 'Normal operation', 1, 1, 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC002', 'Startup', 'Plant start-up', 1, 0, 'OperatingCase');
INSERT INTO OperatingCase VALUES ('OC003', 'Shutdown', 'Plant shutdown', 0, 0, 'OperatingCase');
ATTACH DATABASE ':memory:' AS Project;
CREATE TABLE Project.OperatingCase AS SELECT * FROM main.OperatingCase WHERE SP_ID <> 'OC003';
UPDATE Project.OperatingCase SET SP_CaseName = 'Start-up' WHERE SP_ID = 'OC002';
INSERT INTO Project.OperatingCase VALUES ('OC004', 'Emergency', 'Emergency stop', 0, 0, 'OperatingCase');
-- The rule log buffer: what the rules found when items were saved on connection 1, a row a finding
-- (ErrorID 0 a warning), until RuleLog logs and empties it.
CREATE TABLE RuleLogBuffer (ConnectionID INTEGER, ItemTag TEXT, ItemTypeName TEXT, PropertyName TEXT, Reason TEXT, ErrorID INTEGER);
INSERT INTO RuleLogBuffer VALUES (1, 'M-101', 'Motor', 'RatedPower', 'Rated power is above the feeder rating', 0);
INSERT INTO RuleLogBuffer VALUES (1, 'M-102', 'Motor', 'RatedVoltage', 'Rated voltage differs from the bus voltage', 1001);
-- The same typical CBD drawings as Plant1's, with no files yet.
CREATE TABLE RefCBDDrawing (SP_ID TEXT PRIMARY KEY, Name TEXT, ItemTypeName TEXT DEFAULT 'RefCBDDrawing', SP_DocStorage BLOB);
INSERT INTO RefCBDDrawing (SP_ID, Name) VALUES ('CBD01', 'Motor starter');
INSERT INTO RefCBDDrawing (SP_ID, Name) VALUES ('CBD02', 'Feeder');
