-- Stand-in for the Welririx platform's database: the tables and reference rows the Water jobs read.
-- Components create their own tables (one per moniker) on first use.
CREATE TABLE ASSETMANAGEMENT.Asset (AssetKey INTEGER PRIMARY KEY, Moniker, ID);
CREATE TABLE ASSETMANAGEMENT.AssetType (AssetType INTEGER PRIMARY KEY, Description, Moniker, Prefix, InfoViewerApplet);
INSERT INTO ASSETMANAGEMENT.AssetType VALUES
 (43, 'Water Node', 'Welririx.AssetManagement.Water.WaterNode', 'WND', 'Welririx.AssetManagement.Water.WaterNodeInfoViewerApplet');
CREATE TABLE ASSETMANAGEMENT.UOM (Code PRIMARY KEY, Description, UOMType);
INSERT INTO ASSETMANAGEMENT.UOM VALUES
 ('FT', 'Feet', 'LENGTH'), ('IN', 'Inches', 'LENGTH'), ('M', 'Meters', 'LENGTH'), ('MM', 'Millimeters', 'LENGTH');
