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

-- Accounts: lookups and AccountMaster
IF OBJECT_ID('Lov_Accounts', 'P') IS NOT NULL DROP PROCEDURE Lov_Accounts
GO
-- The accounts of one group, of several (written as the callers quote them: 100201','100202) or of
-- all groups when @P_ACTGROUPCODE is NULL, whose code starts with or whose name holds @P_SKEY.
CREATE PROCEDURE Lov_Accounts @P_ACTGROUPCODE varchar(100) = NULL, @P_SKEY varchar(50) = NULL
AS
SELECT a.AccountCode, a.AccountName, a.Address1, a.Address2, d.MOBILENO AS Mobileno, g.ACTGROUPNAME AS ActGroupName
FROM AccountMaster a
LEFT JOIN AccountDetails d ON d.ACCOUNTCODE = a.AccountCode
LEFT JOIN AccountGroups g ON g.ACTGROUPCODE = a.ActGroupCode
WHERE (@P_ACTGROUPCODE IS NULL OR CHARINDEX('''' + a.ActGroupCode + '''', '''' + @P_ACTGROUPCODE + '''') > 0)
  AND (ISNULL(@P_SKEY, '') = '' OR a.AccountCode LIKE @P_SKEY + '%' OR a.AccountName LIKE '%' + @P_SKEY + '%')
ORDER BY a.AccountName, a.AccountCode
GO
IF OBJECT_ID('Lov_StateList', 'P') IS NOT NULL DROP PROCEDURE Lov_StateList
GO
CREATE PROCEDURE Lov_StateList @P_SKEY varchar(50) = NULL
AS
SELECT STATECODE, STATENAME FROM StateMaster
WHERE ISNULL(@P_SKEY, '') = '' OR STATECODE LIKE @P_SKEY + '%' OR STATENAME LIKE '%' + @P_SKEY + '%'
ORDER BY STATENAME
GO
IF OBJECT_ID('Lov_AccountGroups', 'P') IS NOT NULL DROP PROCEDURE Lov_AccountGroups
GO
CREATE PROCEDURE Lov_AccountGroups @P_SKEY varchar(50) = NULL
AS
SELECT ACTGROUPCODE, ACTGROUPNAME FROM AccountGroups
WHERE ISNULL(@P_SKEY, '') = '' OR ACTGROUPCODE LIKE @P_SKEY + '%' OR ACTGROUPNAME LIKE '%' + @P_SKEY + '%'
ORDER BY ACTGROUPNAME
GO
IF OBJECT_ID('Common_AccountDetails', 'P') IS NOT NULL DROP PROCEDURE Common_AccountDetails
GO
-- One account with its state, group and AccountDetails row. No table holds a card number: an
-- account with a credit limit may buy on credit, and its code stands as its card number (CCNO).
CREATE PROCEDURE Common_AccountDetails @P_FY varchar(2) = NULL, @P_ACCOUNTCODE varchar(10) = NULL
AS
SELECT a.AccountCode AS ACCOUNTCODE, a.AccountName AS ACCOUNTNAME, a.Address1 AS ADDRESS1, a.Address2 AS ADDRESS2,
       a.Address3 AS ADDRESS3, a.StateCode AS STATECODE, s.STATENAME, a.gstin AS GSTIN, a.ActGroupCode AS ACTGROUPCODE,
       g.ACTGROUPNAME, a.CD1, a.MaxCrdAmt AS MAXCRDAMT, a.StartDate AS STARTDATE, a.AccountStatus AS ACCOUNTSTATUS,
       CASE WHEN a.MaxCrdAmt > 0 THEN a.AccountCode ELSE '' END AS CCNO,
       d.MOBILENO AS mobileno, d.mobileno2, d.EMAILID AS emailid
FROM AccountMaster a
LEFT JOIN StateMaster s ON s.STATECODE = a.StateCode
LEFT JOIN AccountGroups g ON g.ACTGROUPCODE = a.ActGroupCode
LEFT JOIN AccountDetails d ON d.ACCOUNTCODE = a.AccountCode
WHERE a.AccountCode = @P_ACCOUNTCODE
GO
IF OBJECT_ID('Common_MobileDetails', 'P') IS NOT NULL DROP PROCEDURE Common_MobileDetails
GO
CREATE PROCEDURE Common_MobileDetails @P_mobileno varchar(20) = NULL
AS
SELECT a.AccountCode AS accountcode, a.AccountName AS accountname, a.Address1 AS address1, a.Address2 AS address2, a.Address3 AS address3
FROM AccountMaster a JOIN AccountDetails d ON d.ACCOUNTCODE = a.AccountCode
WHERE d.MOBILENO = @P_mobileno OR d.mobileno2 = @P_mobileno
ORDER BY a.AccountCode
GO
IF OBJECT_ID('Lov_AccountLedgerPurchaseList', 'P') IS NOT NULL DROP PROCEDURE Lov_AccountLedgerPurchaseList
GO
-- The supplier's purchase bills (and pending bills carried in AccountPendings) up to the voucher
-- date, less those in @P_BILLNO (written as a','b) and those another payment voucher has taken.
CREATE PROCEDURE Lov_AccountLedgerPurchaseList @P_FY varchar(2) = NULL, @P_ACCOUNTCODE varchar(10) = NULL, @P_DT1 datetime = NULL,
    @P_BILLNO varchar(8000) = NULL, @P_VOUCHERNO varchar(20) = NULL
AS
SELECT b.Billno, b.FY, b.TransDate, b.Invoiceno, b.InvoiceDate, b.BillAmt
FROM (SELECT Billno, FY, Transdate AS TransDate, Invoiceno, Invoicedate AS InvoiceDate, Invamt AS BillAmt
      FROM PurchaseMaster WHERE Accountcode = @P_ACCOUNTCODE
      UNION ALL
      SELECT Billno, FY, TransDate, Invoiceno, InvoiceDate, BillAmt
      FROM AccountPendings WHERE AccountCode = @P_ACCOUNTCODE) b
WHERE b.TransDate <= @P_DT1
  AND CHARINDEX('''' + b.Billno + '''', '''' + ISNULL(@P_BILLNO, '') + '''') = 0
  AND NOT EXISTS (SELECT * FROM AccountLedger l
                  WHERE l.PassedFrom = 'PAYMENTS' AND l.TType = 'D' AND l.AccountCode = @P_ACCOUNTCODE AND l.TransID = b.Billno
                    AND NOT (l.FY = @P_FY AND l.VOUCHERNO = ISNULL(@P_VOUCHERNO, '')))
ORDER BY b.TransDate, b.Billno
GO
IF OBJECT_ID('AccountMaster_Insert', 'P') IS NOT NULL DROP PROCEDURE AccountMaster_Insert
GO
CREATE PROCEDURE AccountMaster_Insert @P_AccountCode varchar(10), @P_AccountName varchar(50), @P_Address1 varchar(50) = NULL,
    @P_Address2 varchar(50) = NULL, @P_Address3 varchar(50) = NULL, @P_StateCode varchar(2) = NULL, @P_gstin varchar(50) = NULL,
    @P_ActGroupCode varchar(10) = NULL, @P_CD1 numeric(6,2) = 0, @P_MaxCrdAmt numeric(12,2) = 0, @P_StartDate datetime = NULL,
    @P_Mobileno varchar(20) = NULL, @P_Mobileno2 varchar(20) = NULL, @P_Emailid varchar(100) = NULL, @P_UserID varchar(10) = NULL
AS
-- A blank GSTIN is kept as NULL, as the GST reports tell an account without one.
INSERT INTO AccountMaster (AccountCode, AccountName, Address1, Address2, Address3, StateCode, gstin, ActGroupCode, CD1, MaxCrdAmt, StartDate, UserID)
VALUES (@P_AccountCode, @P_AccountName, @P_Address1, @P_Address2, @P_Address3, @P_StateCode, NULLIF(@P_gstin, ''), @P_ActGroupCode, @P_CD1, @P_MaxCrdAmt, @P_StartDate, @P_UserID)
INSERT INTO AccountDetails (ACCOUNTCODE, MOBILENO, mobileno2, EMAILID) VALUES (@P_AccountCode, @P_Mobileno, @P_Mobileno2, @P_Emailid)
GO
IF OBJECT_ID('AccountMaster_Update', 'P') IS NOT NULL DROP PROCEDURE AccountMaster_Update
GO
CREATE PROCEDURE AccountMaster_Update @P_AccountCode varchar(10), @P_AccountName varchar(50), @P_Address1 varchar(50) = NULL,
    @P_Address2 varchar(50) = NULL, @P_Address3 varchar(50) = NULL, @P_StateCode varchar(2) = NULL, @P_gstin varchar(50) = NULL,
    @P_ActGroupCode varchar(10) = NULL, @P_CD1 numeric(6,2) = 0, @P_MaxCrdAmt numeric(12,2) = 0, @P_StartDate datetime = NULL,
    @P_Mobileno varchar(20) = NULL, @P_Mobileno2 varchar(20) = NULL, @P_Emailid varchar(100) = NULL, @P_UserID varchar(10) = NULL
AS
UPDATE AccountMaster SET AccountName = @P_AccountName, Address1 = @P_Address1, Address2 = @P_Address2, Address3 = @P_Address3,
    StateCode = @P_StateCode, gstin = NULLIF(@P_gstin, ''), ActGroupCode = @P_ActGroupCode, CD1 = @P_CD1, MaxCrdAmt = @P_MaxCrdAmt,
    StartDate = @P_StartDate, UserID = @P_UserID
WHERE AccountCode = @P_AccountCode
-- The seeded accounts have no AccountDetails row until their first update.
IF EXISTS (SELECT * FROM AccountDetails WHERE ACCOUNTCODE = @P_AccountCode)
    UPDATE AccountDetails SET MOBILENO = @P_Mobileno, mobileno2 = @P_Mobileno2, EMAILID = @P_Emailid WHERE ACCOUNTCODE = @P_AccountCode
ELSE
    INSERT INTO AccountDetails (ACCOUNTCODE, MOBILENO, mobileno2, EMAILID) VALUES (@P_AccountCode, @P_Mobileno, @P_Mobileno2, @P_Emailid)
GO
IF OBJECT_ID('AccountMaster_Delete', 'P') IS NOT NULL DROP PROCEDURE AccountMaster_Delete
GO
CREATE PROCEDURE AccountMaster_Delete @P_AccountCode varchar(10)
AS
DELETE FROM AccountDetails WHERE ACCOUNTCODE = @P_AccountCode
DELETE FROM AccountMaster WHERE AccountCode = @P_AccountCode
GO

-- Items, HSN codes, groups and bill lookups
IF OBJECT_ID('Lov_Items', 'P') IS NOT NULL DROP PROCEDURE Lov_Items
GO
-- Help_Items: one row per item and rate of the year (an item without a rate shows once, with zeros).
CREATE PROCEDURE Lov_Items @P_FY varchar(2), @P_SKEY varchar(100)
AS
SELECT i.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, i.hsncode AS HSNCODE,
       ISNULL(s.Mrp, 0) AS mrp, ISNULL(s.PurchRate, 0) AS PurchRate, ISNULL(s.Salerate, 0) AS SALERATE,
       ISNULL(s.Basicrate, 0) AS BASICRATE, ISNULL(s.gst, ISNULL(i.gst, 0)) AS gst, ISNULL(s.cess, ISNULL(i.cess, 0)) AS cess
FROM ItemMaster i LEFT OUTER JOIN Stockmaster s ON s.Itemcode = i.ItemCode AND s.fy = @P_FY
WHERE i.ItemCode LIKE @P_SKEY + '%' OR i.ItemName LIKE '%' + @P_SKEY + '%'
ORDER BY i.ItemName, i.ItemCode, s.Mrp, s.PurchRate
GO
IF OBJECT_ID('Lov_CommCodes', 'P') IS NOT NULL DROP PROCEDURE Lov_CommCodes
GO
CREATE PROCEDURE Lov_CommCodes @P_SKEY varchar(50)
AS
SELECT hsncode AS HSNCODE, hsndesc AS HSNDESC FROM CommodityMaster
WHERE hsncode LIKE @P_SKEY + '%' OR hsndesc LIKE '%' + @P_SKEY + '%'
ORDER BY hsncode
GO
IF OBJECT_ID('Lov_ItemGroups', 'P') IS NOT NULL DROP PROCEDURE Lov_ItemGroups
GO
-- Help_ItemGroups and ItemMaster's group list; both send @P_SelectallYN = 'N' (no "all" row).
CREATE PROCEDURE Lov_ItemGroups @P_SKEY varchar(50), @P_SelectallYN varchar(1)
AS
SELECT ItemGroup AS itemgroup, ItemGroupName AS itemgroupname FROM ItemGroups
WHERE ItemGroup LIKE @P_SKEY + '%' OR ItemGroupName LIKE '%' + @P_SKEY + '%'
ORDER BY ItemGroupName
GO
IF OBJECT_ID('Lov_Sales', 'P') IS NOT NULL DROP PROCEDURE Lov_Sales
GO
-- Help_Sales: the latest @P_TOPN bills of the year.
CREATE PROCEDURE Lov_Sales @P_FY varchar(2), @P_TOPN int, @P_SKEY varchar(100)
AS
SELECT TOP (@P_TOPN) Billno, CONVERT(varchar(10), Transdate, 103) AS TransDate, PosBillno AS billno2,
       Accountcode AS AccountCode, Accountname AS AccountName, PymtType, SaleAmt,
       ISNULL(cgstamt, 0) + ISNULL(sgstamt, 0) + ISNULL(igstamt, 0) AS GSTAMT, cessamt, cd2, FrtAmt AS frtamt,
       BillAmt, Itcount AS ITCOUNT
FROM SalesMaster
WHERE FY = @P_FY AND (Billno LIKE @P_SKEY + '%' OR Accountname LIKE '%' + @P_SKEY + '%')
ORDER BY SalesMaster.Transdate DESC, Billno DESC
GO
IF OBJECT_ID('Lov_SalesReturn', 'P') IS NOT NULL DROP PROCEDURE Lov_SalesReturn
GO
CREATE PROCEDURE Lov_SalesReturn @P_FY varchar(2), @P_SKEY varchar(100)
AS
SELECT Billno, CONVERT(varchar(10), Transdate, 103) AS TransDate, Accountcode AS AccountCode, Accountname AS AccountName,
       PymtType, SaleAmt, ISNULL(cgstamt, 0) + ISNULL(sgstamt, 0) + ISNULL(igstamt, 0) AS GSTAMT, BillAmt, Itcount AS ITCOUNT
FROM SalesReturn
WHERE FY = @P_FY AND (Billno LIKE @P_SKEY + '%' OR Accountname LIKE '%' + @P_SKEY + '%')
ORDER BY SalesReturn.Transdate DESC, Billno DESC
GO
IF OBJECT_ID('Lov_SalesReceipts', 'P') IS NOT NULL DROP PROCEDURE Lov_SalesReceipts
GO
CREATE PROCEDURE Lov_SalesReceipts @P_FY varchar(2), @P_SKEY varchar(100)
AS
SELECT r.Receiptno, CONVERT(varchar(10), r.Transdate, 103) AS TransDate, r.PymtMode, a.AccountName, r.Chequeno,
       r.ReceiptAmt, r.DiscAmt
FROM ReceiptMaster r LEFT OUTER JOIN AccountMaster a ON a.AccountCode = r.PymtMode
WHERE r.FY = @P_FY AND (r.Receiptno LIKE @P_SKEY + '%' OR r.PymtMode LIKE @P_SKEY + '%' OR a.AccountName LIKE '%' + @P_SKEY + '%')
ORDER BY r.Transdate DESC, r.Receiptno DESC
GO
IF OBJECT_ID('Lov_PurchaseReturn', 'P') IS NOT NULL DROP PROCEDURE Lov_PurchaseReturn
GO
CREATE PROCEDURE Lov_PurchaseReturn @P_FY varchar(2), @P_SKEY varchar(100)
AS
SELECT p.Billno, CONVERT(varchar(10), p.Transdate, 103) AS TransDate, p.Accountcode AS AccountCode, a.AccountName,
       p.Purchamt, ISNULL(p.cgstamt, 0) + ISNULL(p.sgstamt, 0) + ISNULL(p.igstamt, 0) AS GSTAMT, p.Invamt, p.ItCount
FROM PurchaseReturn p LEFT OUTER JOIN AccountMaster a ON a.AccountCode = p.Accountcode
WHERE p.FY = @P_FY AND (p.Billno LIKE @P_SKEY + '%' OR a.AccountName LIKE '%' + @P_SKEY + '%')
ORDER BY p.Transdate DESC, p.Billno DESC
GO

-- Reports through the report viewer
IF OBJECT_ID('Report_TotalTransactions', 'P') IS NOT NULL DROP PROCEDURE Report_TotalTransactions
GO
CREATE PROCEDURE Report_TotalTransactions @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- Purchases by bill type (bt: Y from a supplier with a GSTIN, N without), then their Total row.
SELECT * FROM (
    SELECT CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END bt, SUM(ISNULL(P.Purchamt, 0)) purchamt, SUM(ISNULL(P.Discamt, 0)) discamt,
           SUM(ISNULL(P.cgstamt, 0)) CGSTAMT, SUM(ISNULL(P.sgstamt, 0)) SGSTAMT, SUM(ISNULL(P.igstamt, 0)) IGSTAMT,
           SUM(ISNULL(P.Frtamt, 0)) Frtamt, SUM(ISNULL(P.Othamt, 0)) Othamt, SUM(ISNULL(P.Invamt, 0)) Invamt
    FROM PurchaseMaster P JOIN AccountMaster A ON A.AccountCode = P.Accountcode
    WHERE P.FY = @P_FY AND P.Transdate BETWEEN @P_DT1 AND @P_DT2
    GROUP BY CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END
    UNION ALL
    SELECT 'Total', SUM(ISNULL(Purchamt, 0)), SUM(ISNULL(Discamt, 0)), SUM(ISNULL(cgstamt, 0)), SUM(ISNULL(sgstamt, 0)), SUM(ISNULL(igstamt, 0)),
           SUM(ISNULL(Frtamt, 0)), SUM(ISNULL(Othamt, 0)), SUM(ISNULL(Invamt, 0))
    FROM PurchaseMaster
    WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2
    HAVING COUNT(*) > 0
) T
ORDER BY CASE bt WHEN 'Y' THEN 1 WHEN 'N' THEN 2 ELSE 3 END
-- Sales by transaction type (the payment type: P cash, C credit, S card). A bill's round-off is its
-- rounded amount less what it rounds: the bill amount less the CD2 discount plus freight.
SELECT CASE PymtType WHEN 'P' THEN 'Cash' WHEN 'C' THEN 'Credit' ELSE 'Card' END transtype,
       SUM(ISNULL(SaleAmt, 0)) saleamt, SUM(ISNULL(cgstamt, 0)) cGSTAMT, SUM(ISNULL(sgstamt, 0)) sGSTAMT, SUM(ISNULL(igstamt, 0)) iGSTAMT,
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0) - ISNULL(BillAmt, 0) + ISNULL(cd2amt, 0) - ISNULL(FrtAmt, 0)) roundoff, SUM(ISNULL(RndAmt, 0)) rndamt
FROM SalesMaster
WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2
GROUP BY PymtType
ORDER BY transtype
GO
IF OBJECT_ID('Report_TotalTransactions2', 'P') IS NOT NULL DROP PROCEDURE Report_TotalTransactions2
GO
CREATE PROCEDURE Report_TotalTransactions2 @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- Purchases by bill type, as in Report_TotalTransactions, without the Total row.
SELECT 'Purchase' transtype, CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END bt, SUM(ISNULL(P.Purchamt, 0)) purchamt, SUM(ISNULL(P.Discamt, 0)) discamt,
       SUM(ISNULL(P.cgstamt, 0)) CGSTAMT, SUM(ISNULL(P.sgstamt, 0)) SGSTAMT, SUM(ISNULL(P.igstamt, 0)) IGSTAMT,
       SUM(ISNULL(P.Frtamt, 0)) Frtamt, SUM(ISNULL(P.Othamt, 0)) Othamt, SUM(ISNULL(P.Invamt, 0)) Invamt
FROM PurchaseMaster P JOIN AccountMaster A ON A.AccountCode = P.Accountcode
WHERE P.FY = @P_FY AND P.Transdate BETWEEN @P_DT1 AND @P_DT2
GROUP BY CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END
ORDER BY bt DESC
GO
IF OBJECT_ID('Report_TotalTransactions3', 'P') IS NOT NULL DROP PROCEDURE Report_TotalTransactions3
GO
CREATE PROCEDURE Report_TotalTransactions3 @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- Sales by transaction type, as in Report_TotalTransactions.
SELECT CASE PymtType WHEN 'P' THEN 'Cash' WHEN 'C' THEN 'Credit' ELSE 'Card' END transtype,
       SUM(ISNULL(SaleAmt, 0)) saleamt, SUM(ISNULL(cgstamt, 0)) cGSTAMT, SUM(ISNULL(sgstamt, 0)) sGSTAMT, SUM(ISNULL(igstamt, 0)) iGSTAMT,
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0) - ISNULL(BillAmt, 0) + ISNULL(cd2amt, 0) - ISNULL(FrtAmt, 0)) roundoff, SUM(ISNULL(RndAmt, 0)) rndamt
FROM SalesMaster
WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2
GROUP BY PymtType
ORDER BY transtype
GO
IF OBJECT_ID('Report_TotalTransactions4', 'P') IS NOT NULL DROP PROCEDURE Report_TotalTransactions4
GO
CREATE PROCEDURE Report_TotalTransactions4 @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- Sales returns by transaction type.
SELECT CASE PymtType WHEN 'P' THEN 'Cash' WHEN 'C' THEN 'Credit' ELSE 'Card' END transtype,
       SUM(ISNULL(SaleAmt, 0)) saleamt, SUM(ISNULL(cgstamt, 0)) cGSTAMT, SUM(ISNULL(sgstamt, 0)) sGSTAMT, SUM(ISNULL(igstamt, 0)) iGSTAMT,
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0) - ISNULL(BillAmt, 0)) roundoff, SUM(ISNULL(RndAmt, 0)) rndamt
FROM SalesReturn
WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2
GROUP BY PymtType
ORDER BY transtype
GO
IF OBJECT_ID('Report_TotalTransactions5', 'P') IS NOT NULL DROP PROCEDURE Report_TotalTransactions5
GO
CREATE PROCEDURE Report_TotalTransactions5 @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- Purchase returns by bill type.
SELECT 'Purchase Return' transtype, CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END bt, SUM(ISNULL(P.Purchamt, 0)) purchamt, SUM(ISNULL(P.Discamt, 0)) discamt,
       SUM(ISNULL(P.cgstamt, 0)) CGSTAMT, SUM(ISNULL(P.sgstamt, 0)) SGSTAMT, SUM(ISNULL(P.igstamt, 0)) IGSTAMT,
       SUM(ISNULL(P.Frtamt, 0)) Frtamt, SUM(ISNULL(P.Othamt, 0)) Othamt, SUM(ISNULL(P.Invamt, 0)) Invamt
