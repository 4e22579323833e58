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

-- Item Groups, HSN Master and Item Master (step 8)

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
