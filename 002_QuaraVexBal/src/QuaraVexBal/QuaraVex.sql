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

-- Sales (step 9)
IF OBJECT_ID('Sales_NextBillno', 'P') IS NOT NULL DROP PROCEDURE Sales_NextBillno
GO
CREATE PROCEDURE Sales_NextBillno @P_FY varchar(2)
AS
SELECT CAST(ISNULL(MAX(CAST(Billno AS int)), 0) + 1 AS varchar(20)) AS BILLNO FROM SalesMaster WHERE FY = @P_FY
GO
IF OBJECT_ID('Sales_SalesDetails', 'P') IS NOT NULL DROP PROCEDURE Sales_SalesDetails
GO
CREATE PROCEDURE Sales_SalesDetails @P_FY varchar(2), @P_Billno varchar(20)
AS
SELECT m.Accountcode AS ACCOUNTCODE, m.Transdate AS TRANSDATE, m.Accountname AS ACCOUNTNAME,
       r.Address1 AS ADDRESS1, r.Address2 AS ADDRESS2, r.Address3 AS ADDRESS3, a.StateCode AS STATECODE, s.STATENAME,
       r.Mobileno AS mobileno, m.gstin AS GSTIN, r.Remarks AS REMARKS, m.cd1, m.cd2, m.FrtAmt AS frtamt,
       m.PymtType AS PYMTTYPE, CAST(m.Itcount AS int) AS ITCOUNT
FROM SalesMaster m
LEFT JOIN SalesRemarks r ON r.Billno = m.Billno
LEFT JOIN AccountMaster a ON a.AccountCode = m.Accountcode
LEFT JOIN StateMaster s ON s.STATECODE = a.StateCode
WHERE m.FY = @P_FY AND m.Billno = @P_Billno
SELECT h.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, i.hsncode, h.Mrp AS mrp, h.PurchRate, h.SaleRate AS SALERATE,
       h.BasicRate AS BASICRATE, CAST(h.Qty AS int) AS QTY, h.DiscPerc AS DISCperc, h.DiscAmt AS DISCAMT, h.CD1Amt AS cd1amt,
       h.gst, h.cgst AS CGST, h.cgstamt AS CGSTAMT, h.sgst AS SGST, h.sgstamt AS SGSTAMT, h.igst AS IGST, h.igstamt AS IGSTAMT,
       h.cess, h.cessamt, h.mrg, h.Amount AS AMOUNT
FROM History h
LEFT JOIN ItemMaster i ON i.ItemCode = h.ItemCode
WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'S'
ORDER BY h.Ordinalno
GO
IF OBJECT_ID('Sales_StockinHand', 'P') IS NOT NULL DROP PROCEDURE Sales_StockinHand
GO
CREATE PROCEDURE Sales_StockinHand @P_FY varchar(2), @P_Billno varchar(20), @P_ITEMCODE varchar(20), @P_CTYPE varchar(10) = NULL, @P_Transdate datetime
AS
-- The batches of the item with stock in hand, counting back what this bill itself has taken.
SELECT s.Itemcode AS ITEMCODE, s.Mrp AS mrp, s.PurchRate, ISNULL(s.Salerate, 0) AS SALERATE, ISNULL(s.Basicrate, 0) AS BASICRATE,
       ISNULL(s.mrg, 0) AS mrg, ISNULL(s.gst, 0) AS gst, ISNULL(s.cess, 0) AS cess,
       ISNULL(s.BQty, 0) + ISNULL(b.Qty, 0) AS BQTY, ISNULL(s.EffDate, @P_Transdate) AS EFFDATE
FROM Stockmaster s
LEFT JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History
           WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'S' GROUP BY ItemCode, Mrp, PurchRate) b
       ON b.ItemCode = s.Itemcode AND b.Mrp = s.Mrp AND b.PurchRate = s.PurchRate
