-- The mapping database (Mapping.mdb in the program's folder), as SQLite reads it through stubs/OleDb.
-- Every table and column the program reads or writes. Types keep the code's casts: INT reads as Int32
-- (Jet Long), DOUBLE as Double, VARCHAR/TEXT as String, DATETIME as DateTime, YESNO as Boolean.
-- Column order matters where the code reads by index: the ID column first, Points3d X and Y at 2 and 3.
-- Names the code compares compare without regard to case, as Jet did (COLLATE NOCASE).
PRAGMA page_size = 1024;
CREATE TABLE ClientBudget (ClientID INT, TradingName VARCHAR(60) COLLATE NOCASE, ServerGUID VARCHAR(40),
  ContactFirstName VARCHAR(50), ContactLastName VARCHAR(50), Phone VARCHAR(30));
CREATE TABLE Formulae (ClientID INT, SundID INT, PrimaryId INT, SystemFlags TEXT);
CREATE TABLE ID (KeyName VARCHAR(50), ID INT, ClientID INT);
CREATE TABLE Config (ClientID INT, Domain VARCHAR(50), Value1 VARCHAR(255));
CREATE TABLE MetaData (MasterGUID VARCHAR(40) NOT NULL, Signature VARCHAR(50) NOT NULL, Name VARCHAR(40) NOT NULL,
  Description VARCHAR(255) NOT NULL, Tag VARCHAR(50) NULL, MasterType TEXT NOT NULL, Flesh TEXT NOT NULL);
CREATE TABLE DataGroups (GroupID INT, ClientID INT, [Group] VARCHAR(60) COLLATE NOCASE, GUID VARCHAR(40));
CREATE TABLE DataAreas (AreaID INT, GroupID INT, ClientID INT, [Group] VARCHAR(60) COLLATE NOCASE, Area VARCHAR(60) COLLATE NOCASE, GUID VARCHAR(40));
CREATE TABLE Consumables (ConID INT, ClientID INT, ConsumableName VARCHAR(60) COLLATE NOCASE, ConType INT, DefAppRate DOUBLE,
  AppUOM VARCHAR(30), GUID VARCHAR(40));
CREATE TABLE Crops (CropID INT, ClientID INT, Crop VARCHAR(60) COLLATE NOCASE, GUID VARCHAR(40));
CREATE TABLE Varieties (VarietyID INT, CropID INT, ClientID INT, Variety VARCHAR(60) COLLATE NOCASE, GUID VARCHAR(40));
CREATE TABLE CropNames (CropID INT, GUID VARCHAR(40), CropName VARCHAR(60) COLLATE NOCASE, HarvestUnit VARCHAR(30),
  HarvestUnitPer VARCHAR(30), PlantUnits VARCHAR(30), PlantUnitsPer VARCHAR(30), ClientID INT);
CREATE TABLE CropVarieties (VarietyID INT, CropID INT, GUID VARCHAR(40), Variety VARCHAR(60) COLLATE NOCASE, IsCurrent YESNO,
  ClientID INT);
CREATE TABLE VRTProjects (ProjectID INT, ClientID INT, FarmID INT, FieldID INT, RateListID INT, ProjectName VARCHAR(60) COLLATE NOCASE,
  TheDate DATETIME, Client VARCHAR(60), VRTType VARCHAR(50), PixelSize INT, [Year] INT, FallbackRate DOUBLE,
  RateType INT, UnitType INT, BoundaryLayerID INT, ExclusionLayerID INT, GUID VARCHAR(40));
CREATE TABLE VRTApplicant (ProjectID INT, ApplicantNo INT, ClientID INT, LayerID INT, ImageID INT, ConID INT,
  ConType INT, DefaultUnits VARCHAR(30), DefaultRate DOUBLE, GUID VARCHAR(40));
CREATE TABLE VRTColorRates (ClientID INT, ProjectID INT, ConID INT, BinNum INT, ColorID INT, ActualRate DOUBLE);
CREATE TABLE LayerGroups (LayerGroupID INT, MapID INT, CustomID INT, Description VARCHAR(255) COLLATE NOCASE, HasData INT, Report INT,
  ManualLoading INT, LayersLocked YESNO, North DOUBLE, West DOUBLE, South DOUBLE, East DOUBLE, ClientID INT,
  ServerGUID VARCHAR(40));
CREATE TABLE Layers (LayerID INT, LayerGroupID INT, MapID INT, Description VARCHAR(255) COLLATE NOCASE, Visible YESNO, Editable YESNO,
  Fixed YESNO, HasData INT, TrackChanges YESNO, Report INT, ManualLoading INT, DataEntry YESNO, North DOUBLE,
  West DOUBLE, South DOUBLE, East DOUBLE, MinViewSize DOUBLE, MaxViewSize DOUBLE, RestrictedObjectType INT,
  Revision INT, LastEdit DATETIME, ServerGUID VARCHAR(40), ClientID INT);
CREATE TABLE Objects (ObjectID INT, LayerID INT, DataLinkID INT, PointTableID INT, ExtraID INT, ObjectType INT,
  North DOUBLE, West DOUBLE, South DOUBLE, East DOUBLE, Tag INT, stLineStyle INT, stLineWidth INT, stLineColor INT,
  stFillStyle INT, stFillColor INT, stFillChar VARCHAR(1), stFontID INT, stFontColor INT, stFontHeight INT,
  stFontUnits INT, stFontOrientation INT, stFontEscapement INT, stFontStyle INT, ClientID INT);
CREATE TABLE Points3d (PointID INT, ObjectID INT, X DOUBLE, Y DOUBLE, Z DOUBLE, ClientID INT);
CREATE TABLE Points3dText (ObjectID INT, X DOUBLE, Y DOUBLE, Z DOUBLE, [Text] VARCHAR(255));
CREATE TABLE Points3dNotes (ObjectID INT, Notes TEXT);
CREATE TABLE Images (ImageID INT, ClientID INT, GroupID INT, AreaID INT, [Year] INT, Description VARCHAR(255),
  ImagePath VARCHAR(255), North DOUBLE, South DOUBLE, East DOUBLE, West DOUBLE, Notes TEXT, ServerGUID VARCHAR(40));
CREATE TABLE MapDataSets (DatasetID INT, ServerGUID VARCHAR(40));
-- The last ID of every key read through DBMan.GetLastID/SetLastID; SetLastID only updates them, so IDs start at 1.
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('GroupID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('AreaID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('LayerID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('ObjectID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('LayerGroup', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('CropID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('VarietyID', 0, 0);
INSERT INTO ID (KeyName, ID, ClientID) VALUES ('ConID', 0, 0);