FROM PurchaseReturn P JOIN AccountMaster A ON A.AccountCode = P.Accountcode
WHERE P.FY = @P_FY AND P.Transdate BETWEEN @P_DT1 AND @P_DT2
GROUP BY CASE WHEN ISNULL(A.gstin, '') = '' THEN 'N' ELSE 'Y' END
ORDER BY bt DESC
GO
IF OBJECT_ID('Report_ItemWiseProfitSummary', 'P') IS NOT NULL DROP PROCEDURE Report_ItemWiseProfitSummary
GO
CREATE PROCEDURE Report_ItemWiseProfitSummary @P_FY varchar(2), @P_SHOPNO varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime
AS
-- Day by day, the purchase value of the goods sold, their sale value before tax (less the line's
-- discount and CD1, as the bill taxes it), the profit and the profit as a percentage of the purchase
-- value. The shop has number 1 (Lov_Shops): a blank shop or 1 takes every bill, another shop none.
-- The daily mail sends no shop.
SELECT transdate, purchamt, SaleAmt, SaleAmt - purchamt ProfitAmt,
       CASE WHEN purchamt = 0 THEN 0 ELSE CAST((SaleAmt - purchamt) * 100 / purchamt AS decimal(9, 2)) END Profitperc
FROM (
    SELECT Transdate transdate, CAST(SUM(PurchRate * Qty) AS decimal(12, 2)) purchamt,
           CAST(SUM(BasicRate * Qty - ISNULL(DiscAmt, 0) - ISNULL(CD1Amt, 0)) AS decimal(12, 2)) SaleAmt
    FROM History
    WHERE FY = @P_FY AND Ttype = 'S' AND Transdate BETWEEN @P_DT1 AND @P_DT2 AND ISNULL(@P_SHOPNO, '') IN ('', '1')
    GROUP BY Transdate
) T
ORDER BY transdate
GO
IF OBJECT_ID('Report_ItemWiseProfit', 'P') IS NOT NULL DROP PROCEDURE Report_ItemWiseProfit
GO
CREATE PROCEDURE Report_ItemWiseProfit @P_FY varchar(2), @P_SHOPNO varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime,
    @P_MAINITEMGROUP varchar(20) = NULL, @P_ITEMGROUP varchar(20) = NULL
AS
-- Item by item, the quantity sold, its purchase value, its sale value before tax, the profit and the
-- profit as a percentage of the purchase value, as Report_ItemWiseProfitSummary gives them by day. The
-- shop as there; a blank item group takes every group. No table holds a main item group, so
-- @P_MAINITEMGROUP narrows nothing.
SELECT itemcode, itemname, qty, purchamt, SaleAmt, SaleAmt - purchamt ProfitAmt,
       CASE WHEN purchamt = 0 THEN 0 ELSE CAST((SaleAmt - purchamt) * 100 / purchamt AS decimal(9, 2)) END Profitperc
