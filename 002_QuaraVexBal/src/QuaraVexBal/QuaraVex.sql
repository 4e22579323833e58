-- Stored procedures and seed rows of QuaraVex, run by DatabaseUpdate at every start after the tables
-- of GlobalClass.g_ArrayTableList and the statements of GlobalClass.G_InsertUpdateMasterTable. Each
-- procedure is dropped and created again; each seed row is inserted only when it is missing. Batches
-- are separated by GO lines, as in SQL Server's own tools.

-- Menus: MainMenu builds its menu strip and drop-downs from these.
IF OBJECT_ID('MENU_POPULATE_MAINMENU_ADMIN', 'P') IS NOT NULL DROP PROCEDURE MENU_POPULATE_MAINMENU_ADMIN
GO
CREATE PROCEDURE MENU_POPULATE_MAINMENU_ADMIN
AS
SELECT MenuText FROM MenuMaster WHERE MainMenuId = 0 ORDER BY MenuId
GO
IF OBJECT_ID('MENU_POPULATE_SUBMENU_ADMIN', 'P') IS NOT NULL DROP PROCEDURE MENU_POPULATE_SUBMENU_ADMIN
GO
CREATE PROCEDURE MENU_POPULATE_SUBMENU_ADMIN @P_MENUTEXT varchar(100)
AS
SELECT s.MenuText, s.FormName
FROM MenuMaster s JOIN MenuMaster m ON s.MainMenuId = m.MenuId
WHERE m.MainMenuId = 0 AND m.MenuText = @P_MENUTEXT
ORDER BY s.MenuOrder, s.MenuId
GO
IF OBJECT_ID('menuSub', 'P') IS NOT NULL DROP PROCEDURE menuSub
GO
CREATE PROCEDURE menuSub @P_MENUTEXT varchar(100), @P_USERID varchar(10)
AS
SELECT s.MenuText, s.FormName
FROM MenuMaster s JOIN MenuMaster m ON s.MainMenuId = m.MenuId
WHERE m.MainMenuId = 0 AND m.MenuText = @P_MENUTEXT AND s.IsActive = '1'
  AND EXISTS (SELECT * FROM UserRights r WHERE r.USERID = @P_USERID AND r.MENUID = s.MenuId)
ORDER BY s.MenuOrder, s.MenuId
GO
IF OBJECT_ID('menuOpenForm', 'P') IS NOT NULL DROP PROCEDURE menuOpenForm
GO
CREATE PROCEDURE menuOpenForm @P_MENUTEXT varchar(100)
AS
SELECT FormName AS FORMNAME FROM MenuMaster WHERE MainMenuId <> 0 AND MenuText = @P_MENUTEXT
GO

-- Accounts: lookups and AccountMaster (step 4)

-- Items, HSN codes, groups and bill lookups (step 5)

-- Reports through the report viewer (steps 6 and 16)

-- Purchase, Contra and the ledger postings (step 7)

-- Item Groups, HSN Master and Item Master (step 8)
IF OBJECT_ID('Common_ItemGroupDetails', 'P') IS NOT NULL DROP PROCEDURE Common_ItemGroupDetails
GO
CREATE PROCEDURE Common_ItemGroupDetails @P_ItemGroup varchar(20)
AS
SELECT ItemGroup AS ITEMGROUP, ItemGroupName AS ITEMGROUPNAME FROM ItemGroups WHERE ItemGroup = @P_ItemGroup
GO
IF OBJECT_ID('ItemGroups_Insert', 'P') IS NOT NULL DROP PROCEDURE ItemGroups_Insert
GO
CREATE PROCEDURE ItemGroups_Insert @P_ItemGroup varchar(20), @P_ItemGroupName varchar(50)
AS
INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES (@P_ItemGroup, @P_ItemGroupName)
GO
IF OBJECT_ID('ItemGroups_Update', 'P') IS NOT NULL DROP PROCEDURE ItemGroups_Update
GO
CREATE PROCEDURE ItemGroups_Update @P_ItemGroup varchar(20), @P_ItemGroupName varchar(50)
AS
UPDATE ItemGroups SET ItemGroupName = @P_ItemGroupName WHERE ItemGroup = @P_ItemGroup
GO
IF OBJECT_ID('ItemGroups_Delete', 'P') IS NOT NULL DROP PROCEDURE ItemGroups_Delete
GO
CREATE PROCEDURE ItemGroups_Delete @P_ItemGroup varchar(20)
AS
DELETE FROM ItemGroups WHERE ItemGroup = @P_ItemGroup
GO
-- An untagged row sends no group: the item keeps its own (ItemMaster.ItemGroup is NOT NULL).
IF OBJECT_ID('ItemGroups_UpdateItems', 'P') IS NOT NULL DROP PROCEDURE ItemGroups_UpdateItems
GO
CREATE PROCEDURE ItemGroups_UpdateItems @P_ItemCode varchar(20), @P_ItemGroup varchar(20) = NULL, @P_sr int,
    @p_mrp numeric(9,2), @P_PurchRate numeric(12,3), @p_mrg numeric(7,2), @p_gst numeric(7,2), @p_cess numeric(7,2),
    @p_salerate numeric(9,2), @p_basicrate numeric(12,4)
