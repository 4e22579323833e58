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

-- Sales returns (step 10)

-- Sales receipts (step 11)

-- Purchase returns (step 12)
IF OBJECT_ID('PurchaseReturn_NextBillno', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_NextBillno
GO
CREATE PROCEDURE PurchaseReturn_NextBillno @P_FY varchar(2)
AS
SELECT ISNULL(MAX(CAST(Billno AS int)), 0) + 1 AS BILLNO FROM PurchaseReturn WHERE FY = @P_FY
GO
IF OBJECT_ID('PurchaseReturn_Details', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_Details
GO
-- The header, LOCKEDYN 'Y' when LTD_PURCHASERTN is later than the return's date; then its lines (History
-- rows of Ttype 'T'), each with the invoice and the quantity of the purchase it returns from.
CREATE PROCEDURE PurchaseReturn_Details @P_FY varchar(2), @P_Billno varchar(20)
AS
SELECT p.Accountcode AS ACCOUNTCODE,
       CASE WHEN EXISTS (SELECT * FROM DrarobexConfig c WHERE c.CFGVARNAME = 'LTD_PURCHASERTN' AND CONVERT(datetime, c.CFGVARVALUE) > p.Transdate)
            THEN 'Y' ELSE 'N' END AS LOCKEDYN,
       p.Transdate AS TRANSDATE, a.AccountName AS ACCOUNTNAME, a.Address1 AS ADDRESS1, a.Address2 AS ADDRESS2, a.Address3 AS ADDRESS3,
       a.StateCode AS STATECODE, p.gstin AS GSTIN, p.ItCount AS ITCOUNT
FROM PurchaseReturn p JOIN AccountMaster a ON a.AccountCode = p.Accountcode
WHERE p.FY = @P_FY AND p.Billno = @P_Billno
SELECT h.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, h.Billno2 AS Billno2, m.Invoiceno AS invoiceno,
       (SELECT SUM(b.Qty) FROM History b WHERE b.FY = h.FY AND b.Ttype = 'P' AND b.Billno = h.Billno2 AND b.ItemCode = h.ItemCode
           AND b.Mrp = h.Mrp AND b.PurchRate = h.PurchRate) AS PurchQty,
       CONVERT(varchar(10), m.Transdate, 103) AS Transdate, h.PurchRate AS PurchRate, h.SaleRate AS SALERATE, h.BasicRate AS BASICRATE, h.Qty AS QTY,
       h.DiscPerc AS DISCperc, h.DiscAmt AS DISCAMT, h.gst AS gst, h.cgst AS CGST, h.cgstamt AS CGSTAMT, h.sgst AS SGST,
       h.sgstamt AS SGSTAMT, h.igst AS IGST, h.igstamt AS IGSTAMT, h.Amount AS AMOUNT
FROM History h JOIN ItemMaster i ON i.ItemCode = h.ItemCode
LEFT JOIN PurchaseMaster m ON m.FY = h.FY AND m.Billno = h.Billno2
WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
ORDER BY h.Ordinalno
GO
IF OBJECT_ID('PurchaseReturn_ItemPurchased', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_ItemPurchased
GO
-- The purchases of an item from a party up to the return's date, one row a bill and batch. BQTY, what can
-- still go back: what was bought less what other returns took back from that bill, and no more than the
-- batch holds now with this return's own quantity of it put back.
CREATE PROCEDURE PurchaseReturn_ItemPurchased @P_FY varchar(2), @P_Billno varchar(20), @P_ACCOUNTCODE varchar(10),
    @P_ITEMCODE varchar(20), @P_DT1 datetime
AS
SELECT q.BILLNO AS Billno, CONVERT(varchar(10), q.TRANSDATE, 103) AS Transdate, q.PURCHRATE AS PurchRate, q.SALERATE, q.BASICRATE,
       q.PURCHQTY AS PurchQty, CASE WHEN q.PURCHQTY - q.RTNQTY < q.STKQTY THEN q.PURCHQTY - q.RTNQTY ELSE q.STKQTY END AS BQTY, q.GST AS gst
FROM (SELECT p.BILLNO, p.TRANSDATE, p.MRP, p.PURCHRATE, p.SALERATE, p.BASICRATE, p.GST, p.PURCHQTY,
             ISNULL((SELECT SUM(r.Qty) FROM History r WHERE r.FY = @P_FY AND r.Ttype = 'T' AND r.Billno <> @P_Billno AND r.Billno2 = p.BILLNO
                        AND r.ItemCode = @P_ITEMCODE AND r.Mrp = p.MRP AND r.PurchRate = p.PURCHRATE), 0) AS RTNQTY,
             ISNULL(s.BQty, 0) + ISNULL((SELECT SUM(r.Qty) FROM History r WHERE r.FY = @P_FY AND r.Ttype = 'T' AND r.Billno = @P_Billno
                        AND r.ItemCode = @P_ITEMCODE AND r.Mrp = p.MRP AND r.PurchRate = p.PURCHRATE), 0) AS STKQTY
      FROM (SELECT h.Billno AS BILLNO, m.Transdate AS TRANSDATE, h.Mrp AS MRP, h.PurchRate AS PURCHRATE,
                   MAX(h.SaleRate) AS SALERATE, MAX(h.BasicRate) AS BASICRATE, MAX(h.gst) AS GST, SUM(h.Qty) AS PURCHQTY
            FROM History h JOIN PurchaseMaster m ON m.FY = h.FY AND m.Billno = h.Billno
            WHERE h.FY = @P_FY AND h.Ttype = 'P' AND h.AccountCode = @P_ACCOUNTCODE AND h.ItemCode = @P_ITEMCODE
              AND m.Transdate < DATEADD(day, 1, @P_DT1)
            GROUP BY h.Billno, m.Transdate, h.Mrp, h.PurchRate) p
      LEFT JOIN Stockmaster s ON s.fy = @P_FY AND s.Itemcode = @P_ITEMCODE AND s.Mrp = p.MRP AND s.PurchRate = p.PURCHRATE) q
ORDER BY q.TRANSDATE, q.BILLNO
GO
IF OBJECT_ID('PurchaseReturn_Insert', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_Insert
GO
CREATE PROCEDURE PurchaseReturn_Insert @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10),
    @P_gstno varchar(15) = NULL, @P_PurchAmt numeric(12,2), @P_DiscAmt numeric(9,2), @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2),
    @P_IGSTAMT numeric(9,2), @P_OthAmt numeric(9,2), @P_InvAmt numeric(12,2), @P_ItCount int, @P_UserID varchar(10)
AS
INSERT INTO PurchaseReturn (FY, Billno, Transdate, Accountcode, gstin, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Othamt, Invamt, ItCount, Userid)
VALUES (@P_FY, @P_Billno, @P_Transdate, @P_AccountCode, @P_gstno, @P_PurchAmt, @P_DiscAmt, @P_CGSTAMT, @P_SGSTAMT, @P_IGSTAMT, @P_OthAmt,
        @P_InvAmt, @P_ItCount, @P_UserID)
GO
IF OBJECT_ID('PurchaseReturn_Update', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_Update
GO
CREATE PROCEDURE PurchaseReturn_Update @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10),
    @P_gstno varchar(15) = NULL, @P_PurchAmt numeric(12,2), @P_DiscAmt numeric(9,2), @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2),
    @P_IGSTAMT numeric(9,2), @P_OthAmt numeric(9,2), @P_InvAmt numeric(12,2), @P_ItCount int, @P_UserID varchar(10)