FROM (
    SELECT H.ItemCode itemcode, I.ItemName itemname, SUM(H.Qty) qty, CAST(SUM(H.PurchRate * H.Qty) AS decimal(12, 2)) purchamt,
           CAST(SUM(H.BasicRate * H.Qty - ISNULL(H.DiscAmt, 0) - ISNULL(H.CD1Amt, 0)) AS decimal(12, 2)) SaleAmt
    FROM History H JOIN ItemMaster I ON I.ItemCode = H.ItemCode
    WHERE H.FY = @P_FY AND H.Ttype = 'S' AND H.Transdate BETWEEN @P_DT1 AND @P_DT2 AND ISNULL(@P_SHOPNO, '') IN ('', '1')
      AND (ISNULL(@P_ITEMGROUP, '') = '' OR I.ItemGroup = @P_ITEMGROUP)
    GROUP BY H.ItemCode, I.ItemName
) T
ORDER BY itemname, itemcode
GO
IF OBJECT_ID('Report_DailySalesReport', 'P') IS NOT NULL DROP PROCEDURE Report_DailySalesReport
GO
CREATE PROCEDURE Report_DailySalesReport @P_FY varchar(2), @P_ACCOUNTCODE varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime,
    @P_USERID varchar(10) = NULL
AS
-- The period's sales bills, of one customer and one user when given (blank takes all). The discount
-- is the lines' discount and CD1, which the bill amount has taken off.
SELECT Billno billno, Transdate transdate, Accountname accountname,
       CASE PymtType WHEN 'P' THEN 'Cash' WHEN 'C' THEN 'Credit' ELSE 'Card' END pymttype, ISNULL(SaleAmt, 0) saleamt,
       ISNULL(DiscAmt, 0) + ISNULL(cd1amt, 0) discamt, ISNULL(cgstamt, 0) cgstamt, ISNULL(sgstamt, 0) sgstamt, ISNULL(igstamt, 0) igstamt,
       ISNULL(BillAmt, 0) billamt, ISNULL(RndAmt, 0) rndamt, Userid userid
FROM SalesMaster
WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2
  AND (ISNULL(@P_ACCOUNTCODE, '') = '' OR Accountcode = @P_ACCOUNTCODE) AND (ISNULL(@P_USERID, '') = '' OR Userid = @P_USERID)
ORDER BY Transdate, LEN(Billno), Billno
GO
IF OBJECT_ID('Report_VatBreakupSales', 'P') IS NOT NULL DROP PROCEDURE Report_VatBreakupSales
GO
CREATE PROCEDURE Report_VatBreakupSales @P_FY varchar(2), @P_ACCOUNTCODE varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime,
    @P_USERID varchar(10) = NULL
AS
-- The tax summary of the bills Report_DailySalesReport gives: the taxable value and the taxes of their
-- lines at each GST rate, as Sales_GSTBreakup gives them for one bill.
SELECT H.gst, CAST(SUM(H.Qty * H.BasicRate - ISNULL(H.DiscAmt, 0) - ISNULL(H.CD1Amt, 0)) AS numeric(12, 2)) amount,
       SUM(H.cgstamt) cgstamt, SUM(H.sgstamt) sgstamt, SUM(H.igstamt) igstamt
FROM History H JOIN SalesMaster M ON M.FY = H.FY AND M.Billno = H.Billno
WHERE H.FY = @P_FY AND H.Ttype = 'S' AND M.Transdate BETWEEN @P_DT1 AND @P_DT2
  AND (ISNULL(@P_ACCOUNTCODE, '') = '' OR M.Accountcode = @P_ACCOUNTCODE) AND (ISNULL(@P_USERID, '') = '' OR M.Userid = @P_USERID)
GROUP BY H.gst
ORDER BY H.gst
GO
IF OBJECT_ID('Report_DailySalesReportSummary', 'P') IS NOT NULL DROP PROCEDURE Report_DailySalesReportSummary
GO
CREATE PROCEDURE Report_DailySalesReportSummary @P_FY varchar(2), @P_REPORTTYPE varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime
AS
-- Day by day, the totals of the period's sales bills, of one payment type (P cash, C credit, S card)
-- when the report type names one (blank takes all). The discount as in Report_DailySalesReport.
SELECT Transdate transdate, SUM(ISNULL(SaleAmt, 0)) saleamt, SUM(ISNULL(DiscAmt, 0) + ISNULL(cd1amt, 0)) discamt,
       SUM(ISNULL(cgstamt, 0)) cgstamt, SUM(ISNULL(sgstamt, 0)) sgstamt, SUM(ISNULL(igstamt, 0)) igstamt,
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0)) rndamt
FROM SalesMaster
WHERE FY = @P_FY AND Transdate BETWEEN @P_DT1 AND @P_DT2 AND (ISNULL(@P_REPORTTYPE, '') = '' OR PymtType = @P_REPORTTYPE)
GROUP BY Transdate
ORDER BY Transdate
GO
IF OBJECT_ID('Report_StockPosition', 'P') IS NOT NULL DROP PROCEDURE Report_StockPosition
GO
CREATE PROCEDURE Report_StockPosition @P_FY varchar(2), @P_ITEMCODE varchar(20) = NULL, @P_DT1 datetime, @P_DT2 datetime,
    @P_SHOPNO varchar(10) = NULL, @P_ITEMGROUP varchar(20) = NULL, @P_CalculateOn numeric(2, 0) = NULL
AS
-- Item by item, the stock at the start of @P_DT1 (the year's opening of its batches and the lines
-- before that day), the period's purchases (History P), purchase returns (T), sales (S) and sales
-- returns (R), and the stock at the end of @P_DT2. A blank item or group takes all; the shop as in
-- Report_ItemWiseProfit. @P_CalculateOn 1 values the quantities at the batch's purchase rate, 2 at
-- its MRP; otherwise they stay quantities.
SELECT itemcode, itemname, oqty, pqty, prqty, sqty, srqty, oqty + pqty - prqty - sqty + srqty bqty
FROM (
    SELECT I.ItemCode itemcode, I.ItemName itemname, CAST(SUM(M.oqty) AS numeric(14, 3)) oqty, CAST(SUM(M.pqty) AS numeric(14, 3)) pqty,
           CAST(SUM(M.prqty) AS numeric(14, 3)) prqty, CAST(SUM(M.sqty) AS numeric(14, 3)) sqty, CAST(SUM(M.srqty) AS numeric(14, 3)) srqty
    FROM (
        SELECT Itemcode ItemCode, ISNULL(OQty, 0) * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END oqty,
               0 pqty, 0 prqty, 0 sqty, 0 srqty
        FROM Stockmaster WHERE fy = @P_FY
        UNION ALL
        SELECT ItemCode, CASE WHEN Transdate < @P_DT1 THEN CASE WHEN Ttype IN ('P', 'R') THEN Qty ELSE -Qty END ELSE 0 END * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END,
               CASE WHEN Transdate >= @P_DT1 AND Ttype = 'P' THEN Qty ELSE 0 END * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END,
               CASE WHEN Transdate >= @P_DT1 AND Ttype = 'T' THEN Qty ELSE 0 END * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END,
               CASE WHEN Transdate >= @P_DT1 AND Ttype = 'S' THEN Qty ELSE 0 END * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END,
               CASE WHEN Transdate >= @P_DT1 AND Ttype = 'R' THEN Qty ELSE 0 END * CASE @P_CalculateOn WHEN 1 THEN PurchRate WHEN 2 THEN Mrp ELSE 1 END
        FROM History WHERE FY = @P_FY AND Ttype IN ('P', 'T', 'S', 'R') AND Transdate <= @P_DT2
    ) M JOIN ItemMaster I ON I.ItemCode = M.ItemCode
    WHERE (ISNULL(@P_ITEMCODE, '') = '' OR I.ItemCode = @P_ITEMCODE) AND (ISNULL(@P_ITEMGROUP, '') = '' OR I.ItemGroup = @P_ITEMGROUP)
      AND ISNULL(@P_SHOPNO, '') IN ('', '1')
    GROUP BY I.ItemCode, I.ItemName
) T
WHERE oqty <> 0 OR pqty <> 0 OR prqty <> 0 OR sqty <> 0 OR srqty <> 0
ORDER BY itemname, itemcode
GO

-- Purchase, Contra and the ledger postings
IF OBJECT_ID('LedgerInsert_Forward', 'P') IS NOT NULL DROP PROCEDURE LedgerInsert_Forward
GO
CREATE PROCEDURE LedgerInsert_Forward @P_FY varchar(2), @P_TRANSDATE datetime, @P_VOUCHERNO varchar(20), @P_PACCOUNTCODE varchar(10) = NULL,
    @P_ACCOUNTCODE varchar(10), @P_TTYPE varchar(1), @P_AMOUNT numeric(14, 2), @P_TRANSID varchar(10) = NULL, @P_ACCOUNTCODE2 varchar(10) = NULL,
    @P_NARRATION varchar(254) = NULL, @P_POSTEDYN varchar(1) = NULL, @P_POSTEDON datetime = NULL, @P_PASSEDFROM varchar(50),
    @P_Ordinalno int = NULL, @P_USERID varchar(10)
AS
INSERT INTO AccountLedger (FY, TRANSDATE, VOUCHERNO, PAccountCode, AccountCode, TType, Amount, Narration, PassedFrom, TransID, AccountCode2, PostedYN, PostedOn, Ordinalno, UserID)
VALUES (@P_FY, @P_TRANSDATE, @P_VOUCHERNO, @P_PACCOUNTCODE, @P_ACCOUNTCODE, @P_TTYPE, @P_AMOUNT, @P_NARRATION, @P_PASSEDFROM, @P_TRANSID, @P_ACCOUNTCODE2, @P_POSTEDYN, @P_POSTEDON, @P_Ordinalno, @P_USERID)
GO
IF OBJECT_ID('LedgerInsert_Reverse', 'P') IS NOT NULL DROP PROCEDURE LedgerInsert_Reverse
GO
CREATE PROCEDURE LedgerInsert_Reverse @P_FY varchar(2), @P_VOUCHERNO varchar(20), @P_PASSEDFROM varchar(50)
AS
DELETE FROM AccountLedger WHERE FY = @P_FY AND VOUCHERNO = @P_VOUCHERNO AND PassedFrom = @P_PASSEDFROM
GO
IF OBJECT_ID('Accounts_OpeningBalance', 'P') IS NOT NULL DROP PROCEDURE Accounts_OpeningBalance
GO
CREATE PROCEDURE Accounts_OpeningBalance @P_FY varchar(2), @P_ACCOUNTCODE varchar(10), @P_DT1 datetime
AS
SELECT ISNULL((SELECT BAL1 FROM AccountBalances WHERE FY = @P_FY AND ACCOUNTCODE = @P_ACCOUNTCODE), 0)
     + ISNULL((SELECT SUM(CASE WHEN TType = 'D' THEN Amount ELSE -Amount END) FROM AccountLedger
               WHERE FY = @P_FY AND AccountCode = @P_ACCOUNTCODE AND TRANSDATE < @P_DT1), 0) AS OPBALAMT
GO
IF OBJECT_ID('Accounts_MaxVoucherNo', 'P') IS NOT NULL DROP PROCEDURE Accounts_MaxVoucherNo
GO
CREATE PROCEDURE Accounts_MaxVoucherNo @P_FY varchar(2), @P_PASSEDFROM varchar(50)
AS
SELECT ISNULL(MAX(CAST(VOUCHERNO AS int)), 0) + 1 AS VOUCHERNO FROM AccountLedger WHERE FY = @P_FY AND PassedFrom = @P_PASSEDFROM
GO
IF OBJECT_ID('Accounts_VoucherDetails2', 'P') IS NOT NULL DROP PROCEDURE Accounts_VoucherDetails2
GO
CREATE PROCEDURE Accounts_VoucherDetails2 @P_FY varchar(2), @P_TRANSDATE datetime, @P_VOUCHERNO varchar(20), @P_PASSEDFROM varchar(50)
AS
SELECT TOP 1 TRANSDATE FROM AccountLedger WHERE FY = @P_FY AND VOUCHERNO = @P_VOUCHERNO AND PassedFrom = @P_PASSEDFROM
SELECT l.AccountCode AS ACCOUNTCODE, a.AccountName AS ACCOUNTNAME, l.TType AS TTYPE,
       CASE WHEN l.TType = 'D' THEN l.Amount END AS AMOUNTDEBIT, CASE WHEN l.TType = 'C' THEN l.Amount END AS AMOUNTCREDIT, l.Narration AS NARRATION