AS
UPDATE ItemMaster SET ItemGroup = ISNULL(@P_ItemGroup, ItemGroup), SR = @P_sr, mrg = @p_mrg, gst = @p_gst, cess = @p_cess
WHERE ItemCode = @P_ItemCode
UPDATE Stockmaster SET mrg = @p_mrg, gst = @p_gst, cess = @p_cess, Salerate = @p_salerate, Basicrate = @p_basicrate
WHERE Itemcode = @P_ItemCode AND Mrp = @p_mrp AND PurchRate = @P_PurchRate
GO
IF OBJECT_ID('Common_CommDesc', 'P') IS NOT NULL DROP PROCEDURE Common_CommDesc
GO
CREATE PROCEDURE Common_CommDesc @P_HSNCode varchar(8)
AS
SELECT hsncode AS HSNCODE, hsndesc AS HSNDESC FROM CommodityMaster WHERE hsncode = @P_HSNCode
GO
IF OBJECT_ID('CommodityMaster_Insert', 'P') IS NOT NULL DROP PROCEDURE CommodityMaster_Insert
GO
CREATE PROCEDURE CommodityMaster_Insert @P_HSNCode varchar(8), @P_HSNDesc varchar(50)
AS
INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES (@P_HSNCode, @P_HSNDesc)
GO
IF OBJECT_ID('CommodityMaster_Update', 'P') IS NOT NULL DROP PROCEDURE CommodityMaster_Update
GO
CREATE PROCEDURE CommodityMaster_Update @P_HSNCode varchar(8), @P_HSNDesc varchar(50)
AS
UPDATE CommodityMaster SET hsndesc = @P_HSNDesc WHERE hsncode = @P_HSNCode
GO
IF OBJECT_ID('CommodityMaster_Delete', 'P') IS NOT NULL DROP PROCEDURE CommodityMaster_Delete
GO
CREATE PROCEDURE CommodityMaster_Delete @P_HSNCode varchar(8)
AS
DELETE FROM CommodityMaster WHERE hsncode = @P_HSNCode
GO
IF OBJECT_ID('CommodityMaster_UpdateItems', 'P') IS NOT NULL DROP PROCEDURE CommodityMaster_UpdateItems
GO
CREATE PROCEDURE CommodityMaster_UpdateItems @P_ItemCode varchar(20), @P_HSNCode varchar(8)
AS
UPDATE ItemMaster SET hsncode = @P_HSNCode WHERE ItemCode = @P_ItemCode
GO
IF OBJECT_ID('Lov_Uom', 'P') IS NOT NULL DROP PROCEDURE Lov_Uom
GO
CREATE PROCEDURE Lov_Uom
AS
SELECT UOM AS uom, UOMDESC AS uomdesc FROM UnitOfMeasure ORDER BY UOMDESC
GO
IF OBJECT_ID('Common_ItemStock', 'P') IS NOT NULL DROP PROCEDURE Common_ItemStock
GO
CREATE PROCEDURE Common_ItemStock @P_FY varchar(2), @P_ITEMCODE varchar(20)
AS
SELECT Mrp AS mrp, PurchRate, mrg, gst, cess, AM, Salerate AS SALERATE, Basicrate AS BASICRATE, BQty AS BQTY, OQty AS OQTY,
       PQty AS PQTY, PRQty, SQty AS SQTY, SRQty AS SRQTY, HQty AS HQTY, DQty AS DQTY, EQty, EffDate AS EFFDATE, CAST(0 AS bit) AS isedited
FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ITEMCODE
ORDER BY Mrp, PurchRate
GO
IF OBJECT_ID('ItemMaster_NextItemCode', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_NextItemCode
GO
CREATE PROCEDURE ItemMaster_NextItemCode
AS
SELECT ISNULL(MAX(CASE WHEN ItemCode NOT LIKE '%[^0-9]%' AND LEN(ItemCode) BETWEEN 1 AND 9 THEN CAST(ItemCode AS int) END), 0) + 1 AS ITEMCODE
FROM ItemMaster
GO
IF OBJECT_ID('ItemMaster_CheckRateExists', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_CheckRateExists
GO
CREATE PROCEDURE ItemMaster_CheckRateExists @P_FY varchar(2), @P_ItemCode varchar(20), @p_mrp numeric(9,2), @P_PurchRate numeric(12,3)
AS
SELECT Salerate AS salerate, Basicrate AS BASICRATE FROM Stockmaster
WHERE fy = @P_FY AND Itemcode = @P_ItemCode AND Mrp = @p_mrp AND PurchRate = @P_PurchRate
GO
-- The picture is kept in Images, one row per item: saving without one removes it.
IF OBJECT_ID('ItemMaster_Insert', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_Insert
GO
CREATE PROCEDURE ItemMaster_Insert @P_ITEMCODE varchar(20), @P_ITEMNAME varchar(100), @P_ITEMGROUP varchar(20), @P_HSNCode varchar(8) = NULL,
    @P_uom varchar(10), @p_mrg numeric(7,2), @P_GST numeric(7,2), @P_CESS numeric(7,2), @p_minqty numeric(12,3),
    @P_imagefilename varchar(200) = NULL, @P_imagedata varbinary(max) = NULL, @P_USERID varchar(10)
AS
INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, Uom, gst, cess, mrg, MinQty, SR, IsActive, UserId, Lupdate)
VALUES (@P_ITEMCODE, @P_ITEMNAME, @P_ITEMGROUP, @P_HSNCode, @P_uom, @P_GST, @P_CESS, @p_mrg, @p_minqty, 0, 1, @P_USERID, GETDATE())
IF @P_imagedata IS NOT NULL
    INSERT INTO Images (ItemCode, ImageFileName, ImageData) VALUES (@P_ITEMCODE, @P_imagefilename, @P_imagedata)
GO
IF OBJECT_ID('ItemMaster_Update', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_Update
GO
CREATE PROCEDURE ItemMaster_Update @P_ITEMCODE varchar(20), @P_ITEMNAME varchar(100), @P_ITEMGROUP varchar(20), @P_HSNCode varchar(8) = NULL,
    @P_uom varchar(10), @p_mrg numeric(7,2), @P_GST numeric(7,2), @P_CESS numeric(7,2), @p_minqty numeric(12,3),
    @P_imagefilename varchar(200) = NULL, @P_imagedata varbinary(max) = NULL, @P_USERID varchar(10)
AS
UPDATE ItemMaster SET ItemName = @P_ITEMNAME, ItemGroup = @P_ITEMGROUP, hsncode = @P_HSNCode, Uom = @P_uom, gst = @P_GST, cess = @P_CESS,
    mrg = @p_mrg, MinQty = @p_minqty, UserId = @P_USERID, Lupdate = GETDATE()
WHERE ItemCode = @P_ITEMCODE
DELETE FROM Images WHERE ItemCode = @P_ITEMCODE
IF @P_imagedata IS NOT NULL
    INSERT INTO Images (ItemCode, ImageFileName, ImageData) VALUES (@P_ITEMCODE, @P_imagefilename, @P_imagedata)
GO
-- An item whose rates have movements (History rows) is refused by history_itemcode_purchrate_fk.
IF OBJECT_ID('ItemMaster_Delete', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_Delete
GO
CREATE PROCEDURE ItemMaster_Delete @P_ITEMCODE varchar(20)
AS
DELETE FROM Images WHERE ItemCode = @P_ITEMCODE
DELETE FROM Stockmaster WHERE Itemcode = @P_ITEMCODE
DELETE FROM ItemMaster WHERE ItemCode = @P_ITEMCODE
GO
-- One rate row per (FY, item, MRP, purchase rate): updated when there, added otherwise; the
-- balance is the opening quantity plus the movements.
IF OBJECT_ID('ITEMMASTER_STOCKMASTER_UPDATE', 'P') IS NOT NULL DROP PROCEDURE ITEMMASTER_STOCKMASTER_UPDATE
GO
CREATE PROCEDURE ITEMMASTER_STOCKMASTER_UPDATE @P_FY varchar(2), @P_ITEMCODE varchar(20), @p_mrp numeric(9,2), @P_PurchRate numeric(12,3),
    @p_mrg numeric(7,2), @P_GST numeric(6,2), @P_CESS numeric(6,2), @P_AM varchar(1), @P_SALERATE numeric(9,2),
    @P_BASICRATE numeric(12,4), @P_OQTY numeric(12,3), @P_EFFDATE datetime, @P_USERID varchar(10)
AS
IF EXISTS (SELECT * FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ITEMCODE AND Mrp = @p_mrp AND PurchRate = @P_PurchRate)
    UPDATE Stockmaster SET mrg = @p_mrg, gst = @P_GST, cess = @P_CESS, AM = @P_AM, Salerate = @P_SALERATE, Basicrate = @P_BASICRATE,
        OQty = @P_OQTY, BQty = @P_OQTY + ISNULL(PQty, 0) - ISNULL(PRQty, 0) - ISNULL(SQty, 0) + ISNULL(SRQty, 0)
            - ISNULL(HQty, 0) - ISNULL(DQty, 0) + ISNULL(EQty, 0),
        EffDate = @P_EFFDATE, Lupdate = GETDATE(), Userid = @P_USERID
    WHERE fy = @P_FY AND Itemcode = @P_ITEMCODE AND Mrp = @p_mrp AND PurchRate = @P_PurchRate
ELSE
    INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, mrg, gst, cess, AM, Salerate, Basicrate, BQty, OQty, PQty, PRQty, SQty, SRQty,
        HQty, DQty, EQty, EffDate, IsActive, Lupdate, Userid)
    VALUES (@P_FY, @P_ITEMCODE, @p_mrp, @P_PurchRate, @p_mrg, @P_GST, @P_CESS, @P_AM, @P_SALERATE, @P_BASICRATE, @P_OQTY, @P_OQTY, 0, 0, 0, 0,
        0, 0, 0, @P_EFFDATE, 1, GETDATE(), @P_USERID)
GO
IF OBJECT_ID('ItemMaster_StockMaster_Delete', 'P') IS NOT NULL DROP PROCEDURE ItemMaster_StockMaster_Delete
GO
CREATE PROCEDURE ItemMaster_StockMaster_Delete @P_fy varchar(2), @P_ITEMCODE varchar(20), @P_MRP numeric(9,2), @P_PurchRate numeric(12,3)
AS
DELETE FROM Stockmaster WHERE fy = @P_fy AND Itemcode = @P_ITEMCODE AND Mrp = @P_MRP AND PurchRate = @P_PurchRate
GO

-- Sales (step 9)

-- Sales returns (step 10)

-- Sales receipts (step 11)

-- Purchase returns (step 12)

-- Vouchers: Journal, Payments, Receipts (step 13)

-- Account Ledger and Trial Balance (step 14)

-- GST reports and the Purchase Register (step 15)

-- GSTR-1 and GSTR-2 (step 17)

-- Seed rows: what a new shop needs for the jobs to run.
IF NOT EXISTS (SELECT * FROM UserMaster WHERE UserID = 'ADMIN')
    INSERT INTO UserMaster (UserID, UserName, startdate, adminyn, ActiveYN) VALUES ('ADMIN', 'ADMINISTRATOR', '20200401', 'Y', 'Y')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '01') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('01', 'Jammu and Kashmir')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '02') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('02', 'Himachal Pradesh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '03') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('03', 'Punjab')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '04') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('04', 'Chandigarh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '05') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('05', 'Uttarakhand')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '06') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('06', 'Haryana')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '07') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('07', 'Delhi')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '08') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('08', 'Rajasthan')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '09') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('09', 'Uttar Pradesh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '10') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('10', 'Bihar')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '11') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('11', 'Sikkim')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '12') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('12', 'Arunachal Pradesh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '13') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('13', 'Nagaland')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '14') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('14', 'Manipur')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '15') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('15', 'Mizoram')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '16') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('16', 'Tripura')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '17') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('17', 'Meghalaya')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '18') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('18', 'Assam')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '19') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('19', 'West Bengal')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '20') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('20', 'Jharkhand')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '21') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('21', 'Odisha')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '22') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('22', 'Chhattisgarh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '23') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('23', 'Madhya Pradesh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '24') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('24', 'Gujarat')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '26') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('26', 'Dadra and Nagar Haveli and Daman and Diu')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '27') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('27', 'Maharashtra')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '28') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('28', 'Andhra Pradesh (Old)')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '29') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('29', 'Karnataka')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '30') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('30', 'Goa')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '31') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('31', 'Lakshadweep')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '32') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('32', 'Kerala')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '33') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('33', 'Tamil Nadu')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '34') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('34', 'Puducherry')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '35') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('35', 'Andaman and Nicobar Islands')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '36') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('36', 'Telangana')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '37') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('37', 'Andhra Pradesh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '38') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('38', 'Ladakh')
IF NOT EXISTS (SELECT * FROM StateMaster WHERE STATECODE = '97') INSERT INTO StateMaster (STATECODE, STATENAME) VALUES ('97', 'Other Territory')
IF NOT EXISTS (SELECT * FROM Setup WHERE FY = '20')
    INSERT INTO Setup (FY, FIRMNAME, STATECODE, YEARFROM, YEARTO) VALUES ('20', 'Northwind Retail Co.', '09', '20200401', '20210331')
IF NOT EXISTS (SELECT * FROM UnitOfMeasure WHERE UOM = 'Pcs') INSERT INTO UnitOfMeasure (UOM, UOMDESC) VALUES ('Pcs', 'PIECES')
IF NOT EXISTS (SELECT * FROM UnitOfMeasure WHERE UOM = 'Kg') INSERT INTO UnitOfMeasure (UOM, UOMDESC) VALUES ('Kg', 'KILOGRAMS')
IF NOT EXISTS (SELECT * FROM UnitOfMeasure WHERE UOM = 'Ltr') INSERT INTO UnitOfMeasure (UOM, UOMDESC) VALUES ('Ltr', 'LITRES')
IF NOT EXISTS (SELECT * FROM UnitOfMeasure WHERE UOM = 'Mtr') INSERT INTO UnitOfMeasure (UOM, UOMDESC) VALUES ('Mtr', 'METRES')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '100200') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('100200', 'CURRENT ASSETS', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '100201') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('100201', 'BANK ACCOUNTS', '100200', 'N')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '100202') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('100202', 'CASH-IN-HAND', '100200', 'N')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '100206') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('100206', 'SUNDRY DEBTORS', '100200', 'N')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '300100') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('300100', 'SALES ACCOUNTS', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '300200') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('300200', 'INDIRECT INCOMES', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '400100') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('400100', 'PURCHASE ACCOUNTS', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '400200') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('400200', 'INDIRECT EXPENSES', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '500100') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('500100', 'CURRENT LIABILITIES', NULL, 'Y')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '500102') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('500102', 'SUNDRY CREDITORS', '500100', 'N')
IF NOT EXISTS (SELECT * FROM AccountGroups WHERE ACTGROUPCODE = '500103') INSERT INTO AccountGroups (ACTGROUPCODE, ACTGROUPNAME, CtrlActGroupCode, PrimaryGroupYN) VALUES ('500103', 'DUTIES AND TAXES', '500100', 'N')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CASH') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CASH', 'CASH', '09', '100202', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CDCARD') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CDCARD', 'CARD PAYMENTS', '09', '100201', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'SALE') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('SALE', 'SALES', '09', '300100', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'PURCH') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('PURCH', 'PURCHASE', '09', '400100', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CGST') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CGST', 'CGST', '09', '500103', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'SGST') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('SGST', 'SGST', '09', '500103', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'IGST') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('IGST', 'IGST', '09', '500103', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISC') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISC', 'DISCOUNT ALLOWED', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISC2') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISC2', 'SPECIAL DISCOUNT (CD)', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISCPERC') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISCPERC', 'DISCOUNT ON PURCHASE', '09', '300200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CRGIN') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CRGIN', 'FREIGHT CHARGES', '09', '300200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'ROUNDOFF') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('ROUNDOFF', 'ROUND OFF', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALES') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_SALES', '01-Apr-2020')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALESRTN') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_SALESRTN', '01-Apr-2020')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_PURCHASERTN') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_PURCHASERTN', '01-Apr-2020')
GO
