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
INSERT INTO AccountMaster (AccountCode, AccountName, Address1, Address2, Address3, StateCode, gstin, ActGroupCode, CD1, MaxCrdAmt, StartDate, UserID)
VALUES (@P_AccountCode, @P_AccountName, @P_Address1, @P_Address2, @P_Address3, @P_StateCode, @P_gstin, @P_ActGroupCode, @P_CD1, @P_MaxCrdAmt, @P_StartDate, @P_UserID)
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
    StateCode = @P_StateCode, gstin = @P_gstin, ActGroupCode = @P_ActGroupCode, CD1 = @P_CD1, MaxCrdAmt = @P_MaxCrdAmt,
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

-- Items, HSN codes, groups and bill lookups (step 5)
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

-- Reports through the report viewer (steps 6 and 16)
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
-- Sales by transaction type (the payment type: P cash, C credit, S card).
SELECT CASE PymtType WHEN 'P' THEN 'Cash' WHEN 'C' THEN 'Credit' ELSE 'Card' END transtype,
       SUM(ISNULL(SaleAmt, 0)) saleamt, SUM(ISNULL(cgstamt, 0)) cGSTAMT, SUM(ISNULL(sgstamt, 0)) sGSTAMT, SUM(ISNULL(igstamt, 0)) iGSTAMT,
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0) - ISNULL(BillAmt, 0)) roundoff, SUM(ISNULL(RndAmt, 0)) rndamt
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
       SUM(ISNULL(BillAmt, 0)) billamt, SUM(ISNULL(RndAmt, 0) - ISNULL(BillAmt, 0)) roundoff, SUM(ISNULL(RndAmt, 0)) rndamt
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
-- Day by day, the purchase value of the goods sold, their sale value before tax (less discount), the
-- profit and the profit as a percentage of the purchase value. No table holds a shop, so the shop
-- (sent by the report screens, not by the daily mail) narrows nothing.
SELECT transdate, purchamt, SaleAmt, SaleAmt - purchamt ProfitAmt,
       CASE WHEN purchamt = 0 THEN 0 ELSE CAST((SaleAmt - purchamt) * 100 / purchamt AS decimal(9, 2)) END Profitperc
FROM (
    SELECT Transdate transdate, CAST(SUM(PurchRate * Qty) AS decimal(12, 2)) purchamt, CAST(SUM(BasicRate * Qty - ISNULL(DiscAmt, 0)) AS decimal(12, 2)) SaleAmt
    FROM History
    WHERE FY = @P_FY AND Ttype = 'S' AND Transdate BETWEEN @P_DT1 AND @P_DT2
    GROUP BY Transdate
) T
ORDER BY transdate
GO

-- Purchase, Contra and the ledger postings (step 7)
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

-- Item Groups, HSN Master and Item Master (step 8)

-- Sales (step 9)

-- Sales returns (step 10)

-- Sales receipts (step 11)

-- Purchase returns (step 12)

-- Vouchers: Journal, Payments, Receipts (step 13)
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

-- Account Ledger and Trial Balance (step 14)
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