FROM AccountLedger l JOIN AccountMaster a ON a.AccountCode = l.AccountCode
WHERE l.FY = @P_FY AND l.VOUCHERNO = @P_VOUCHERNO AND l.PassedFrom = @P_PASSEDFROM
ORDER BY l.Ordinalno, l.TType DESC
GO
IF OBJECT_ID('Accounts_VoucherList', 'P') IS NOT NULL DROP PROCEDURE Accounts_VoucherList
GO
CREATE PROCEDURE Accounts_VoucherList @P_FY varchar(2), @P_PASSEDFROM varchar(50), @P_SEARCHCOLUMN varchar(20) = NULL, @P_SKEY varchar(100) = NULL
AS
SELECT l.VOUCHERNO, l.FY, l.TRANSDATE, CASE WHEN l.PostedYN = 'Y' THEN 'Posted' ELSE 'Pending' END AS PostedYN, l.PostedOn,
       l.AccountCode AS ACCOUNTCODE, a.AccountName AS ACCOUNTNAME, l.TType AS TTYPE, l.Amount AS AMOUNT, l.Narration AS NARRATION
FROM AccountLedger l JOIN AccountMaster a ON a.AccountCode = l.AccountCode
WHERE l.FY = @P_FY AND l.PassedFrom = @P_PASSEDFROM AND l.TType = 'D'
  AND CASE @P_SEARCHCOLUMN WHEN 'TRANSDATE' THEN CONVERT(varchar(10), l.TRANSDATE, 103) WHEN 'ACCOUNTCODE' THEN l.AccountCode
           WHEN 'ACCOUNTNAME' THEN a.AccountName WHEN 'AMOUNT' THEN CAST(l.Amount AS varchar(20)) WHEN 'NARRATION' THEN l.Narration
           ELSE l.VOUCHERNO END LIKE ISNULL(@P_SKEY, '') + '%'
ORDER BY l.TRANSDATE DESC, l.VOUCHERNO DESC, l.Ordinalno
GO
IF OBJECT_ID('Common_ItemDetails', 'P') IS NOT NULL DROP PROCEDURE Common_ItemDetails
GO
CREATE PROCEDURE Common_ItemDetails @P_ITEMCODE varchar(20)
AS
SELECT i.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, i.ItemGroup AS ITEMGROUP, i.hsncode AS HSNCODE, c.hsndesc AS HSNDESC, i.Uom AS UOM,
       i.gst AS GST, i.cess AS CESS, i.mrg AS MRG, i.MinQty AS MINQTY, 1 AS SHOPNO, m.ImageData AS IMAGEDATA, m.ImageFileName AS IMAGEFILENAME
FROM ItemMaster i LEFT JOIN CommodityMaster c ON c.hsncode = i.hsncode LEFT JOIN Images m ON m.ItemCode = i.ItemCode
WHERE i.ItemCode = @P_ITEMCODE
GO
IF OBJECT_ID('Purchase_NextBillno', 'P') IS NOT NULL DROP PROCEDURE Purchase_NextBillno
GO
CREATE PROCEDURE Purchase_NextBillno @P_FY varchar(2)
AS
SELECT 'PUR' + @P_FY + '-' + RIGHT('0000' + CAST(ISNULL(MAX(CAST(RIGHT(Billno, 4) AS int)), 0) + 1 AS varchar(10)), 4) AS BILLNO
FROM PurchaseMaster WHERE FY = @P_FY
GO
IF OBJECT_ID('Purchase_PurchDetails', 'P') IS NOT NULL DROP PROCEDURE Purchase_PurchDetails
GO
CREATE PROCEDURE Purchase_PurchDetails @P_FY varchar(2), @P_Billno varchar(20)
AS
SELECT p.Billno AS BILLNO, p.Transdate AS TRANSDATE, p.Accountcode AS ACCOUNTCODE, a.AccountName AS ACCOUNTNAME, a.Address1 AS ADDRESS1,
       a.Address2 AS ADDRESS2, a.Address3 AS ADDRESS3, a.StateCode AS STATECODE, s.STATENAME, p.gstin AS GSTIN, p.Invoiceno AS INVOICENO,
       p.Invoicedate AS INVOICEDATE, p.Purchamt AS PURCHAMT, p.Discamt AS DISCAMT, p.cgstamt AS CGSTAMT, p.sgstamt AS SGSTAMT,
       p.igstamt AS IGSTAMT, p.Othamt AS OTHAMT, p.Invamt AS INVAMT, p.ItCount AS ITCOUNT
FROM PurchaseMaster p JOIN AccountMaster a ON a.AccountCode = p.Accountcode LEFT JOIN StateMaster s ON s.STATECODE = a.StateCode
WHERE p.FY = @P_FY AND p.Billno = @P_Billno
SELECT h.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, h.Mrp AS MRP, h.PurchRate AS PURCHRATE, h.SaleRate AS SALERATE, h.Qty AS QTY,
       h.DiscPerc AS DISCPERC, h.DiscAmt AS DISCAMT, h.gst AS GST, h.cgst AS CGST, h.cgstamt AS CGSTAMT, h.sgst AS SGST,
       h.sgstamt AS SGSTAMT, h.igst AS IGST, h.igstamt AS IGSTAMT, h.Amount AS AMOUNT, h.mrg AS MRG
FROM History h JOIN ItemMaster i ON i.ItemCode = h.ItemCode
WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'P'
ORDER BY h.Ordinalno
GO
IF OBJECT_ID('Purchase_LastPurchDetails', 'P') IS NOT NULL DROP PROCEDURE Purchase_LastPurchDetails
GO
CREATE PROCEDURE Purchase_LastPurchDetails @P_FY varchar(2), @P_ITEMCODE varchar(20), @P_Transdate datetime
AS
SELECT TOP 1 Billno AS BILLNO, Transdate AS TRANSDATE, Mrp AS MRP, PurchRate AS PURCHRATE, SaleRate AS SALERATE, gst AS GST
FROM History
WHERE FY = @P_FY AND ItemCode = @P_ITEMCODE AND Ttype = 'P' AND Transdate <= @P_Transdate
ORDER BY Transdate DESC, Billno DESC
GO
IF OBJECT_ID('Purchase_StockinHand', 'P') IS NOT NULL DROP PROCEDURE Purchase_StockinHand
GO
CREATE PROCEDURE Purchase_StockinHand @P_FY varchar(2), @P_Billno varchar(20) = NULL, @P_ITEMCODE varchar(20), @P_Transdate datetime = NULL
AS
SELECT ISNULL(SUM(BQty), 0) AS BQTY FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ITEMCODE
GO
IF OBJECT_ID('Purchase_StockPurchased', 'P') IS NOT NULL DROP PROCEDURE Purchase_StockPurchased
GO
CREATE PROCEDURE Purchase_StockPurchased @P_FY varchar(2), @P_Billno varchar(20), @P_ItemCode varchar(20), @P_Transdate datetime
AS
SELECT ISNULL(SUM(Qty), 0) AS PQTY FROM History
WHERE FY = @P_FY AND ItemCode = @P_ItemCode AND Ttype = 'P' AND Billno <> @P_Billno AND Transdate <= @P_Transdate
GO
IF OBJECT_ID('Lov_Purchase', 'P') IS NOT NULL DROP PROCEDURE Lov_Purchase
GO
CREATE PROCEDURE Lov_Purchase @P_FY varchar(2), @P_ACCOUNTCODE varchar(10) = NULL, @P_SKEY varchar(100) = NULL
AS
SELECT p.Billno AS BILLNO, p.Transdate AS TRANSDATE, p.Invoiceno AS INVOICENO, p.Invoicedate AS INVOICEDATE, p.Accountcode AS ACCOUNTCODE,
       a.AccountName AS ACCOUNTNAME, p.Purchamt AS PURCHAMT, p.cgstamt + p.sgstamt + p.igstamt AS GSTAMT, p.Invamt AS INVAMT, p.ItCount AS ITCOUNT
FROM PurchaseMaster p JOIN AccountMaster a ON a.AccountCode = p.Accountcode
WHERE p.FY = @P_FY AND (@P_ACCOUNTCODE IS NULL OR p.Accountcode = @P_ACCOUNTCODE)
  AND p.Billno + ' ' + p.Accountcode + ' ' + a.AccountName + ' ' + ISNULL(p.Invoiceno, '') LIKE '%' + ISNULL(@P_SKEY, '') + '%'
ORDER BY p.Billno DESC
GO
IF OBJECT_ID('Purchase_Insert', 'P') IS NOT NULL DROP PROCEDURE Purchase_Insert
GO
CREATE PROCEDURE Purchase_Insert @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10), @P_gstno varchar(15) = NULL,
    @P_Invoiceno varchar(15), @P_Invoicedate datetime, @P_PurchAmt numeric(12, 2), @P_DiscAmt numeric(9, 2), @P_CGSTAMT numeric(9, 2),
    @P_SGSTAMT numeric(9, 2), @P_IGSTAMT numeric(9, 2), @P_OthAmt numeric(9, 2), @P_InvAmt numeric(12, 2), @P_ItCount int, @P_UserID varchar(10)
AS
INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, gstin, Invoiceno, Invoicedate, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Othamt, Invamt, ItCount, Userid)
VALUES (@P_FY, @P_Billno, @P_Transdate, @P_AccountCode, @P_gstno, @P_Invoiceno, @P_Invoicedate, @P_PurchAmt, @P_DiscAmt, @P_CGSTAMT, @P_SGSTAMT, @P_IGSTAMT, @P_OthAmt, @P_InvAmt, @P_ItCount, @P_UserID)
GO
IF OBJECT_ID('Purchase_Update', 'P') IS NOT NULL DROP PROCEDURE Purchase_Update
GO
CREATE PROCEDURE Purchase_Update @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10), @P_gstno varchar(15) = NULL,
    @P_Invoiceno varchar(15), @P_Invoicedate datetime, @P_PurchAmt numeric(12, 2), @P_DiscAmt numeric(9, 2), @P_CGSTAMT numeric(9, 2),
    @P_SGSTAMT numeric(9, 2), @P_IGSTAMT numeric(9, 2), @P_OthAmt numeric(9, 2), @P_InvAmt numeric(12, 2), @P_ItCount int, @P_UserID varchar(10)
AS
UPDATE PurchaseMaster SET Transdate = @P_Transdate, Accountcode = @P_AccountCode, gstin = @P_gstno, Invoiceno = @P_Invoiceno, Invoicedate = @P_Invoicedate,
    Purchamt = @P_PurchAmt, Discamt = @P_DiscAmt, cgstamt = @P_CGSTAMT, sgstamt = @P_SGSTAMT, igstamt = @P_IGSTAMT, Othamt = @P_OthAmt, Invamt = @P_InvAmt,
    ItCount = @P_ItCount, Userid = @P_UserID
WHERE FY = @P_FY AND Billno = @P_Billno
GO
IF OBJECT_ID('Purchase_InsertHistory', 'P') IS NOT NULL DROP PROCEDURE Purchase_InsertHistory
GO
CREATE PROCEDURE Purchase_InsertHistory @P_FY varchar(2), @P_Billno varchar(20), @P_Transdate datetime, @P_AccountCode varchar(10), @P_ItemCode varchar(20),
    @P_Mrp numeric(9, 2), @P_PurchRate numeric(12, 3), @P_SaleRate numeric(9, 2), @P_Qty numeric(9, 3), @P_DiscPerc numeric(7, 2), @P_DiscAmt numeric(9, 2),
    @P_GST numeric(6, 2), @P_CGST numeric(6, 2), @P_CGSTAMT numeric(9, 2), @P_SGST numeric(6, 2), @P_SGSTAMT numeric(9, 2), @P_IGST numeric(6, 2),
    @P_IGSTAMT numeric(9, 2), @P_Amount numeric(12, 2), @P_UserId varchar(10), @P_Ordinalno int
AS
IF NOT EXISTS (SELECT * FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ItemCode AND Mrp = @P_Mrp AND PurchRate = @P_PurchRate)
    INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, mrg, cess, AM, BQty, OQty, PQty, PRQty, SQty, SRQty, HQty, DQty, EQty, EffDate, IsActive, Userid)
    SELECT @P_FY, ItemCode, @P_Mrp, @P_PurchRate, mrg, cess, 'M', 0, 0, 0, 0, 0, 0, 0, 0, 0, @P_Transdate, 1, @P_UserId FROM ItemMaster WHERE ItemCode = @P_ItemCode
-- A line without a sale rate keeps the batch's own, as Item Master or an earlier purchase set it.
IF @P_SaleRate = 0 SELECT @P_SaleRate = ISNULL(Salerate, 0) FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ItemCode AND Mrp = @P_Mrp AND PurchRate = @P_PurchRate
UPDATE Stockmaster SET gst = @P_GST, Salerate = @P_SaleRate, Basicrate = @P_SaleRate * 100 / (100 + @P_GST + ISNULL(cess, 0)), Lupdate = GETDATE()
WHERE fy = @P_FY AND Itemcode = @P_ItemCode AND Mrp = @P_Mrp AND PurchRate = @P_PurchRate
INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, mrg, Qty, DiscPerc, DiscAmt,
    gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, cess, cessamt, Amount, Ordinalno, UserID)