AS
UPDATE PurchaseReturn SET Transdate = @P_Transdate, Accountcode = @P_AccountCode, gstin = @P_gstno, Purchamt = @P_PurchAmt,
    Discamt = @P_DiscAmt, cgstamt = @P_CGSTAMT, sgstamt = @P_SGSTAMT, igstamt = @P_IGSTAMT, Othamt = @P_OthAmt, Invamt = @P_InvAmt,
    ItCount = @P_ItCount, Userid = @P_UserID
WHERE FY = @P_FY AND Billno = @P_Billno
GO
IF OBJECT_ID('PurchaseReturn_InsertHistory', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_InsertHistory
GO
-- A line of the return, Ttype 'T', on the batch (Mrp) of the purchase line it returns from.
CREATE PROCEDURE PurchaseReturn_InsertHistory @P_FY varchar(2), @P_Billno varchar(20), @P_Billno2 varchar(20), @P_Transdate datetime,
    @P_AccountCode varchar(10), @P_ItemCode varchar(20), @P_PurchRate numeric(12,3), @P_SaleRate numeric(9,2), @P_BasicRate numeric(12,4),
    @P_Qty numeric(9,3), @P_DiscPerc numeric(7,2), @P_DiscAmt numeric(9,2), @P_GST numeric(6,2), @P_CGST numeric(6,2),
    @P_CGSTAMT numeric(9,2), @P_SGST numeric(6,2), @P_SGSTAMT numeric(9,2), @P_IGST numeric(6,2), @P_IGSTAMT numeric(9,2),
    @P_Amount numeric(12,2), @P_UserId varchar(10), @P_Ordinalno int
AS
DECLARE @v_Mrp numeric(9,2)
SELECT @v_Mrp = MAX(Mrp) FROM History
WHERE FY = @P_FY AND Ttype = 'P' AND Billno = @P_Billno2 AND ItemCode = @P_ItemCode AND PurchRate = @P_PurchRate
INSERT INTO History (FY, Billno, Billno2, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscPerc,
    DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID)
VALUES (@P_FY, @P_Billno, @P_Billno2, @P_Transdate, 'T', @P_AccountCode, @P_ItemCode, @v_Mrp, @P_PurchRate, @P_SaleRate, @P_BasicRate,
    @P_Qty, @P_DiscPerc, @P_DiscAmt, @P_GST, @P_CGST, @P_CGSTAMT, @P_SGST, @P_SGSTAMT, @P_IGST, @P_IGSTAMT, @P_Amount, @P_Ordinalno,
    @P_UserId)
GO
IF OBJECT_ID('PurchaseReturn_UpdateStock_Forward', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_UpdateStock_Forward
GO
-- Takes the return's lines out of their batches.
CREATE PROCEDURE PurchaseReturn_UpdateStock_Forward @P_FY varchar(2), @P_Billno varchar(20)
AS
UPDATE Stockmaster
SET PRQty = ISNULL(PRQty, 0) + (SELECT SUM(h.Qty) FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                    AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate),
    BQty = ISNULL(BQty, 0) - (SELECT SUM(h.Qty) FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                  AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate)
WHERE fy = @P_FY AND EXISTS (SELECT * FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                 AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate)
GO
IF OBJECT_ID('PurchaseReturn_UpdateStock_Reverse', 'P') IS NOT NULL DROP PROCEDURE PurchaseReturn_UpdateStock_Reverse
GO
-- Puts the return's lines back into their batches and removes the lines, before an update writes them again or a delete.
CREATE PROCEDURE PurchaseReturn_UpdateStock_Reverse @P_FY varchar(2), @P_Billno varchar(20)
AS
UPDATE Stockmaster
SET PRQty = ISNULL(PRQty, 0) - (SELECT SUM(h.Qty) FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                    AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate),
    BQty = ISNULL(BQty, 0) + (SELECT SUM(h.Qty) FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                  AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate)
WHERE fy = @P_FY AND EXISTS (SELECT * FROM History h WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'T'
                                 AND h.ItemCode = Stockmaster.Itemcode AND h.Mrp = Stockmaster.Mrp AND h.PurchRate = Stockmaster.PurchRate)
DELETE FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'T'
GO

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
