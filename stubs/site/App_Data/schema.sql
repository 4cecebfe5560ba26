-- Stand-in for the Welririx platform's database: the tables and reference rows the Water jobs read.
-- Components create their own tables (one per moniker) on first use.
CREATE TABLE ASSETMANAGEMENT.Asset (AssetKey INTEGER PRIMARY KEY, Moniker, ID);
-- Asset key 1 stands for none (a meter's missing high register, ...): assets are numbered from 2.
INSERT INTO ASSETMANAGEMENT.Asset VALUES (1, NULL, '');
-- Asset types under the keys the module's code names; Folder is the name the asset's classes and views carry.
CREATE TABLE ASSETMANAGEMENT.AssetType (AssetType INTEGER PRIMARY KEY, Description, Moniker, Prefix, Folder, InfoViewerApplet);
INSERT INTO ASSETMANAGEMENT.AssetType VALUES
 (38, 'Water Backflow Preventer', 'Welririx.AssetManagement.Water.WaterBackflowPreventer', 'WBF', 'WaterBackflow', 'Welririx.AssetManagement.Water.WaterBackflowInfoViewerApplet'),
 (40, 'Water Well', 'Welririx.AssetManagement.Water.WaterWell', 'WELL', 'WaterWell', 'Welririx.AssetManagement.Water.WaterWellInfoViewerApplet'),
 (41, 'Water Main', 'Welririx.AssetManagement.Water.WaterMain', 'WMN', 'WaterMain', 'Welririx.AssetManagement.Water.WaterMainInfoViewerApplet'),
 (42, 'Water Meter', 'Welririx.AssetManagement.Water.WaterMeter', 'WMTR', 'WaterMeter', 'Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet'),
 (43, 'Water Node', 'Welririx.AssetManagement.Water.WaterNode', 'WND', 'WaterNode', 'Welririx.AssetManagement.Water.WaterNodeInfoViewerApplet'),
 (44, 'Water Pump', 'Welririx.AssetManagement.Water.WaterPump', 'WP', 'WaterPump', 'Welririx.AssetManagement.Water.WaterPumpInfoViewerApplet'),
 (45, 'Water Service Line', 'Welririx.AssetManagement.Water.WaterServiceLine', 'WSL', 'WaterServiceLine', NULL),
 (12, 'Water Hydrant', 'Welririx.AssetManagement.Water.WaterHydrant', 'WHY', 'WaterHydrant', 'Welririx.AssetManagement.Water.WaterHydrantInfoViewerApplet'),
 (46, 'Water Valve', 'Welririx.AssetManagement.Water.WaterValve', 'WV', 'WaterValve', 'Welririx.AssetManagement.Water.WaterValveInfoViewerApplet'),
 (67, 'Water Storage Unit', 'Welririx.AssetManagement.Water.WaterStorageUnit', 'WSU', 'WaterStorage', 'Welririx.AssetManagement.Water.WaterStorageInfoViewerApplet'),
 (75, 'Water Miscellaneous', 'Welririx.AssetManagement.Water.WaterMiscellaneous', 'WMS', 'WaterMiscellaneous', 'Welririx.AssetManagement.Water.WaterMiscellaneousInfoViewerApplet'),
 (78, 'Water Pump Station', 'Welririx.AssetManagement.Water.WaterPumpStation', 'WPS', 'WaterPumpStation', 'Welririx.AssetManagement.Water.WaterPumpStationInfoViewerApplet'),
 (99, 'Water Treatment Plant', 'Welririx.AssetManagement.Water.WaterTreatmentPlant', 'WPL', 'WaterTreatmentPlant', 'Welririx.AssetManagement.Water.WaterTreatmentPlantInfoViewerApplet'),
 (118, 'Water Meter Register', 'Welririx.AssetManagement.Water.WaterMeterRegister', 'WMR', 'WaterRegister', 'Welririx.AssetManagement.Water.WaterRegisterInfoViewerApplet'),
 (119, 'Water Meter Component', 'Welririx.AssetManagement.Water.WaterMeterComponent', 'WMC', 'WaterComponent', 'Welririx.AssetManagement.Water.WaterComponentInfoViewerApplet');
CREATE TABLE ASSETMANAGEMENT.UOM (Code PRIMARY KEY, Description, UOMType);
INSERT INTO ASSETMANAGEMENT.UOM VALUES
 ('FT', 'Feet', 'LENGTH'), ('IN', 'Inches', 'LENGTH'), ('M', 'Meters', 'LENGTH'), ('MM', 'Millimeters', 'LENGTH');
INSERT INTO ASSETMANAGEMENT.UOM VALUES
 ('GAL', 'Gallons', 'VOLUME'), ('L', 'Liters', 'VOLUME'), ('M3', 'Cubic meters', 'VOLUME'),
 ('ACRE', 'Acres', 'AREA'), ('HA', 'Hectares', 'AREA'), ('SQFT', 'Square feet', 'AREA'),
 ('HR', 'Hours', 'TIME'), ('DAY', 'Days', 'TIME'), ('YR', 'Years', 'TIME');
-- Addresses (the Property module's), each as one line (key 1 stands for none), and a billing route that reads meters at 100 Main St, position 0.
CREATE TABLE PROPERTY.Address (AddressKey INTEGER PRIMARY KEY, Address);
INSERT INTO PROPERTY.Address VALUES (1, ''), (2, '12 Elm Street'), (3, '40 Oak Avenue'), (4, '7 Mill Road'), (5, '100 Main St');
CREATE TABLE METERMANAGEMENT_WATER.Route (RouteKey INTEGER PRIMARY KEY, RouteID);
INSERT INTO METERMANAGEMENT_WATER.Route VALUES (1, ''), (2, 'RT-100');
CREATE TABLE METERMANAGEMENT_WATER.RouteAddress ([Key] INTEGER PRIMARY KEY, RouteKey, AddressKey, Position, SequenceNumber);
INSERT INTO METERMANAGEMENT_WATER.RouteAddress (RouteKey, AddressKey, Position, SequenceNumber) VALUES (2, 5, 0, 10);
CREATE VIEW METERMANAGEMENT_WATER.rtaddr AS
 SELECT RouteKey AS routekey, AddressKey AS addrkey, Position AS position, SequenceNumber AS SEQNO FROM RouteAddress;
-- Meter readings (ManageWMTRReadingApplet adds the rest of its values as columns): CompKey is the meter, Readdttm the time.
CREATE TABLE ASSETMANAGEMENT_WATER.MeterReading (ReadingKey INTEGER PRIMARY KEY, CompKey, Readdttm);
-- Meter types: a single-register type and a high/low one (Configuration 0 and 1 of MeterRegisterConfig).
CREATE TABLE ASSETMANAGEMENT_WATER.WaterMeterType ([Key] INTEGER PRIMARY KEY, Code, Description, Configuration);
INSERT INTO ASSETMANAGEMENT_WATER.WaterMeterType (Code, Description, Configuration) VALUES
 ('SGL', '5/8 inch, one register', 0), ('HL', '2 inch compound, high and low registers', 1);
INSERT INTO ASSETMANAGEMENT.UOM VALUES ('LB', 'Pounds', 'WEIGHT'), ('KG', 'Kilograms', 'WEIGHT');
-- Where pumps stand at an address (Address is the address's key) and how many positions it has.
CREATE TABLE ASSETMANAGEMENT.AssetLocation (AssetLocationKey INTEGER PRIMARY KEY, Address, AssetType, Area, SubArea, District, Location, MapNumber, Parcel, XCoordinate, YCoordinate, ZCoordinate, Position);
INSERT INTO ASSETMANAGEMENT.AssetLocation VALUES (2, 2, 44, 'Plant', 'East', 'D1', 'Pump house', 'M-7', NULL, '10', '20', '0', 2);
-- The product's tables that the Water module's SQL reads, as views over the components' tables (a table per
-- moniker, created here with the columns the views read; components add further columns on first use).
CREATE TABLE ASSETMANAGEMENT_WATER.WaterMain (AssetKey INTEGER PRIMARY KEY, ID, AddressQualifier, Address);
CREATE TABLE ASSETMANAGEMENT_WATER.WaterHydrant (AssetKey INTEGER PRIMARY KEY, ID, AddressQualifier, MainLine, Address);
CREATE TABLE ASSETMANAGEMENT_WATER.WaterValve (AssetKey INTEGER PRIMARY KEY, ID, AddressQualifier, Address);
CREATE TABLE ASSETMANAGEMENT_WATER.WaterServiceLine (AssetKey INTEGER PRIMARY KEY, ID, AddressQualifier, MainLine, CriticalService);
CREATE TABLE ASSETMANAGEMENT_WATER.WaterMainAffected ([Key] INTEGER PRIMARY KEY, AffectingWaterMain, AffectedWaterMain);
CREATE TABLE ASSETMANAGEMENT_WATER.WaterMainShutOffValve ([Key] INTEGER PRIMARY KEY, WaterMain, Valve);
CREATE TABLE ASSETMANAGEMENT_WATER.CriticalServiceType ([Key] INTEGER PRIMARY KEY, Code, Phone, Description);
-- An asset keeps its address's key (PROPERTY.Address) as its value Address.
CREATE VIEW ASSETMANAGEMENT_WATER.COMPWMN AS SELECT AssetKey AS COMPKEY, ID AS UNITID, AddressQualifier AS ADDRQUAL, Address AS ADDRKEY FROM WaterMain;
CREATE VIEW ASSETMANAGEMENT_WATER.COMPHY AS SELECT AssetKey AS COMPKEY, ID AS UNITID, AddressQualifier AS ADDRQUAL, Address AS ADDRKEY, MainLine AS MAINKEY FROM WaterHydrant;
CREATE VIEW ASSETMANAGEMENT_WATER.COMPWV AS SELECT AssetKey AS COMPKEY, ID AS UNITID, AddressQualifier AS ADDRQUAL, Address AS ADDRKEY FROM WaterValve;
CREATE VIEW ASSETMANAGEMENT_WATER.COMPWSL AS SELECT AssetKey AS COMPKEY, ID AS UNITID, AddressQualifier AS ADDRQUAL, NULL AS ADDRKEY, NULL AS TAPADDRKEY,
 MainLine AS MAINKEY, CriticalService AS CRITSRV FROM WaterServiceLine;
CREATE VIEW ASSETMANAGEMENT_WATER.WMAFFC AS SELECT AffectingWaterMain AS WMKEY, AffectedWaterMain AS WMAFFC FROM WaterMainAffected;
CREATE VIEW ASSETMANAGEMENT_WATER.SOVALVES AS SELECT WaterMain AS WMKEY, Valve AS VALVEKEY FROM WaterMainShutOffValve;
CREATE VIEW ASSETMANAGEMENT_WATER.WATERCRITICALSERVICETYPE AS SELECT Code AS CODE, Phone AS PHONE, Description AS DESCRIPT FROM CriticalServiceType;
-- The access rights of the code definitions' add, edit and delete (none configured: the grids offer each action).
CREATE TABLE ASSETMANAGEMENT.CodeDefAccess (Application, CodeDef, AddAccess, EditAccess, DeleteAccess);
-- A second pump location: three positions at address 4 ("7 Mill Road").
INSERT INTO ASSETMANAGEMENT.AssetLocation VALUES (3, 4, 44, 'Mill', 'West', 'D2', 'Mill pump house', 'M-9', NULL, '30', '40', '0', 3);
-- Where meters, meter components, valves and registers stand: two positions each at address 6 ("2 Reservoir Road").
INSERT INTO PROPERTY.Address VALUES (6, '2 Reservoir Road');
INSERT INTO ASSETMANAGEMENT.AssetLocation VALUES (4, 6, 42, 'Reservoir', 'North', 'D3', 'Meter pit', 'M-11', NULL, '50', '60', '0', 2),
 (5, 6, 119, 'Reservoir', 'North', 'D3', 'Meter pit', 'M-11', NULL, '50', '60', '0', 2),
 (6, 6, 46, 'Reservoir', 'North', 'D3', 'Valve vault', 'M-11', NULL, '50', '60', '0', 2),
 (7, 6, 118, 'Reservoir', 'North', 'D3', 'Meter pit', 'M-11', NULL, '50', '60', '0', 2);
-- Every asset type's service inspections: the number, and the moniker and update applet that hold and show it.
CREATE TABLE ASSETMANAGEMENT.ServiceInspectionRegister (InspectionNumber INTEGER PRIMARY KEY, AssetType, Moniker, UpdateApplet);