SELECT @P_FY, @P_Billno, @P_Transdate, 'P', @P_AccountCode, @P_ItemCode, @P_Mrp, @P_PurchRate, Salerate, Basicrate, mrg, @P_Qty, @P_DiscPerc, @P_DiscAmt,
    @P_GST, @P_CGST, @P_CGSTAMT, @P_SGST, @P_SGSTAMT, @P_IGST, @P_IGSTAMT, cess, 0, @P_Amount, @P_Ordinalno, @P_UserId
FROM Stockmaster WHERE fy = @P_FY AND Itemcode = @P_ItemCode AND Mrp = @P_Mrp AND PurchRate = @P_PurchRate
GO
IF OBJECT_ID('Purchase_UpdateStock_Forward', 'P') IS NOT NULL DROP PROCEDURE Purchase_UpdateStock_Forward
GO
CREATE PROCEDURE Purchase_UpdateStock_Forward @P_FY varchar(2), @P_Billno varchar(20)
AS
UPDATE s SET PQty = ISNULL(s.PQty, 0) + h.Qty, BQty = ISNULL(s.BQty, 0) + h.Qty
FROM Stockmaster s JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'P'
                         GROUP BY ItemCode, Mrp, PurchRate) h ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
GO
IF OBJECT_ID('Purchase_UpdateStock_Reverse', 'P') IS NOT NULL DROP PROCEDURE Purchase_UpdateStock_Reverse
GO
CREATE PROCEDURE Purchase_UpdateStock_Reverse @P_FY varchar(2), @P_Billno varchar(20)
AS
UPDATE s SET PQty = ISNULL(s.PQty, 0) - h.Qty, BQty = ISNULL(s.BQty, 0) - h.Qty
FROM Stockmaster s JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'P'
                         GROUP BY ItemCode, Mrp, PurchRate) h ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
DELETE FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'P'
GO

-- Item Groups, HSN Master and Item Master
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

-- Sales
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

