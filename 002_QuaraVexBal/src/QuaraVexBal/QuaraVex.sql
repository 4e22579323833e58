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