WHERE s.fy = @P_FY AND s.Itemcode = @P_ITEMCODE AND ISNULL(s.BQty, 0) + ISNULL(b.Qty, 0) > 0
ORDER BY s.EffDate, s.Mrp, s.PurchRate
GO
IF OBJECT_ID('Sales_LastQtyPurchased', 'P') IS NOT NULL DROP PROCEDURE Sales_LastQtyPurchased
GO
CREATE PROCEDURE Sales_LastQtyPurchased @P_AccountCode varchar(10), @P_ITEMCODE varchar(20), @P_DT1 datetime
AS
-- The rates of the customer's last purchase of the item up to the date.
SELECT TOP 1 Mrp AS mrp, SaleRate AS SALERATE, BasicRate AS BASICRATE
FROM History
WHERE Ttype = 'S' AND AccountCode = @P_AccountCode AND ItemCode = @P_ITEMCODE AND Transdate <= @P_DT1
ORDER BY Transdate DESC, FY DESC, CAST(Billno AS int) DESC
GO
IF OBJECT_ID('Sales_Insert', 'P') IS NOT NULL DROP PROCEDURE Sales_Insert
GO
CREATE PROCEDURE Sales_Insert @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10),
    @P_Accountname varchar(100), @P_ADDRESS1 varchar(50) = NULL, @P_ADDRESS2 varchar(50) = NULL, @P_ADDRESS3 varchar(50) = NULL,
    @P_mobileno varchar(10) = NULL, @p_gstin varchar(15) = NULL, @P_PymtTYPE varchar(1), @P_SaleAmt numeric(12,2),
    @P_DiscAmt numeric(9,2), @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2), @P_IGSTAMT numeric(9,2), @P_CESSAMT numeric(9,2),
    @p_cd1 numeric(6,2), @p_cd1amt numeric(9,2), @P_CD2 numeric(6,2), @P_CD2AMT numeric(9,2), @P_FRTAMT numeric(9,2),
    @P_BillAmt numeric(12,2), @P_RndAmt numeric(12,0), @P_ItCount int, @P_UserID varchar(10), @P_Remarks varchar(254) = NULL,
    @P_posBillno varchar(20) = NULL
AS
-- The bill takes the next free number of the year, which the screen reads back from TempBillno.
DECLARE @v_Billno varchar(20)
SELECT @v_Billno = CAST(ISNULL(MAX(CAST(Billno AS int)), 0) + 1 AS varchar(20)) FROM SalesMaster WHERE FY = @P_FY
INSERT INTO SalesMaster (FY, Billno, PosBillno, Transdate, PymtType, Accountcode, Accountname, gstin, SaleAmt, DiscAmt,
    cgstamt, sgstamt, igstamt, cessamt, cd1, cd1amt, cd2, cd2amt, FrtAmt, BillAmt, RndAmt, Itcount, Userid, Lupdate)
VALUES (@P_FY, @v_Billno, @P_posBillno, @P_Transdate, @P_PymtTYPE, @P_AccountCode, @P_Accountname, @p_gstin, @P_SaleAmt, @P_DiscAmt,
    @P_CGSTAMT, @P_SGSTAMT, @P_IGSTAMT, @P_CESSAMT, @p_cd1, @p_cd1amt, @P_CD2, @P_CD2AMT, @P_FRTAMT, @P_BillAmt, @P_RndAmt, @P_ItCount,
    @P_UserID, GETDATE())
DELETE FROM SalesRemarks WHERE Billno = @v_Billno
INSERT INTO SalesRemarks (Billno, Mobileno, Remarks, Address1, Address2, Address3)
VALUES (@v_Billno, @P_mobileno, @P_Remarks, @P_ADDRESS1, @P_ADDRESS2, @P_ADDRESS3)
DELETE FROM TempBillno
INSERT INTO TempBillno (Billno, USERID) VALUES (@v_Billno, @P_UserID)
GO
IF OBJECT_ID('Sales_Update', 'P') IS NOT NULL DROP PROCEDURE Sales_Update
GO
CREATE PROCEDURE Sales_Update @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10),
    @P_Accountname varchar(100), @P_ADDRESS1 varchar(50) = NULL, @P_ADDRESS2 varchar(50) = NULL, @P_ADDRESS3 varchar(50) = NULL,
    @P_mobileno varchar(10) = NULL, @p_gstin varchar(15) = NULL, @P_PymtTYPE varchar(1), @P_SaleAmt numeric(12,2),
    @P_DiscAmt numeric(9,2), @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2), @P_IGSTAMT numeric(9,2), @P_CESSAMT numeric(9,2),
    @p_cd1 numeric(6,2), @p_cd1amt numeric(9,2), @P_CD2 numeric(6,2), @P_CD2AMT numeric(9,2), @P_FRTAMT numeric(9,2),
    @P_BillAmt numeric(12,2), @P_RndAmt numeric(12,0), @P_ItCount int, @P_UserID varchar(10), @P_Remarks varchar(254) = NULL,
    @P_posBillno varchar(20) = NULL
