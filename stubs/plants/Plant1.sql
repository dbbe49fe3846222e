-- Sample plant for the data pile stand-in (SpelHost --plant stubs/plants/Plant1.sql): each table
-- with an SP_ID column is an item type, its columns the attributes, its rows the items.
-- AccessMask holds the user's rights on an item (SPUserRightsValue: 0 normal, 1 read-only,
-- 2 edit, 3 full control).
CREATE TABLE Motor (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, Description TEXT, RatedVoltage INTEGER, RatedPower REAL, AccessMask INTEGER);
INSERT INTO Motor VALUES ('M0001', 'M-101', 'Feed pump motor', 400, 75.0, 3);
INSERT INTO Motor VALUES ('M0002', 'M-102', 'Cooling fan motor', 400, 15.0, 1);
INSERT INTO Motor VALUES ('M0003', 'M-201', 'Agitator motor', 690, 132.0, 3);
CREATE TABLE Cable (SP_ID TEXT PRIMARY KEY, ItemTag TEXT, FromItem TEXT, ToItem TEXT, Length REAL);
INSERT INTO Cable VALUES ('C0001', 'C-101', 'SWB-1', 'M0001', 42.5);
INSERT INTO Cable VALUES ('C0002', 'C-102', 'SWB-1', 'M0002', 18.0);