-- Sales returns
IF OBJECT_ID('SalesReturn_NextBillno', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_NextBillno
GO
CREATE PROCEDURE SalesReturn_NextBillno @P_FY varchar(2)
AS
SELECT CAST(ISNULL(MAX(CAST(Billno AS int)), 0) + 1 AS varchar(20)) AS BILLNO FROM SalesReturn WHERE FY = @P_FY
GO
IF OBJECT_ID('SalesReturn_SalesDetails', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_SalesDetails
GO
CREATE PROCEDURE SalesReturn_SalesDetails @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The header, of shop 1 (the firm, the one shop Lov_Shops gives); then the lines (History rows of Ttype 'R'),
-- each with the date of the sale it returns from and the quantity of that sale no other return has taken.
SELECT '1' AS shopno, r.Accountcode AS ACCOUNTCODE, 'N' AS LOCKEDYN, r.Transdate AS TRANSDATE, r.Accountname AS ACCOUNTNAME,
       a.Address1 AS ADDRESS1, a.Address2 AS ADDRESS2, a.Address3 AS ADDRESS3, a.StateCode AS statecode, s.STATENAME AS statename,
       r.PymtType AS PYMTTYPE, r.Itcount AS ITCOUNT
FROM SalesReturn r
LEFT JOIN AccountMaster a ON a.AccountCode = r.Accountcode
LEFT JOIN StateMaster s ON s.STATECODE = a.StateCode
WHERE r.FY = @P_FY AND r.Billno = @P_Billno
SELECT h.ItemCode AS ITEMCODE, i.ItemName AS ITEMNAME, h.Billno2,
       (SELECT SUM(b.Qty) FROM History b WHERE b.FY = h.FY AND b.Ttype = 'S' AND b.Billno = h.Billno2 AND b.ItemCode = h.ItemCode
           AND b.PurchRate = h.PurchRate)
       - ISNULL((SELECT SUM(o.Qty) FROM History o WHERE o.FY = h.FY AND o.Ttype = 'R' AND o.Billno <> h.Billno AND o.Billno2 = h.Billno2
           AND o.ItemCode = h.ItemCode AND o.PurchRate = h.PurchRate), 0) AS BilledQty,
       CONVERT(varchar(10), m.Transdate, 103) AS Transdate, h.PurchRate, h.SaleRate AS SALERATE, h.BasicRate AS BASICRATE, h.Qty AS QTY,
       h.DiscPerc AS DISCPERC, h.DiscAmt AS DISCAMT, h.gst, h.cgst AS CGST, h.cgstamt AS CGSTAMT, h.sgst AS SGST, h.sgstamt AS SGSTAMT,
       h.igst AS IGST, h.igstamt AS IGSTAMT, h.Amount AS AMOUNT
FROM History h
LEFT JOIN ItemMaster i ON i.ItemCode = h.ItemCode
LEFT JOIN SalesMaster m ON m.FY = h.FY AND m.Billno = h.Billno2
WHERE h.FY = @P_FY AND h.Billno = @P_Billno AND h.Ttype = 'R'
ORDER BY h.Ordinalno
GO
IF OBJECT_ID('SalesReturn_ItemPurchased', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_ItemPurchased
GO
CREATE PROCEDURE SalesReturn_ItemPurchased @P_FY varchar(2), @P_Billno varchar(20), @P_ACCOUNTCODE varchar(10), @P_ITEMCODE varchar(20),
    @P_DT1 datetime
AS
-- The party's sales of the item up to the return's date, latest first, one row per bill and rate, with the
-- quantity that other returns have not taken back yet.
SELECT Billno, Transdate, PymtType, PurchRate, SALERATE, BASICRATE, BilledQty, gst
FROM (SELECT h.Billno, CONVERT(varchar(10), m.Transdate, 103) AS Transdate, m.Transdate AS SaleDate, m.PymtType, h.PurchRate,
             h.SaleRate AS SALERATE, h.BasicRate AS BASICRATE, h.gst,
             SUM(h.Qty) - ISNULL((SELECT SUM(r.Qty) FROM History r WHERE r.FY = @P_FY AND r.Ttype = 'R' AND r.Billno <> @P_Billno
                 AND r.Billno2 = h.Billno AND r.ItemCode = @P_ITEMCODE AND r.PurchRate = h.PurchRate), 0) AS BilledQty
      FROM History h JOIN SalesMaster m ON m.FY = h.FY AND m.Billno = h.Billno
      WHERE h.FY = @P_FY AND h.Ttype = 'S' AND h.AccountCode = @P_ACCOUNTCODE AND h.ItemCode = @P_ITEMCODE AND m.Transdate <= @P_DT1
      GROUP BY h.Billno, m.Transdate, m.PymtType, h.PurchRate, h.SaleRate, h.BasicRate, h.gst) q
WHERE BilledQty > 0
ORDER BY SaleDate DESC, Billno DESC
GO
IF OBJECT_ID('SalesReturn_Insert', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_Insert
GO
CREATE PROCEDURE SalesReturn_Insert @P_FY varchar(2), @P_SHOPNO int = NULL, @P_Billno varchar(20), @P_Transdate datetime,
    @P_AccountCode varchar(10), @P_AccountName varchar(100), @P_PymtTYPE varchar(1), @P_SaleAmt numeric(12,2), @P_DiscAmt numeric(9,2),
    @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2), @P_IGSTAMT numeric(9,2), @P_BillAmt numeric(12,2), @P_ItCount int,
    @P_UserID varchar(10)
AS
-- The return takes the next free number of the year, which the screen reads back from TempBillno.
DECLARE @v_Billno varchar(20)
SELECT @v_Billno = CAST(ISNULL(MAX(CAST(Billno AS int)), 0) + 1 AS varchar(20)) FROM SalesReturn WHERE FY = @P_FY
INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt,
    BillAmt, RndAmt, Itcount, Userid)
VALUES (@P_FY, @v_Billno, @P_Transdate, @P_PymtTYPE, @P_AccountCode, @P_AccountName, @P_SaleAmt, @P_DiscAmt, @P_CGSTAMT, @P_SGSTAMT,
    @P_IGSTAMT, @P_BillAmt, ROUND(@P_BillAmt, 0), @P_ItCount, @P_UserID)
DELETE FROM TempBillno
INSERT INTO TempBillno (Billno, USERID) VALUES (@v_Billno, @P_UserID)
GO
IF OBJECT_ID('SalesReturn_Update', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_Update
GO
CREATE PROCEDURE SalesReturn_Update @P_FY varchar(2), @P_SHOPNO int = NULL, @P_Billno varchar(20), @P_Transdate datetime,
    @P_AccountCode varchar(10), @P_AccountName varchar(100), @P_PymtTYPE varchar(1), @P_SaleAmt numeric(12,2), @P_DiscAmt numeric(9,2),
    @P_CGSTAMT numeric(9,2), @P_SGSTAMT numeric(9,2), @P_IGSTAMT numeric(9,2), @P_BillAmt numeric(12,2), @P_ItCount int,
    @P_UserID varchar(10)
AS
-- The old lines go; the screen writes the return's lines again (none for a delete, which zeroes the amounts).
UPDATE SalesReturn SET Transdate = @P_Transdate, PymtType = @P_PymtTYPE, Accountcode = @P_AccountCode, Accountname = @P_AccountName,
    SaleAmt = @P_SaleAmt, DiscAmt = @P_DiscAmt, cgstamt = @P_CGSTAMT, sgstamt = @P_SGSTAMT, igstamt = @P_IGSTAMT, BillAmt = @P_BillAmt,
    RndAmt = ROUND(@P_BillAmt, 0), Itcount = @P_ItCount, Userid = @P_UserID
WHERE FY = @P_FY AND Billno = @P_Billno
DELETE FROM History WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'R'
GO
IF OBJECT_ID('SalesReturn_InsertHistory', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_InsertHistory
GO
CREATE PROCEDURE SalesReturn_InsertHistory @P_FY varchar(2), @P_SHOPNO int = NULL, @P_Billno varchar(20), @P_Billno2 varchar(20),
    @P_Transdate datetime, @P_AccountCode varchar(10), @P_ItemCode varchar(20), @P_PurchRate numeric(12,3), @P_SaleRate numeric(9,2),
    @P_BasicRate numeric(12,4), @P_Qty numeric(9,3), @P_DiscPerc numeric(7,2), @P_DiscAmt numeric(9,2), @P_GST numeric(6,2),
    @P_CGST numeric(6,2), @P_CGSTAMT numeric(9,2), @P_SGST numeric(6,2), @P_SGSTAMT numeric(9,2), @P_IGST numeric(6,2),
    @P_IGSTAMT numeric(9,2), @P_Amount numeric(12,2), @P_UserId varchar(10), @P_Ordinalno int
AS
-- A line of the return, Ttype 'R', on the batch (Mrp) of the sale line it returns from.
DECLARE @v_Mrp numeric(9,2)
SELECT @v_Mrp = MAX(Mrp) FROM History
WHERE FY = @P_FY AND Ttype = 'S' AND Billno = @P_Billno2 AND ItemCode = @P_ItemCode AND PurchRate = @P_PurchRate
INSERT INTO History (FY, Billno, Billno2, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscPerc,
    DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID)
VALUES (@P_FY, @P_Billno, @P_Billno2, @P_Transdate, 'R', @P_AccountCode, @P_ItemCode, @v_Mrp, @P_PurchRate, @P_SaleRate, @P_BasicRate,
    @P_Qty, @P_DiscPerc, @P_DiscAmt, @P_GST, @P_CGST, @P_CGSTAMT, @P_SGST, @P_SGSTAMT, @P_IGST, @P_IGSTAMT, @P_Amount, @P_Ordinalno,
    @P_UserId)
GO
IF OBJECT_ID('SalesReturn_UpdateStock_Forward', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_UpdateStock_Forward
GO
CREATE PROCEDURE SalesReturn_UpdateStock_Forward @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The return's lines put their quantities back into the stock of their batches.
UPDATE s SET SRQty = ISNULL(s.SRQty, 0) + h.Qty, BQty = ISNULL(s.BQty, 0) + h.Qty
FROM Stockmaster s
JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History
      WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'R' GROUP BY ItemCode, Mrp, PurchRate) h
  ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
GO
IF OBJECT_ID('SalesReturn_UpdateStock_Reverse', 'P') IS NOT NULL DROP PROCEDURE SalesReturn_UpdateStock_Reverse
GO
CREATE PROCEDURE SalesReturn_UpdateStock_Reverse @P_FY varchar(2), @P_Billno varchar(20)
AS
-- The return's saved lines take their quantities out of the stock of their batches again.
UPDATE s SET SRQty = ISNULL(s.SRQty, 0) - h.Qty, BQty = ISNULL(s.BQty, 0) - h.Qty
FROM Stockmaster s
JOIN (SELECT ItemCode, Mrp, PurchRate, SUM(Qty) AS Qty FROM History
      WHERE FY = @P_FY AND Billno = @P_Billno AND Ttype = 'R' GROUP BY ItemCode, Mrp, PurchRate) h
  ON h.ItemCode = s.Itemcode AND h.Mrp = s.Mrp AND h.PurchRate = s.PurchRate
WHERE s.fy = @P_FY
GO

-- Sales receipts
-- A receipt settles credit bills: a Sales bill of the year paid on credit (PymtType C, for its rounded
-- amount) or a bill carried in AccountPendings (less what it had received). What a bill has
-- received is that and the receipt, discount and tax of the year's ReceiptDetails rows on it.
IF OBJECT_ID('SalesReceipts_NextReceiptno', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_NextReceiptno
GO
CREATE PROCEDURE SalesReceipts_NextReceiptno @P_FY varchar(2)
AS
SELECT CAST(ISNULL(MAX(CAST(Receiptno AS int)), 0) + 1 AS varchar(10)) AS RECEIPTNO FROM ReceiptMaster WHERE FY = @P_FY
GO
IF OBJECT_ID('SalesReceipts_ReceiptDetails', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_ReceiptDetails
GO
-- The dates come as dd/mm/yyyy, the text the screen's date pickers take.
CREATE PROCEDURE SalesReceipts_ReceiptDetails @P_FY varchar(2), @p_Receiptno varchar(10)
AS
SELECT ISNULL((SELECT MAX(PostedYN) FROM AccountLedger WHERE FY = @P_FY AND VOUCHERNO = @p_Receiptno AND PassedFrom = 'SALESRECEIPT'), 'N') AS postedyn,
       CONVERT(varchar(10), Transdate, 103) AS postedon, CONVERT(varchar(10), Transdate, 103) AS transdate, PymtMode AS pymtmode,
       MultiBillAmt AS multibillamt, Chequeno AS chequeno, CONVERT(varchar(10), ChequeRcptDate, 103) AS ChequeRcptDate
FROM ReceiptMaster WHERE FY = @P_FY AND Receiptno = @p_Receiptno
SELECT AccountCode, AccountName, billno, transdate, billamt, PayedAmt, Receiptamt, cgstamt, sgstamt, IGSTAmt, DiscAmt,
       billamt - PayedAmt - Receiptamt - cgstamt - sgstamt - IGSTAmt - DiscAmt AS Balanceamt
FROM (SELECT d.Accountcode AS AccountCode, a.AccountName, d.Billno AS billno, b.TransDate AS transdate, ISNULL(b.BillAmt, 0) AS billamt,
             ISNULL(b.PrevAmt, 0) + ISNULL((SELECT SUM(ISNULL(o.ReceiptAmt, 0) + ISNULL(o.DiscAmt, 0) + ISNULL(o.cgstamt, 0) + ISNULL(o.sgstamt, 0) + ISNULL(o.igstamt, 0))
                                            FROM ReceiptDetails o
                                            WHERE o.FY = @P_FY AND o.Accountcode = d.Accountcode AND o.Billno = d.Billno AND o.Receiptno <> @p_Receiptno), 0) AS PayedAmt,
             ISNULL(d.ReceiptAmt, 0) AS Receiptamt, ISNULL(d.cgstamt, 0) AS cgstamt, ISNULL(d.sgstamt, 0) AS sgstamt,
             ISNULL(d.igstamt, 0) AS IGSTAmt, ISNULL(d.DiscAmt, 0) AS DiscAmt, d.Ordinalno
      FROM ReceiptDetails d
      LEFT JOIN AccountMaster a ON a.AccountCode = d.Accountcode
      LEFT JOIN (SELECT Billno, Accountcode AS AccountCode, Transdate AS TransDate, RndAmt AS BillAmt, 0 AS PrevAmt
                 FROM SalesMaster WHERE FY = @P_FY AND PymtType = 'C'
                 UNION ALL
                 SELECT Billno, AccountCode, TransDate, BillAmt, ISNULL(ReceiptAmt, 0) FROM AccountPendings) b
             ON b.AccountCode = d.Accountcode AND b.Billno = d.Billno
      WHERE d.FY = @P_FY AND d.Receiptno = @p_Receiptno) r
ORDER BY Ordinalno
GO
IF OBJECT_ID('SalesReceipts_PendingBills', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_PendingBills
GO
-- The customer's bills up to the date with something still to receive, less those in @P_Billno
-- (written as a','b).
CREATE PROCEDURE SalesReceipts_PendingBills @P_FY varchar(2), @P_Billno varchar(8000) = NULL, @P_ACCOUNTCODE varchar(10), @P_DT1 datetime
AS
SELECT Billno, TransDate, BillAmt, PayedAmt, BillAmt - PayedAmt AS BalanceAmt
FROM (SELECT b.Billno, b.TransDate, b.BillAmt,
             b.PrevAmt + ISNULL((SELECT SUM(ISNULL(o.ReceiptAmt, 0) + ISNULL(o.DiscAmt, 0) + ISNULL(o.cgstamt, 0) + ISNULL(o.sgstamt, 0) + ISNULL(o.igstamt, 0))
                                 FROM ReceiptDetails o
                                 WHERE o.FY = @P_FY AND o.Accountcode = b.AccountCode AND o.Billno = b.Billno), 0) AS PayedAmt
      FROM (SELECT Billno, Accountcode AS AccountCode, Transdate AS TransDate, RndAmt AS BillAmt, 0 AS PrevAmt
            FROM SalesMaster WHERE FY = @P_FY AND PymtType = 'C'
            UNION ALL
            SELECT Billno, AccountCode, TransDate, BillAmt, ISNULL(ReceiptAmt, 0) FROM AccountPendings) b
      WHERE b.AccountCode = @P_ACCOUNTCODE AND b.TransDate <= @P_DT1
        AND CHARINDEX('''' + b.Billno + '''', '''' + ISNULL(@P_Billno, '') + '''') = 0) p
WHERE BillAmt - PayedAmt > 0
ORDER BY TransDate, Billno
GO
IF OBJECT_ID('SalesReceipts_BillDetails', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_BillDetails
GO
-- One bill up to the date, in the year of the date (the caller sends no year): what other receipts
-- took from it (payedamt) and what this receipt takes (receiptamt, discamt).
CREATE PROCEDURE SalesReceipts_BillDetails @P_Billno varchar(20), @p_Receiptno varchar(10) = NULL, @P_DT1 datetime
AS
DECLARE @v_FY varchar(2)
SELECT @v_FY = FY FROM Setup WHERE @P_DT1 BETWEEN YEARFROM AND YEARTO
SELECT TOP 1 accountcode, accountname, billamt, transdate, payedamt, receiptamt, discamt,
       billamt - payedamt - receiptamt - discamt - taxamt AS balanceamt
FROM (SELECT b.AccountCode AS accountcode, a.AccountName AS accountname, b.BillAmt AS billamt, b.TransDate AS transdate,
             b.PrevAmt + ISNULL((SELECT SUM(ISNULL(o.ReceiptAmt, 0) + ISNULL(o.DiscAmt, 0) + ISNULL(o.cgstamt, 0) + ISNULL(o.sgstamt, 0) + ISNULL(o.igstamt, 0))
                                 FROM ReceiptDetails o
                                 WHERE o.FY = @v_FY AND o.Accountcode = b.AccountCode AND o.Billno = b.Billno AND o.Receiptno <> ISNULL(@p_Receiptno, '')), 0) AS payedamt,
             ISNULL((SELECT SUM(ISNULL(o.ReceiptAmt, 0)) FROM ReceiptDetails o
                     WHERE o.FY = @v_FY AND o.Accountcode = b.AccountCode AND o.Billno = b.Billno AND o.Receiptno = @p_Receiptno), 0) AS receiptamt,
             ISNULL((SELECT SUM(ISNULL(o.DiscAmt, 0)) FROM ReceiptDetails o
                     WHERE o.FY = @v_FY AND o.Accountcode = b.AccountCode AND o.Billno = b.Billno AND o.Receiptno = @p_Receiptno), 0) AS discamt,
             ISNULL((SELECT SUM(ISNULL(o.cgstamt, 0) + ISNULL(o.sgstamt, 0) + ISNULL(o.igstamt, 0)) FROM ReceiptDetails o
                     WHERE o.FY = @v_FY AND o.Accountcode = b.AccountCode AND o.Billno = b.Billno AND o.Receiptno = @p_Receiptno), 0) AS taxamt
      FROM (SELECT Billno, Accountcode AS AccountCode, Transdate AS TransDate, RndAmt AS BillAmt, 0 AS PrevAmt
            FROM SalesMaster WHERE FY = @v_FY AND PymtType = 'C'
            UNION ALL
            SELECT Billno, AccountCode, TransDate, BillAmt, ISNULL(ReceiptAmt, 0) FROM AccountPendings) b
      LEFT JOIN AccountMaster a ON a.AccountCode = b.AccountCode
      WHERE b.Billno = @P_Billno AND b.TransDate <= @P_DT1) d
ORDER BY transdate DESC
GO
IF OBJECT_ID('SalesReceipts_InsertMaster', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_InsertMaster
GO
-- The taxes of a receipt are kept on its rows (ReceiptDetails).
CREATE PROCEDURE SalesReceipts_InsertMaster @P_FY varchar(2), @P_Receiptno varchar(10), @P_Transdate datetime, @P_PymtMode varchar(10),
    @P_MultiBillAmt numeric(9,2), @P_Chequeno varchar(50) = NULL, @P_ChequeRcptDate datetime, @P_ReceiptAmt numeric(9,2),
    @P_cgstAmt numeric(9,2), @P_sgstAmt numeric(9,2), @P_igstAmt numeric(9,2), @P_DiscAmt numeric(9,2), @P_UserID varchar(10)
AS
INSERT INTO ReceiptMaster (FY, Receiptno, Transdate, PymtMode, MultiBillAmt, Chequeno, ChequeRcptDate, ReceiptAmt, DiscAmt, Userid)
VALUES (@P_FY, @P_Receiptno, @P_Transdate, @P_PymtMode, @P_MultiBillAmt, @P_Chequeno, @P_ChequeRcptDate, @P_ReceiptAmt, @P_DiscAmt, @P_UserID)
GO
IF OBJECT_ID('SalesReceipts_UpdateMaster', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_UpdateMaster
GO
-- The old rows go; the screen writes the receipt's rows again (none for a delete, which zeroes the amounts).
CREATE PROCEDURE SalesReceipts_UpdateMaster @P_FY varchar(2), @P_Receiptno varchar(10), @P_Transdate datetime, @P_PymtMode varchar(10),
    @P_MultiBillAmt numeric(9,2), @P_Chequeno varchar(50) = NULL, @P_ChequeRcptDate datetime, @P_ReceiptAmt numeric(9,2),
    @P_cgstAmt numeric(9,2), @P_sgstAmt numeric(9,2), @P_igstAmt numeric(9,2), @P_DiscAmt numeric(9,2), @P_UserID varchar(10)
AS
DELETE FROM ReceiptDetails WHERE FY = @P_FY AND Receiptno = @P_Receiptno
UPDATE ReceiptMaster SET Transdate = @P_Transdate, PymtMode = @P_PymtMode, MultiBillAmt = @P_MultiBillAmt, Chequeno = @P_Chequeno,
    ChequeRcptDate = @P_ChequeRcptDate, ReceiptAmt = @P_ReceiptAmt, DiscAmt = @P_DiscAmt, Userid = @P_UserID
WHERE FY = @P_FY AND Receiptno = @P_Receiptno
GO
IF OBJECT_ID('SalesReceipts_InsertDetails', 'P') IS NOT NULL DROP PROCEDURE SalesReceipts_InsertDetails
GO
CREATE PROCEDURE SalesReceipts_InsertDetails @P_FY varchar(2), @P_Receiptno varchar(10), @P_AccountCode varchar(10), @P_Billno varchar(20),
    @P_ReceiptAmt numeric(9,2), @P_cgstAmt numeric(9,2), @P_sgstAmt numeric(9,2), @P_igstAmt numeric(9,2), @P_DiscAmt numeric(9,2),
    @P_Ordinalno int
AS
INSERT INTO ReceiptDetails (FY, Receiptno, Accountcode, Billno, ReceiptAmt, DiscAmt, cgstamt, sgstamt, igstamt, Ordinalno)
VALUES (@P_FY, @P_Receiptno, @P_AccountCode, @P_Billno, @P_ReceiptAmt, @P_DiscAmt, @P_cgstAmt, @P_sgstAmt, @P_igstAmt, @P_Ordinalno)
GO

-- Purchase returns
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

-- Vouchers: Journal, Payments, Receipts
IF OBJECT_ID('Accounts_VoucherDetails', 'P') IS NOT NULL DROP PROCEDURE Accounts_VoucherDetails
GO
CREATE PROCEDURE Accounts_VoucherDetails @P_FY varchar(2), @P_VOUCHERNO varchar(20), @P_PASSEDFROM varchar(50), @P_TTYPE varchar(1)
AS
-- Payments (TTYPE 'D') and Receipts (TTYPE 'C'): the header from a cash or bank leg, the rows from the
-- legs of the other side, in the order they were posted.
SELECT TOP 1 L.PAccountCode AS PACCOUNTCODE, L.TRANSDATE, L.PostedYN AS Postedyn, L.PostedOn AS POSTEDON
FROM AccountLedger L
WHERE L.FY = @P_FY AND L.VOUCHERNO = @P_VOUCHERNO AND L.PassedFrom = @P_PASSEDFROM AND L.TType <> @P_TTYPE
ORDER BY L.Ordinalno
SELECT L.AccountCode AS ACCOUNTCODE, A.AccountName AS ACCOUNTNAME, L.Amount AS AMOUNT, L.AccountCode2 AS ACCOUNTCODE2,
       A2.AccountName AS ACCOUNTNAME2, L.TransID AS TRANSID, L.Narration AS NARRATION
FROM AccountLedger L
JOIN AccountMaster A ON A.AccountCode = L.AccountCode
LEFT JOIN AccountMaster A2 ON A2.AccountCode = L.AccountCode2
WHERE L.FY = @P_FY AND L.VOUCHERNO = @P_VOUCHERNO AND L.PassedFrom = @P_PASSEDFROM AND L.TType = @P_TTYPE
ORDER BY L.Ordinalno
GO
IF OBJECT_ID('Accounts_PaymentPosting', 'P') IS NOT NULL DROP PROCEDURE Accounts_PaymentPosting
GO
CREATE PROCEDURE Accounts_PaymentPosting @P_FY varchar(2), @P_ACCOUNTCODE varchar(10) = NULL, @P_DT2 datetime
AS
-- PaymentsPosting: the bank legs of the payments up to @P_DT2, of one bank account or of all.
SELECT CAST(0 AS bit) AS tag, CASE WHEN L.PostedYN = 'Y' THEN 'Posted' ELSE 'Pending' END AS PostedYN,
       L.PostedOn AS postedon, L.VOUCHERNO AS Voucherno, L.TRANSDATE AS Transdate,
       L.AccountCode AS Payedfromaccountcode, A.AccountName AS Payedfromaccountname,
       L.AccountCode2 AS Payedtoaccountcode, A2.AccountName AS Payedtoaccountname,
       L.TransID AS transid, L.Amount AS amount, L.Narration AS narration
FROM AccountLedger L
JOIN AccountMaster A ON A.AccountCode = L.AccountCode
LEFT JOIN AccountMaster A2 ON A2.AccountCode = L.AccountCode2
WHERE L.FY = @P_FY AND L.PassedFrom = 'PAYMENTS' AND L.TType = 'C' AND A.ActGroupCode = '100201'
  AND L.TRANSDATE <= @P_DT2 AND (@P_ACCOUNTCODE IS NULL OR L.AccountCode = @P_ACCOUNTCODE)
ORDER BY L.TRANSDATE, L.VOUCHERNO, L.Ordinalno
GO

-- Account Ledger and Trial Balance
IF OBJECT_ID('Report_AccountLedger', 'P') IS NOT NULL DROP PROCEDURE Report_AccountLedger
GO
CREATE PROCEDURE Report_AccountLedger @P_FY varchar(2), @P_AccountCode varchar(10), @P_DT1 datetime, @P_DT2 datetime
AS
-- AccountLedger: the opening balance as at @P_DT1 first (Dr positive), then every posting of the period.
-- BALANCE is text: the screen writes the running balance into it as "500 Dr".
DECLARE @OPBAL numeric(14,2)
SELECT @OPBAL = ISNULL((SELECT SUM(BAL1) FROM AccountBalances WHERE FY = @P_FY AND ACCOUNTCODE = @P_AccountCode), 0)
              + ISNULL((SELECT SUM(CASE WHEN TType = 'D' THEN Amount ELSE -Amount END) FROM AccountLedger
                        WHERE FY = @P_FY AND AccountCode = @P_AccountCode AND TRANSDATE < @P_DT1), 0)
CREATE TABLE #LEDGER (SORTNO int, PASSEDFROM varchar(50), Voucherno varchar(20), TRANSDATE datetime, NARRATION varchar(254),
                      DEBIT numeric(14,2), CREDIT numeric(14,2), ORDINALNO int)
INSERT INTO #LEDGER (SORTNO, PASSEDFROM, Voucherno, TRANSDATE, NARRATION, DEBIT, CREDIT, ORDINALNO)
VALUES (0, NULL, NULL, @P_DT1, 'Opening Balance', CASE WHEN @OPBAL > 0 THEN @OPBAL END, CASE WHEN @OPBAL < 0 THEN -@OPBAL END, 0)
INSERT INTO #LEDGER (SORTNO, PASSEDFROM, Voucherno, TRANSDATE, NARRATION, DEBIT, CREDIT, ORDINALNO)
SELECT 1, PassedFrom, VOUCHERNO, TRANSDATE, Narration, CASE WHEN TType = 'D' THEN Amount END, CASE WHEN TType = 'C' THEN Amount END, Ordinalno
FROM AccountLedger
WHERE FY = @P_FY AND AccountCode = @P_AccountCode AND TRANSDATE >= @P_DT1 AND TRANSDATE < DATEADD(day, 1, @P_DT2)
SELECT PASSEDFROM, Voucherno, TRANSDATE, NARRATION, DEBIT, CREDIT, CAST(NULL AS varchar(30)) AS BALANCE
FROM #LEDGER
ORDER BY SORTNO, TRANSDATE, PASSEDFROM, LEN(Voucherno), Voucherno, ORDINALNO
DROP TABLE #LEDGER
GO
IF OBJECT_ID('Report_AccountGroupBalances', 'P') IS NOT NULL DROP PROCEDURE Report_AccountGroupBalances
GO
CREATE PROCEDURE Report_AccountGroupBalances @P_FY varchar(2), @P_ActGroupCode varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime
AS
-- TrialBalance, one group (or all when @P_ActGroupCode is NULL): each account with a figure, ordered by
-- group code (the screen totals consecutive rows of a group). BalanceAmt is text, "500 Dr".
SELECT G.ACTGROUPCODE AS ActGroupCode, G.ACTGROUPNAME AS ActGroupName, A.AccountCode, A.AccountName,
       B.OpenAmt, B.DebitAmt, B.CreditAmt,
       CAST(ABS(B.OpenAmt + B.DebitAmt - B.CreditAmt) AS varchar(20)) + CASE WHEN B.OpenAmt + B.DebitAmt - B.CreditAmt >= 0 THEN ' Dr' ELSE ' Cr' END AS BalanceAmt
FROM (SELECT A.AccountCode,
             CAST(ISNULL((SELECT SUM(BAL1) FROM AccountBalances AB WHERE AB.FY = @P_FY AND AB.ACCOUNTCODE = A.AccountCode), 0)
                + ISNULL((SELECT SUM(CASE WHEN L.TType = 'D' THEN L.Amount ELSE -L.Amount END) FROM AccountLedger L
                          WHERE L.FY = @P_FY AND L.AccountCode = A.AccountCode AND L.TRANSDATE < @P_DT1), 0) AS numeric(14,2)) AS OpenAmt,
             CAST(ISNULL((SELECT SUM(L.Amount) FROM AccountLedger L WHERE L.FY = @P_FY AND L.AccountCode = A.AccountCode AND L.TType = 'D'
                          AND L.TRANSDATE >= @P_DT1 AND L.TRANSDATE < DATEADD(day, 1, @P_DT2)), 0) AS numeric(14,2)) AS DebitAmt,
             CAST(ISNULL((SELECT SUM(L.Amount) FROM AccountLedger L WHERE L.FY = @P_FY AND L.AccountCode = A.AccountCode AND L.TType = 'C'
                          AND L.TRANSDATE >= @P_DT1 AND L.TRANSDATE < DATEADD(day, 1, @P_DT2)), 0) AS numeric(14,2)) AS CreditAmt
      FROM AccountMaster A
      WHERE @P_ActGroupCode IS NULL OR A.ActGroupCode = @P_ActGroupCode) B
JOIN AccountMaster A ON A.AccountCode = B.AccountCode
JOIN AccountGroups G ON G.ACTGROUPCODE = A.ActGroupCode
WHERE B.OpenAmt <> 0 OR B.DebitAmt <> 0 OR B.CreditAmt <> 0
ORDER BY G.ACTGROUPCODE, A.AccountCode
GO
IF OBJECT_ID('Report_TrialBalanceConsolidated', 'P') IS NOT NULL DROP PROCEDURE Report_TrialBalanceConsolidated
GO
CREATE PROCEDURE Report_TrialBalanceConsolidated @P_FY varchar(2), @P_DT1 datetime, @P_DT2 datetime
AS
-- TrialBalance: the figures of Report_AccountGroupBalances summed per account group. BalanceAmt is text.
CREATE TABLE #ACCOUNTS (ActGroupCode varchar(10), ActGroupName varchar(100), AccountCode varchar(10), AccountName varchar(50),
                        OpenAmt numeric(14,2), DebitAmt numeric(14,2), CreditAmt numeric(14,2), BalanceAmt varchar(30))
INSERT INTO #ACCOUNTS EXEC Report_AccountGroupBalances @P_FY, NULL, @P_DT1, @P_DT2
SELECT ActGroupCode, ActGroupName, SUM(OpenAmt) AS OpenAmt, SUM(DebitAmt) AS DebitAmt, SUM(CreditAmt) AS CreditAmt,
       CAST(ABS(SUM(OpenAmt + DebitAmt - CreditAmt)) AS varchar(20)) + CASE WHEN SUM(OpenAmt + DebitAmt - CreditAmt) >= 0 THEN ' Dr' ELSE ' Cr' END AS BalanceAmt
FROM #ACCOUNTS
GROUP BY ActGroupCode, ActGroupName
ORDER BY ActGroupCode
DROP TABLE #ACCOUNTS
GO
IF OBJECT_ID('REPORT_TRIALBALGROUPSMONTHWISE', 'P') IS NOT NULL DROP PROCEDURE REPORT_TRIALBALGROUPSMONTHWISE
GO
CREATE PROCEDURE REPORT_TRIALBALGROUPSMONTHWISE @P_FY varchar(2), @P_DT2 datetime, @P_ACTGROUPCODE varchar(10) = NULL
AS
-- The debits and credits of a group's accounts (or of all groups) month by month up to @P_DT2.
SELECT A.ActGroupCode, YEAR(L.TRANSDATE) AS YEARNO, MONTH(L.TRANSDATE) AS MONTHNO,
       SUM(CASE WHEN L.TType = 'D' THEN L.Amount ELSE 0 END) AS DebitAmt, SUM(CASE WHEN L.TType = 'C' THEN L.Amount ELSE 0 END) AS CreditAmt
FROM AccountLedger L
JOIN AccountMaster A ON A.AccountCode = L.AccountCode
WHERE L.FY = @P_FY AND L.TRANSDATE < DATEADD(day, 1, @P_DT2) AND (@P_ACTGROUPCODE IS NULL OR A.ActGroupCode = @P_ACTGROUPCODE)
GROUP BY A.ActGroupCode, YEAR(L.TRANSDATE), MONTH(L.TRANSDATE)
ORDER BY A.ActGroupCode, YEAR(L.TRANSDATE), MONTH(L.TRANSDATE)
GO

-- GST reports and the Purchase Register
IF OBJECT_ID('Report_PurchRegister', 'P') IS NOT NULL DROP PROCEDURE Report_PurchRegister
GO
-- The year's purchase bills (SRVs) between the dates, of one supplier or of all when @P_ACCOUNTCODE
-- is NULL; GSTAMT is the bill's CGST, SGST and IGST together.
CREATE PROCEDURE Report_PurchRegister @P_FY varchar(2), @P_ACCOUNTCODE varchar(10) = NULL, @P_DT1 datetime, @P_DT2 datetime
AS
SELECT P.Billno AS billno, P.PostedYN, P.Transdate, P.Accountcode, A.AccountName, A.Address1 AS address1, P.Invoiceno,
       P.Invoicedate AS InvoiceDate, P.Purchamt, P.Discamt AS DiscAmt,
       ISNULL(P.cgstamt, 0) + ISNULL(P.sgstamt, 0) + ISNULL(P.igstamt, 0) AS GSTAMT, P.Othamt AS OthAmt, P.Invamt AS InvAmt, P.ItCount
FROM PurchaseMaster P JOIN AccountMaster A ON A.AccountCode = P.Accountcode
WHERE P.FY = @P_FY AND (@P_ACCOUNTCODE IS NULL OR P.Accountcode = @P_ACCOUNTCODE) AND P.Transdate BETWEEN @P_DT1 AND @P_DT2
ORDER BY P.Transdate, P.Billno
GO

-- GSTR-1 and GSTR-2
IF OBJECT_ID('Efile_GSTR1', 'P') IS NOT NULL DROP PROCEDURE Efile_GSTR1
GO
CREATE PROCEDURE Efile_GSTR1 @P_FY varchar(2), @p_monthno int, @P_Year int, @p_mystatecode varchar(2), @p_maxlimit int
AS
-- The month's sales in the seven tables of GSTR-1. A bill with the customer's GSTIN is B2B; one without is B2CL
-- when its place of supply (the customer's state) is another state and its value is above @p_maxlimit, else it
-- goes into B2CS by place of supply and rate. Taxable values are the lines' amounts less their taxes.
-- B2B: one row per bill and rate.
SELECT S.gstin GSTIN, S.Accountname AccountName, S.Billno billno, S.Transdate transdate, S.BillAmt billamt,
       ST.STATECODE + '-' + ST.STATENAME PlaceOfSupply, 'N' ReverseCharge, CAST(NULL AS decimal(6, 2)) ApplicablePercOfTaxRate,
       'Regular' InvoiceType, CAST(NULL AS varchar(15)) ECommerceGSTIN, H.gst,
       SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) TaxableValue, SUM(ISNULL(H.cessamt, 0)) cessamt
FROM SalesMaster S
JOIN History H ON H.FY = S.FY AND H.Billno = S.Billno AND H.Ttype = 'S'
LEFT JOIN AccountMaster A ON A.AccountCode = S.Accountcode
LEFT JOIN StateMaster ST ON ST.STATECODE = ISNULL(A.StateCode, @p_mystatecode)
WHERE S.FY = @P_FY AND MONTH(S.Transdate) = @p_monthno AND YEAR(S.Transdate) = @P_Year AND ISNULL(S.gstin, '') <> ''
GROUP BY S.gstin, S.Accountname, S.Billno, S.Transdate, S.BillAmt, ST.STATECODE, ST.STATENAME, H.gst
ORDER BY S.Transdate, LEN(S.Billno), S.Billno, H.gst
-- B2CL: one row per bill and rate.
SELECT S.Billno billno, S.Transdate Transdate, S.BillAmt billamt, ST.STATECODE + '-' + ST.STATENAME PlaceOfSupply,
       CAST(NULL AS decimal(6, 2)) ApplicablePercOfTaxRate, H.gst,
       SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) taxablevalue, SUM(ISNULL(H.cessamt, 0)) cessamt,
       CAST(NULL AS varchar(15)) ECommerceGSTIN, 'N' SalefromBondedWH
FROM SalesMaster S
JOIN History H ON H.FY = S.FY AND H.Billno = S.Billno AND H.Ttype = 'S'
LEFT JOIN AccountMaster A ON A.AccountCode = S.Accountcode
LEFT JOIN StateMaster ST ON ST.STATECODE = ISNULL(A.StateCode, @p_mystatecode)
WHERE S.FY = @P_FY AND MONTH(S.Transdate) = @p_monthno AND YEAR(S.Transdate) = @P_Year AND ISNULL(S.gstin, '') = ''
  AND ISNULL(A.StateCode, @p_mystatecode) <> @p_mystatecode AND S.BillAmt > @p_maxlimit
GROUP BY S.Billno, S.Transdate, S.BillAmt, ST.STATECODE, ST.STATENAME, H.gst
ORDER BY S.Transdate, LEN(S.Billno), S.Billno, H.gst
-- B2CS: the other bills without a GSTIN, by place of supply and rate.
SELECT 'OE' InvType, ST.STATECODE + '-' + ST.STATENAME PlaceOfSupply, CAST(NULL AS decimal(6, 2)) ApplicablePercOfTaxRate, H.gst,
       SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) taxablevalue, SUM(ISNULL(H.cessamt, 0)) cessamt,
       CAST(NULL AS varchar(15)) ECommerceGSTIN
FROM SalesMaster S
JOIN History H ON H.FY = S.FY AND H.Billno = S.Billno AND H.Ttype = 'S'
LEFT JOIN AccountMaster A ON A.AccountCode = S.Accountcode
LEFT JOIN StateMaster ST ON ST.STATECODE = ISNULL(A.StateCode, @p_mystatecode)
WHERE S.FY = @P_FY AND MONTH(S.Transdate) = @p_monthno AND YEAR(S.Transdate) = @P_Year AND ISNULL(S.gstin, '') = ''
  AND NOT (ISNULL(A.StateCode, @p_mystatecode) <> @p_mystatecode AND S.BillAmt > @p_maxlimit)
GROUP BY ST.STATECODE, ST.STATENAME, H.gst
ORDER BY ST.STATECODE, H.gst
-- CDNR: the month's sales returns (credit notes) of bills made with a GSTIN, one row per return, bill and rate.
SELECT M.gstin GSTINUINofRecipient, R.Accountname AccountName, H.Billno2 InvoiceAdvanceReceiptNumber, M.Transdate InvoiceAdvanceReceiptdate,
       R.Billno NoteRefundVoucherNumber, R.Transdate NoteRefundVoucherdate, 'C' DocumentType, '01-Sales Return' ReasonForIssuingdocument,
       ST.STATECODE + '-' + ST.STATENAME PlaceOfSupply, R.BillAmt NoteRefundVoucherValue, CAST(NULL AS decimal(6, 2)) ApplicablePercOfTaxRate,
       H.gst, SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) taxablevalue, SUM(ISNULL(H.cessamt, 0)) cessamt,
       'N' pregst
FROM SalesReturn R
JOIN History H ON H.FY = R.FY AND H.Billno = R.Billno AND H.Ttype = 'R'
JOIN SalesMaster M ON M.FY = H.FY AND M.Billno = H.Billno2
LEFT JOIN AccountMaster A ON A.AccountCode = R.Accountcode
LEFT JOIN StateMaster ST ON ST.STATECODE = ISNULL(A.StateCode, @p_mystatecode)
WHERE R.FY = @P_FY AND MONTH(R.Transdate) = @p_monthno AND YEAR(R.Transdate) = @P_Year AND ISNULL(M.gstin, '') <> ''
GROUP BY M.gstin, R.Accountname, H.Billno2, M.Transdate, R.Billno, R.Transdate, ST.STATECODE, ST.STATENAME, R.BillAmt, H.gst
ORDER BY R.Transdate, LEN(R.Billno), R.Billno, H.Billno2, H.gst
-- HSN: the month's sale lines by HSN code and unit.
SELECT I.hsncode, C.hsndesc, I.Uom UQC, SUM(H.Qty) TotalQty, SUM(H.Amount) TotalValue,
       SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) TaxableValue,
       SUM(H.igstamt) igstamt, SUM(H.cgstamt) cgstamt, SUM(H.sgstamt) sgstamt, SUM(ISNULL(H.cessamt, 0)) cessamt
FROM History H
JOIN ItemMaster I ON I.ItemCode = H.ItemCode
LEFT JOIN CommodityMaster C ON C.hsncode = I.hsncode
WHERE H.FY = @P_FY AND H.Ttype = 'S' AND MONTH(H.Transdate) = @p_monthno AND YEAR(H.Transdate) = @P_Year
GROUP BY I.hsncode, C.hsndesc, I.Uom
ORDER BY I.hsncode
-- EXEMP: the month's nil-rated sale lines (rate 0), by registered or not and inter- or intra-state.
SELECT Description, SUM(NilRated) NilRatedSupplies, CAST(0 AS decimal(12, 2)) Exempted, CAST(0 AS decimal(12, 2)) NonGSTsupplies
FROM (SELECT CASE WHEN ISNULL(A.StateCode, @p_mystatecode) <> @p_mystatecode THEN 'Inter-State supplies to ' ELSE 'Intra-State supplies to ' END
             + CASE WHEN ISNULL(S.gstin, '') <> '' THEN 'registered persons' ELSE 'unregistered persons' END Description,
             H.Amount - ISNULL(H.cessamt, 0) NilRated
      FROM SalesMaster S
      JOIN History H ON H.FY = S.FY AND H.Billno = S.Billno AND H.Ttype = 'S'
      LEFT JOIN AccountMaster A ON A.AccountCode = S.Accountcode
      WHERE S.FY = @P_FY AND MONTH(S.Transdate) = @p_monthno AND YEAR(S.Transdate) = @P_Year AND H.gst = 0) T
GROUP BY Description
ORDER BY Description
-- DOCS: the month's range of sale bills and of sales returns; a bill deleted on its screen keeps its number with
-- no amount, and counts as cancelled.
SELECT 'Invoices for outward supply' NatureofDocument, CAST(MIN(CAST(Billno AS int)) AS varchar(20)) SrNoFrom,
       CAST(MAX(CAST(Billno AS int)) AS varchar(20)) SrNoTo, COUNT(*) TotalNumber, SUM(CASE WHEN ISNULL(BillAmt, 0) = 0 THEN 1 ELSE 0 END) Cancelled
FROM SalesMaster
WHERE FY = @P_FY AND MONTH(Transdate) = @p_monthno AND YEAR(Transdate) = @P_Year
HAVING COUNT(*) > 0
UNION ALL
SELECT 'Credit Note', CAST(MIN(CAST(Billno AS int)) AS varchar(20)), CAST(MAX(CAST(Billno AS int)) AS varchar(20)), COUNT(*),
       SUM(CASE WHEN ISNULL(BillAmt, 0) = 0 THEN 1 ELSE 0 END)
FROM SalesReturn
WHERE FY = @P_FY AND MONTH(Transdate) = @p_monthno AND YEAR(Transdate) = @P_Year
HAVING COUNT(*) > 0
GO
IF OBJECT_ID('Efile_GSTR2', 'P') IS NOT NULL DROP PROCEDURE Efile_GSTR2
GO
CREATE PROCEDURE Efile_GSTR2 @P_FY varchar(2), @p_monthno int, @P_Year int
AS
-- The month's purchases: by HSN code and unit, then by bill, HSN code and rate. No table holds a case size or a
-- second cess, so Cases and cessamt2 are 0; a bill's round-off (Othamt) is on its first row as RndDiff, so the
-- totals of totalvalue and RndDiff make up the bills' value.
SELECT I.hsncode, C.hsndesc, I.Uom UQC, SUM(H.Qty) TotalQty, SUM(H.Amount) TotalValue,
       SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) TaxableValue,
       SUM(H.igstamt) igstamt, SUM(H.cgstamt) cgstamt, SUM(H.sgstamt) sgstamt, SUM(ISNULL(H.cessamt, 0)) cessamt
FROM History H
JOIN ItemMaster I ON I.ItemCode = H.ItemCode
LEFT JOIN CommodityMaster C ON C.hsncode = I.hsncode
WHERE H.FY = @P_FY AND H.Ttype = 'P' AND MONTH(H.Transdate) = @p_monthno AND YEAR(H.Transdate) = @P_Year
GROUP BY I.hsncode, C.hsndesc, I.Uom
ORDER BY I.hsncode
SELECT A.AccountName, A.gstin GSTIN, D.Billno billno, P.Transdate transdate, P.Invoiceno, P.Invoicedate InvoiceDate, D.hsncode, D.gst,
       CAST(0 AS decimal(9, 3)) Cases, D.qty, D.TaxableValue, D.discamt, D.cgstamt, D.sgstamt, D.IGSTAMT, D.cessamt,
       CAST(0 AS decimal(9, 2)) cessamt2, D.totalvalue, CASE WHEN D.Rowno = 1 THEN ISNULL(P.Othamt, 0) ELSE 0 END RndDiff
FROM (SELECT H.FY, H.Billno, I.hsncode, H.gst, SUM(H.Qty) qty,
             SUM(H.Amount - H.cgstamt - H.sgstamt - H.igstamt - ISNULL(H.cessamt, 0)) TaxableValue, SUM(ISNULL(H.DiscAmt, 0)) discamt,
             SUM(H.cgstamt) cgstamt, SUM(H.sgstamt) sgstamt, SUM(H.igstamt) IGSTAMT, SUM(ISNULL(H.cessamt, 0)) cessamt, SUM(H.Amount) totalvalue,
             ROW_NUMBER() OVER (PARTITION BY H.Billno ORDER BY I.hsncode, H.gst) Rowno
      FROM History H
      JOIN ItemMaster I ON I.ItemCode = H.ItemCode
      WHERE H.FY = @P_FY AND H.Ttype = 'P' AND MONTH(H.Transdate) = @p_monthno AND YEAR(H.Transdate) = @P_Year
      GROUP BY H.FY, H.Billno, I.hsncode, H.gst) D
JOIN PurchaseMaster P ON P.FY = D.FY AND P.Billno = D.Billno
JOIN AccountMaster A ON A.AccountCode = P.Accountcode
ORDER BY P.Transdate, D.Billno, D.hsncode, D.gst
GO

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
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CESS') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CESS', 'CESS', '09', '500103', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISC') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISC', 'DISCOUNT ALLOWED', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISC2') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISC2', 'SPECIAL DISCOUNT (CD)', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'DISCPERC') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('DISCPERC', 'DISCOUNT ON PURCHASE', '09', '300200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'CRGIN') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('CRGIN', 'FREIGHT CHARGES', '09', '300200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'ROUNDOFF') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, UserID) VALUES ('ROUNDOFF', 'ROUND OFF', '09', '400200', 'ADMIN')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALES') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_SALES', '01-Apr-2020')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALESRTN') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_SALESRTN', '01-Apr-2020')
IF NOT EXISTS (SELECT * FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_PURCHASERTN') INSERT INTO DrarobexConfig (CFGVARNAME, CFGVARVALUE) VALUES ('LTD_PURCHASERTN', '01-Apr-2020')
GO