AS
-- The old lines go; the screen writes the bill's lines again (none for a delete, which zeroes the amounts).
UPDATE SalesMaster SET PosBillno = @P_posBillno, Transdate = @P_Transdate, PymtType = @P_PymtTYPE, Accountcode = @P_AccountCode,
    Accountname = @P_Accountname, gstin = @p_gstin, SaleAmt = @P_SaleAmt, DiscAmt = @P_DiscAmt, cgstamt = @P_CGSTAMT,
    sgstamt = @P_SGSTAMT, igstamt = @P_IGSTAMT, cessamt = @P_CESSAMT, cd1 = @p_cd1, cd1amt = @p_cd1amt, cd2 = @P_CD2,
    cd2amt = @P_CD2AMT, FrtAmt = @P_FRTAMT, BillAmt = @P_BillAmt, RndAmt = @P_RndAmt, Itcount = @P_ItCount, Userid = @P_UserID,
    Lupdate = GETDATE()
WHERE FY = @P_FY AND Billno = @P_Billno
DELETE FROM SalesRemarks WHERE Billno = @P_Billno
INSERT INTO SalesRemarks (Billno, Mobileno, Remarks, Address1, Address2, Address3)
VALUES (@P_Billno, @P_mobileno, @P_Remarks, @P_ADDRESS1, @P_ADDRESS2, @P_ADDRESS3)
DELETE FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'S'
GO
IF OBJECT_ID('Sales_InsertHistory', 'P') IS NOT NULL DROP PROCEDURE Sales_InsertHistory
GO
CREATE PROCEDURE Sales_InsertHistory @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10),
    @P_ItemCode varchar(20), @P_mrp numeric(9,2), @P_PurchRate numeric(12,3), @P_SaleRate numeric(9,2), @P_BasicRate numeric(12,4),
    @P_Qty numeric(9,3), @P_DiscPerc numeric(7,2), @P_DiscAmt numeric(9,2), @P_cd1 numeric(6,2), @P_Cd1Amt numeric(9,2),
    @P_GST numeric(6,2), @P_CGST numeric(6,2), @P_CGSTAMT numeric(9,2), @P_SGST numeric(6,2), @P_SGSTAMT numeric(9,2),
    @P_IGST numeric(6,2), @P_IGSTAMT numeric(9,2), @P_CESS numeric(7,2), @P_CESSAMT numeric(9,2), @P_MRG numeric(6,2),
    @P_Amount numeric(12,2), @P_UserID varchar(10), @P_Ordinalno int
AS
INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, mrg, Qty, DiscPerc,
    DiscAmt, CD1, CD1Amt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, cess, cessamt, Amount, Ordinalno, UserID)
VALUES (@P_FY, @P_Billno, @P_Transdate, 'S', @P_AccountCode, @P_ItemCode, @P_mrp, @P_PurchRate, @P_SaleRate, @P_BasicRate, @P_MRG,
    @P_Qty, @P_DiscPerc, @P_DiscAmt, @P_cd1, @P_Cd1Amt, @P_GST, @P_CGST, @P_CGSTAMT, @P_SGST, @P_SGSTAMT, @P_IGST, @P_IGSTAMT,
    @P_CESS, @P_CESSAMT, @P_Amount, @P_Ordinalno, @P_UserID)
GO
IF OBJECT_ID('Sales_UpdateStock_Forward', 'P') IS NOT NULL DROP PROCEDURE Sales_UpdateStock_Forward
GO
CREATE PROCEDURE Sales_UpdateStock_Forward @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The bill's lines take their quantities out of the stock of their batches.
UPDATE s SET SQty = ISNULL(s.SQty, 0) + h.Qty, BQty = ISNULL(s.BQty, 0) - h.Qty
FROM Stockmaster s
JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History
      WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'S' GROUP BY ItemCode, Mrp, PurchRate) h
  ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
