-- Schema and seed of the Bug Tracker sample's database. The build makes BugTrackerSample.mdb (a SQLite
-- file, read through the OleDb stand-in) from this file beside it, where the sample's connection string
-- points (..\..\BugTrackerSample.mdb from bin/Debug).
CREATE TABLE Modules (Id VARCHAR(64) PRIMARY KEY, Description VARCHAR(255));
CREATE TABLE BugTypes (Id VARCHAR(64) PRIMARY KEY, Description VARCHAR(255));
CREATE TABLE BugRecords (Id VARCHAR(64) PRIMARY KEY, Description TEXT, TypeId VARCHAR(64), Severity INT, ModuleId VARCHAR(64));

INSERT INTO Modules VALUES ('6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a01', 'User Interface');
INSERT INTO Modules VALUES ('6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a02', 'Database Access');
INSERT INTO Modules VALUES ('6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a03', 'Reporting');

INSERT INTO BugTypes VALUES ('0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b01', 'Crash');
INSERT INTO BugTypes VALUES ('0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b02', 'Wrong result');
INSERT INTO BugTypes VALUES ('0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b03', 'Cosmetic');

INSERT INTO BugRecords VALUES ('d3c9a7e2-5b6f-4e1d-a0c8-7f2b3e4d5c01', 'The main window flickers when it is resized', '0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b03', 2, '6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a01');
INSERT INTO BugRecords VALUES ('d3c9a7e2-5b6f-4e1d-a0c8-7f2b3e4d5c02', 'Saving an empty record ends the program', '0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b01', 9, '6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a02');
INSERT INTO BugRecords VALUES ('d3c9a7e2-5b6f-4e1d-a0c8-7f2b3e4d5c03', 'Totals are off by one month in the yearly report', '0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b02', 6, '6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a03');
INSERT INTO BugRecords VALUES ('d3c9a7e2-5b6f-4e1d-a0c8-7f2b3e4d5c04', 'Toolbar buttons are cut off at large fonts', '0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b03', 3, '6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a01');
INSERT INTO BugRecords VALUES ('d3c9a7e2-5b6f-4e1d-a0c8-7f2b3e4d5c05', 'A lost connection is not reported', '0b7e4f8e-3c1a-4d2b-8f61-5e2a9c4d1b02', 7, '6a1f0c52-0d1e-4a52-9a55-1f3c1d0b7a02');