GO
IF OBJECT_ID('Sales_UpdateStock_Reverse', 'P') IS NOT NULL DROP PROCEDURE Sales_UpdateStock_Reverse
GO
CREATE PROCEDURE Sales_UpdateStock_Reverse @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The bill's saved lines give their quantities back to the stock of their batches.
UPDATE s SET SQty = ISNULL(s.SQty, 0) - h.Qty, BQty = ISNULL(s.BQty, 0) + h.Qty
FROM Stockmaster s
JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History
      WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'S' GROUP BY ItemCode, Mrp, PurchRate) h
  ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
GO
IF OBJECT_ID('DrarobexConfig_VariableDetails', 'P') IS NOT NULL DROP PROCEDURE DrarobexConfig_VariableDetails
GO
CREATE PROCEDURE DrarobexConfig_VariableDetails @P_CFGVARNAME varchar(255)
AS
SELECT CFGVARNAME AS cfgvarname, CFGVARVALUE AS cfgvarvalue FROM DrarobexConfig WHERE CFGVARNAME = @P_CFGVARNAME
GO
IF OBJECT_ID('DrarobexConfig_VairableUpdate', 'P') IS NOT NULL DROP PROCEDURE DrarobexConfig_VairableUpdate
GO
CREATE PROCEDURE DrarobexConfig_VairableUpdate @P_CFGVARNAME varchar(255), @P_CFGVARVALUE varchar(255)
AS
UPDATE DrarobexConfig SET CFGVARVALUE = @P_CFGVARVALUE WHERE CFGVARNAME = @P_CFGVARNAME
IF @@ROWCOUNT = 0
    INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES (@P_CFGVARNAME, @P_CFGVARVALUE)
GO
IF OBJECT_ID('Sales_SalesDetails2', 'P') IS NOT NULL DROP PROCEDURE Sales_SalesDetails2
GO
CREATE PROCEDURE Sales_SalesDetails2 @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The invoice: one row per line, with the bill's header and totals on each.
SELECT m.Billno AS billno, m.Transdate AS transdate, m.Accountname AS accountname, r.Address1 AS address1, m.gstin,
       i.ItemName AS itemname, i.hsncode, h.Qty AS qty, h.Mrp AS mrp, h.SaleRate AS salerate, h.DiscAmt AS discamt, h.gst,
       h.Amount AS amount, m.BillAmt AS billamt, m.RndAmt AS rndamt
FROM SalesMaster m
JOIN History h ON h.FY = m.FY AND h.Billno = m.Billno AND h.Ttype = 'S'
LEFT JOIN ItemMaster i ON i.ItemCode = h.ItemCode
LEFT JOIN SalesRemarks r ON r.Billno = m.Billno
WHERE m.FY = @P_FY AND m.Billno = @P_Billno
ORDER BY h.Ordinalno
GO
IF OBJECT_ID('Sales_GSTBreakup', 'P') IS NOT NULL DROP PROCEDURE Sales_GSTBreakup
GO
CREATE PROCEDURE Sales_GSTBreakup @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The invoice's tax summary: the taxable value and the taxes of the bill's lines at each GST rate.
SELECT gst, CAST(SUM(Qty * BasicRate - ISNULL(DiscAmt, 0) - ISNULL(CD1Amt, 0)) AS numeric(12,2)) AS amount, SUM(cgstamt) AS cgstamt,
       SUM(sgstamt) AS sgstamt, SUM(igstamt) AS igstamt
FROM History
WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'S'
GROUP BY gst
ORDER BY gst
GO
IF OBJECT_ID('Lov_Shops', 'P') IS NOT NULL DROP PROCEDURE Lov_Shops
GO
CREATE PROCEDURE Lov_Shops @P_SKEY varchar(100) = NULL, @P_SelectallYN varchar(1) = NULL
AS
-- The shop is the firm of the Setup row; the all-shops row (no shop number) comes first when asked for.
SELECT shopno, shopname FROM (
    SELECT '' AS shopno, 'All Shops' AS shopname WHERE @P_SelectallYN = 'Y'
    UNION ALL
    SELECT '1', FIRMNAME FROM Setup WHERE FY = (SELECT MAX(FY) FROM Setup) AND FIRMNAME LIKE '%' + ISNULL(@P_SKEY, '') + '%'
) shops
ORDER BY shopno
GO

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
