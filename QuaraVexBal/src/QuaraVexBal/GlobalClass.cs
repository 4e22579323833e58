/*
 * Keeps shared application state in public static fields of one class, and holds three fixed data
 * sets. The first is a rectangular table of table and column definitions, each with type, size,
 * nullability and two flag columns. The second is an ordered list of SQL statements. It disables a
 * foreign key, rebuilds MenuMaster's rows, re-enables the key and then adds primary and foreign
 * keys. The third is a single batch that turns on xp_cmdshell through sp_configure. There are no
 * methods, so all values come from static initializers that run the first time any member of the
 * class is touched. That includes the connection string read from appSettings, so a bad
 * configuration fails every field at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using QuaraVexPal;
using XL =  Microsoft.Office.Interop.Excel ;




namespace QuaraVexBal
{
    /// <summary>
    /// Holds process-wide state as public static fields that any form or layer can read and
    /// overwrite. Nothing here synchronizes access, so values set by one screen stay visible to
    /// every other screen until reassigned.
    /// </summary>
    public class GlobalClass
    {
        /// <summary>
        /// Empty until a login sets it; compare against g_DefaultUserType instead of assuming it
        /// has a value.
        /// </summary>
        public static string g_UserType=string.Empty;
        /// <summary>
        /// One-character default that g_UserType is meant to be compared with. It is a plain static
        /// rather than a const or readonly field, so any code that assigns it changes the value
        /// every later comparison uses, for every screen in the process.
        /// </summary>
        public static string g_DefaultUserType="D";
        /// <summary>
        /// Four-character string with no readonly guard. Code that indexes into it must stay within
        /// positions 0 to 3, or it gets an IndexOutOfRangeException. Any reassignment with a
        /// shorter value shrinks that range for every caller.
        /// </summary>
        public static string g_ExtraChar = "WXYZ";
        /// <summary>
        /// Both start at 1; g_NumberOfDays below starts at 0 because it has no initializer.
        /// </summary>
        public static int g_IsUpdate=1,g_DefaultDays=1;
        /// <summary>
        /// Because the default is 0, code reading this field cannot tell "never set" from "set to
        /// zero". A caller that needs that difference has to track it separately.
        /// </summary>
        public static int g_NumberOfDays;
        /// <summary>
        /// Starts as an empty string rather than null, so calls such as Length or Trim on it work
        /// before anything assigns it. A comparison with string.Empty is true until some code sets
        /// it.
        /// </summary>
        public static string g_Flag=string.Empty;
        /// <summary>
        /// Default database name, kept separate from the name inside g_ConnectionString.
        /// </summary>
        public static string g_DataBaseName="LORBEVIK2";
        /// <summary>
        /// No initializer, so it is null until assigned, unlike g_Flag and g_UserType. Calling an
        /// instance method on it before then throws NullReferenceException. String concatenation
        /// with + treats the null as an empty string, so a label built that way shows nothing
        /// instead of failing.
        /// </summary>
        public static string g_FirmName;
        /// <summary>
        /// Both flags start false. Since neither is readonly, one screen setting g_Update to true
        /// leaves it true for every other reader until some code sets it back.
        /// </summary>
        public static Boolean g_Update = false, g_IsSystemUpdated = false;
        /// <summary>
        /// Both stay null until assigned, so comparing them before that throws or gives a null
        /// result.
        /// </summary>
        public static Version g_OldVersion, g_CurrentVersion;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue until set, not to null.
        /// </summary>
        public static DateTime g_VersionDate, g_LastTransationDate, g_InstallationDate;
        /// <summary>
        /// Null until assigned. Comparing it with == against another string is safe, but calling
        /// Equals, Length or Trim on it before assignment throws NullReferenceException.
        /// </summary>
        public static string g_InstKey;
        /// <summary>
        /// Until assigned this holds DateTime.MinValue. Any real date compared against it is later,
        /// so a check of the form "date greater than g_ExpiryDate" is true before the field is set.
        /// </summary>
        public static DateTime g_ExpiryDate;
        /// <summary>
        /// Null until assigned, like g_InstKey. Code comparing the two must handle either one still
        /// being null.
        /// </summary>
        public static string g_ExpiryKey;
        /// <summary>
        /// g_ExpiryMsgDisply starts at 7; g_UpdateCount starts at 0 and is only changed by outside
        /// code.
        /// </summary>
        public static int g_ExpiryMsgDisply=7, g_UpdateCount=0;
        /// <summary>
        /// No initializer, so null until set. Concatenating it into text yields nothing for it,
        /// while calling a string method on it throws.
        /// </summary>
        public static string g_FLCharName;
        /// <summary>
        /// Starts as a fixed three-character value, so code reading it before assignment gets that
        /// text rather than null or empty. It is separate from the server named inside
        /// g_ConnectionString, and changing one does not change the other.
        /// </summary>
        public static string g_XServerName="XXX";
        /// <summary>
        /// Read once, when the type is first touched. If the "ConnectionString" key is missing from
        /// appSettings, ToString() on null throws inside the static initializer. That surfaces as a
        /// TypeInitializationException, and every later use of GlobalClass in the process then
        /// fails, not just the connection. Trim drops leading and trailing spaces from the
        /// configured value.
        /// </summary>
        public static string g_ConnectionString=ConfigurationManager.AppSettings["ConnectionString"].ToString().Trim();
        /// <summary>
        /// Seven strings per row: table name, column name, SQL type, size, nullability, then two
        /// flag columns. The size is empty for int and datetime. For numeric it is
        /// "precision,scale", so "13,2" allows 11 digits before the point and 2 after (for example
        /// 99999999999.99). The array is rectangular, so every row must keep exactly seven entries
        /// or the initializer will not compile. Rows of one table sit together, and column order
        /// within a table follows row order. Of all rows, only CashBookPrinting.Ordinalno has "1"
        /// in the sixth entry. Table names are compared as written, so any code that matches on
        /// them sees "StockMaster" and "Stockmaster" as different strings unless it ignores case.
        /// </summary>
        public static string[,] g_ArrayTableList = { 
     
        { "AccountBalances","FY","varchar","2","not null","0","0"},
                { "AccountBalances","ACCOUNTCODE","varchar","10","not null","0","0"},
                { "AccountBalances","BAL1","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL2","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL3","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL4","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL5","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL6","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL7","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL8","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL9","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL10","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL11","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL12","numeric","13,2","null","0","0"},
                { "AccountBalances","BAL13","numeric","13,2","null","0","0"},
               
             
                { "AccountDetails","ACCOUNTCODE","varchar","10","not null","0","0"},
                { "AccountDetails","mobileno2","varchar","20","null","0","0"},
                { "AccountDetails","MOBILENO","varchar","20","null","0","0"},
                { "AccountDetails","EMAILID","varchar","100","null","0","0"},
               
                { "AccountGroups","ACTGROUPCODE","varchar","10","not null","0","0"},
                { "AccountGroups","ACTGROUPNAME","varchar","100","not null","0","0"},
                { "AccountGroups","ACTMOVEMENTCODE","varchar","1","null","0","0"},
                { "AccountGroups","CtrlActGroupCode","varchar","10","null","0","0"},
                { "AccountGroups","ActGroupTypeCode","varchar","10","null","0","0"},
                { "AccountGroups","ActGroupEdityn","varchar","10","null","0","0"},
                { "AccountGroups","PrimaryGroupYN","varchar","10","null","0","0"},
                { "AccountGroups","OrdinalnoPL","int","","null","0","0"},
               
                { "AccountLedger","FY","varchar","2","not null","0","0"},
                { "AccountLedger","TRANSDATE","datetime","","not null","0","0"},
                { "AccountLedger","VOUCHERNO","varchar","20","null","0","0"},
                { "AccountLedger","PAccountCode","varchar","10","null","0","0"},
                { "AccountLedger","AccountCode","varchar","10","null","0","0"},
                { "AccountLedger","TType","varchar","1","null","0","0"},
                { "AccountLedger","Amount","numeric","14,2","null","0","0"},
                { "AccountLedger","Narration","varchar","254","null","0","0"},
                { "AccountLedger","PassedFrom","varchar","50","null","0","0"},
                { "AccountLedger","TransID","varchar","10","null","0","0"},
                { "AccountLedger","AccountCode2","varchar","10","null","0","0"},
                { "AccountLedger","PostedYN","varchar","1","null","0","0"},
                { "AccountLedger","PostedOn","datetime","","null","0","0"},
                { "AccountLedger","Ordinalno","int","","null","0","0"},
                { "AccountLedger","UserID","varchar","10","null","0","0"},
                             
                { "AccountMaster","AccountCode","varchar","10","not null","0","0"},
                { "AccountMaster","AccountName","varchar","50","not null","0","0"},
                { "AccountMaster","Address1","varchar","50","null","0","0"},
                { "AccountMaster","Address2","varchar","50","null","0","0"},
                { "AccountMaster","Address3","varchar","50","null","0","0"},
                { "AccountMaster","StateCode","varchar","2","null","0","0"},
                { "AccountMaster","gstin","varchar","50","null","0","0"},
                { "AccountMaster","gsttype","int","","null","0","0"},
                { "AccountMaster","ActGroupCode","varchar","10","not null","0","0"},
                { "AccountMaster","AccountStatus","varchar","50","null","0","0"},
                { "AccountMaster","CD1","numeric","6,2","null","0","0"},
                { "AccountMaster","MaxCrdAmt","numeric","12,2","null","0","0"},
                { "AccountMaster","StartDate","datetime","","null","0","0"},
                { "AccountMaster","UserID","varchar","10","null","0","0"},
                
                { "AccountPendings","FY","varchar","2","not null","0","0"},
                { "AccountPendings","AccountCode","varchar","50","not null","0","0"},
                { "AccountPendings","Billno","varchar","20","not null","0","0"},
                { "AccountPendings","Invoiceno","varchar","20","null","0","0"},
                { "AccountPendings","InvoiceDate","datetime","","null","0","0"},
                { "AccountPendings","TransDate","datetime","","not null","0","0"},
                { "AccountPendings","BillAmt","numeric","10,2","null","0","0"},
                { "AccountPendings","ReceiptAmt","numeric","10,2","null","0","0"},
                { "AccountPendings","UserID","varchar","10","not null","0","0"},
                      
                { "DrarobexConfig","CFGVARNAME","varchar","255","not null","0","0"},
                { "DrarobexConfig","CFGVARVALUE","varchar","255","not null","0","0"},
                    
                { "CashBookPrinting","rcptTransdate","datetime","","null","0","0"},
                { "CashBookPrinting","rcptNarration","varchar","7000","null","0","0"},
                { "CashBookPrinting","rcptAmount","varchar","254","null","0","0"},
                { "CashBookPrinting","rcptAmount2","varchar","254","null","0","0"},
                { "CashBookPrinting","pymtNarration","varchar","7000","null","0","0"},
                { "CashBookPrinting","pymtAmount","varchar","254","null","0","0"},
                { "CashBookPrinting","pymtAmount2","varchar","254","null","0","0"},
                { "CashBookPrinting","Ordinalno","int","","not null","1","0"},
                     
                { "CommodityMaster","hsncode","varchar","8","not null","0","0"},
                { "CommodityMaster","hsndesc","varchar","50","not null","0","0"},
               
                { "DmgMaster","FY","varchar","2","not null","0","0"},
                { "DmgMaster","Billno","varchar","20","not null","0","0"},
                { "DmgMaster","Transdate","datetime","","not null","0","0"},
                { "DmgMaster","SaleAmt","numeric","12,2","null","0","0"},
                { "DmgMaster","cgstamt","numeric","10,2","null","0","0"},
                { "DmgMaster","sgstamt","numeric","10,2","null","0","0"},
                { "DmgMaster","igstamt","numeric","10,2","null","0","0"},
                { "DmgMaster","cessamt","numeric","12,2","null","0","0"},
                { "DmgMaster","ExcAmt","numeric","12,2","null","0","0"},
                { "DmgMaster","ShtAmt","numeric","12,2","null","0","0"},
                { "DmgMaster","DmgAmt","numeric","12,2","null","0","0"},
                { "DmgMaster","BillAmt","numeric","12,2","null","0","0"},
                { "DmgMaster","Itcount","numeric","3,0","null","0","0"},
                { "DmgMaster","Userid","varchar","10","null","0","0"},
                  
                { "History","FY","varchar","2","not null","0","0"},
                { "History","Billno","varchar","20","not null","0","0"},
                { "History","Billno2","varchar","20","null","0","0"},
                { "History","Transdate","datetime","","not null","0","0"},
                { "History","Ttype","varchar","1","not null","0","0"},
                { "History","AccountCode","varchar","10","not null","0","0"},
                { "History","ItemCode","varchar","20","not null","0","0"},
                { "History","Mrp","numeric","9,2","null","0","0"},
                { "History","PurchRate","numeric","12,3","not null","0","0"},
                { "History","SaleRate","numeric","9,2","not null","0","0"},
                { "History","BasicRate","numeric","12,4","not null","0","0"},
                { "History","mrg","numeric","6,2","null","0","0"},
                { "History","Qty","numeric","9,3","not null","0","0"},
                { "History","DiscPerc","numeric","7,2","null","0","0"},
                { "History","DiscAmt","numeric","9,2","null","0","0"},
                { "History","CD1","numeric","6,2","null","0","0"},
                { "History","CD1Amt","numeric","9,2","null","0","0"},
                { "History","gst","numeric","6,2","not null","0","0"},
                { "History","cgst","numeric","6,2","not null","0","0"},
                { "History","cgstamt","numeric","9,2","not null","0","0"},
                { "History","sgst","numeric","6,2","not null","0","0"},
                { "History","sgstamt","numeric","9,2","not null","0","0"},
                { "History","igst","numeric","6,2","not null","0","0"},
                { "History","igstamt","numeric","9,2","not null","0","0"},
                { "History","cess","numeric","7,2","null","0","0"},
                { "History","cessamt","numeric","9,2","null","0","0"},
                { "History","Amount","numeric","12,2","not null","0","0"},
                { "History","PostedYN","varchar","1","null","0","0"},
                { "History","Ordinalno","int","","not null","0","0"},
                { "History","UserID","varchar","10","not null","0","0"},
                       
                { "ItemGroups","ItemGroup","varchar","20","not null","0","0"},
                { "ItemGroups","ItemGroupName","varchar","50","not null","0","0"},
                      
                  
                { "ItemMaster","ItemCode","varchar","20","not null","0","0"},
                { "ItemMaster","ItemName","varchar","100","not null","0","0"},
                { "ItemMaster","ItemGroup","varchar","20","not null","0","0"},
                { "ItemMaster","hsncode","varchar","8","null","0","0"},
                { "ItemMaster","Uom","varchar","10","null","0","0"},
                { "ItemMaster","gst","numeric","7,2","null","0","0"},
                { "ItemMaster","cess","numeric","7,2","null","0","0"},
                { "ItemMaster","mrg","numeric","7,2","null","0","0"},
                { "ItemMaster","MinQty","numeric","12,3","null","0","0"},
                { "ItemMaster","SR","int","","null","0","0"},
                { "ItemMaster","IsActive","int","","null","0","0"},
                { "ItemMaster","UserId","varchar","10","null","0","0"},
                { "ItemMaster","Lupdate","datetime","","null","0","0"},

                { "Images","ItemCode","varchar","20","not null","0","0"},
                { "Images","ImageFileName","varchar","200","null","0","0"},
                { "Images","ImageData","image","","null","0","0"},
                 
                
                { "MenuMaster","MenuId","int","","not null","0","0"},
                { "MenuMaster","MainMenuId","int","","null","0","0"},
                { "MenuMaster","MenuOrder","int","","null","0","0"},
                { "MenuMaster","MenuText","varchar","100","null","0","0"},
                { "MenuMaster","FormName","varchar","200","null","0","0"},
                { "MenuMaster","IsActive","varchar","1","null","0","0"},
               
              
                { "MonthTable","MonthNo","numeric","2,0","not null","0","0"},
                { "MonthTable","MonthValue","numeric","2,0","not null","0","0"},
                { "MonthTable","MonthName","varchar","9","not null","0","0"},
                  
                { "OrderDetails","FY","varchar","2","not null","0","0"},
                { "OrderDetails","Orderno","varchar","20","not null","0","0"},
                { "OrderDetails","Itemcode","varchar","20","not null","0","0"},
                { "OrderDetails","LastPurchno","varchar","10","null","0","0"},
                { "OrderDetails","LastPurchdate","datetime","","null","0","0"},
                { "OrderDetails","LastPurchQty","numeric","12,3","null","0","0"},
                { "OrderDetails","SaleQty","numeric","12,3","null","0","0"},
                { "OrderDetails","MinQty","numeric","12,3","null","0","0"},
                { "OrderDetails","BalQty","numeric","12,3","null","0","0"},
                { "OrderDetails","OrderQty","numeric","12,3","not null","0","0"},
                { "OrderDetails","Mrp","numeric","12,2","null","0","0"},
                { "OrderDetails","PurchRate","numeric","12,4","null","0","0"},
                { "OrderDetails","Amount","numeric","12,2","null","0","0"},
                { "OrderDetails","Ordinalno","int","","not null","0","0"},
                { "OrderDetails","Userid","varchar","10","not null","0","0"},
                   
                { "OrderMaster","Fy","varchar","2","not null","0","0"},
                { "OrderMaster","Orderno","varchar","20","not null","0","0"},
                { "OrderMaster","Transdate","datetime","","not null","0","0"},
                { "OrderMaster","Accountcode","varchar","10","not null","0","0"},
                { "OrderMaster","AvgSaledays","int","","null","0","0"},
                { "OrderMaster","Orderamt","numeric","12,2","null","0","0"},
                { "OrderMaster","Deletedyn","int","","null","0","0"},
                { "OrderMaster","MailSentyn","int","","null","0","0"},
                { "OrderMaster","SmsSentyn","int","","null","0","0"},
                { "OrderMaster","Userid","varchar","10","not null","0","0"},
                  
                { "PurchaseMaster","BT","varchar","1","null","0","0"},
                { "PurchaseMaster","FY","varchar","2","not null","0","0"},
                { "PurchaseMaster","Billno","varchar","20","not null","0","0"},
                { "PurchaseMaster","Transdate","datetime","","null","0","0"},
                { "PurchaseMaster","Accountcode","varchar","10","not null","0","0"},
                { "PurchaseMaster","gstin","varchar","15","null","0","0"},
                { "PurchaseMaster","Invoiceno","varchar","15","null","0","0"},
                { "PurchaseMaster","Invoicedate","datetime","","null","0","0"},
                { "PurchaseMaster","Purchamt","numeric","12,2","null","0","0"},
                { "PurchaseMaster","Discamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","cgstamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","sgstamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","igstamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","cessamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","Frtamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","Othamt","numeric","9,2","null","0","0"},
                { "PurchaseMaster","Invamt","numeric","12,2","null","0","0"},
                { "PurchaseMaster","ItCount","int","","null","0","0"},
                { "PurchaseMaster","Userid","varchar","10","null","0","0"},
                { "PurchaseMaster","PostedYN","varchar","1","null","0","0"},
                  
                { "PurchaseReturn","FY","varchar","2","not null","0","0"},
                { "PurchaseReturn","Billno","varchar","20","not null","0","0"},
                { "PurchaseReturn","Transdate","datetime","","null","0","0"},
                { "PurchaseReturn","Accountcode","varchar","10","not null","0","0"},
                { "PurchaseReturn","gstin","varchar","15","null","0","0"},
                { "PurchaseReturn","Purchamt","numeric","12,2","null","0","0"},
                { "PurchaseReturn","Discamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","cgstamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","sgstamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","igstamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","cessamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","Frtamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","Othamt","numeric","9,2","null","0","0"},
                { "PurchaseReturn","Invamt","numeric","12,2","null","0","0"},
                { "PurchaseReturn","ItCount","int","","null","0","0"},
                { "PurchaseReturn","Userid","varchar","10","null","0","0"},
                
                { "ReceiptDetails","FY","varchar","2","not null","0","0"},
                { "ReceiptDetails","Receiptno","varchar","10","not null","0","0"},
                { "ReceiptDetails","Accountcode","varchar","10","not null","0","0"},
                { "ReceiptDetails","Billno","varchar","20","not null","0","0"},
                { "ReceiptDetails","ReceiptAmt","numeric","9,2","null","0","0"},
                { "ReceiptDetails","DiscAmt","numeric","9,2","null","0","0"},
                { "ReceiptDetails","cgstamt","numeric","9,2","null","0","0"},
                { "ReceiptDetails","sgstamt","numeric","9,2","null","0","0"},
                { "ReceiptDetails","igstamt","numeric","9,2","null","0","0"},
                { "ReceiptDetails","Ordinalno","int","","null","0","0"},
                   
                { "ReceiptMaster","FY","varchar","2","not null","0","0"},
                { "ReceiptMaster","Receiptno","varchar","10","not null","0","0"},
                { "ReceiptMaster","Transdate","datetime","","not null","0","0"},
                { "ReceiptMaster","PymtMode","varchar","10","not null","0","0"},
                { "ReceiptMaster","MultiBillAmt","numeric","9,2","null","0","0"},
                { "ReceiptMaster","Chequeno","varchar","50","null","0","0"},
                { "ReceiptMaster","ChequeRcptDate","datetime","","null","0","0"},
                { "ReceiptMaster","ReceiptAmt","numeric","9,2","null","0","0"},
                { "ReceiptMaster","DiscAmt","numeric","9,2","null","0","0"},
                { "ReceiptMaster","Userid","varchar","10","null","0","0"},
                    
                { "SalesMaster","FY","varchar","2","not null","0","0"},
                { "SalesMaster","Billno","varchar","20","not null","0","0"},
                { "SalesMaster","PosBillno","varchar","20","null","0","0"},
                { "SalesMaster","Transdate","datetime","","not null","0","0"},
                { "SalesMaster","PymtType","varchar","1","not null","0","0"},
                { "SalesMaster","Accountcode","varchar","10","not null","0","0"},
                { "SalesMaster","Accountname","varchar","100","not null","0","0"},
                { "SalesMaster","gstin","varchar","15","null","0","0"},
                { "SalesMaster","SaleAmt","numeric","12,2","null","0","0"},
                { "SalesMaster","DiscAmt","numeric","9,2","null","0","0"},
                { "SalesMaster","cgstamt","numeric","9,2","null","0","0"},
                { "SalesMaster","sgstamt","numeric","9,2","null","0","0"},
                { "SalesMaster","igstamt","numeric","9,2","null","0","0"},
                { "SalesMaster","cessamt","numeric","9,2","null","0","0"},
                { "SalesMaster","cd1","numeric","6,2","null","0","0"},
                { "SalesMaster","cd1amt","numeric","9,2","null","0","0"},
                { "SalesMaster","cd2","numeric","6,2","null","0","0"},
                { "SalesMaster","cd2amt","numeric","9,2","null","0","0"},
                { "SalesMaster","FrtAmt","numeric","9,2","null","0","0"},
                { "SalesMaster","BillAmt","numeric","12,2","null","0","0"},
                { "SalesMaster","RndAmt","numeric","12,0","null","0","0"},
                { "SalesMaster","Itcount","numeric","3,0","null","0","0"},
                { "SalesMaster","Userid","varchar","10","null","0","0"},
                { "SalesMaster","Lupdate","datetime","","null","0","0"},
                   
                { "SalesRemarks","Billno","varchar","20","not null","0","0"},
                { "SalesRemarks","Mobileno","varchar","10","null","0","0"},
                { "SalesRemarks","Remarks","varchar","254","null","0","0"},
                { "SalesRemarks","Address1","varchar","50","null","0","0"},
                { "SalesRemarks","Address2","varchar","50","null","0","0"},
                { "SalesRemarks","Address3","varchar","50","null","0","0"},
                
                { "SalesReturn","FY","varchar","2","not null","0","0"},
                { "SalesReturn","Billno","varchar","20","not null","0","0"},
                { "SalesReturn","Transdate","datetime","","not null","0","0"},
                { "SalesReturn","PymtType","varchar","1","not null","0","0"},
                { "SalesReturn","Accountcode","varchar","10","not null","0","0"},
                { "SalesReturn","Accountname","varchar","100","not null","0","0"},
                { "SalesReturn","gstin","varchar","15","null","0","0"},
                { "SalesReturn","SaleAmt","numeric","12,2","null","0","0"},
                { "SalesReturn","DiscAmt","numeric","9,2","null","0","0"},
                { "SalesReturn","cgstamt","numeric","9,2","null","0","0"},
                { "SalesReturn","sgstamt","numeric","9,2","null","0","0"},
                { "SalesReturn","igstamt","numeric","9,2","null","0","0"},
                { "SalesReturn","cessamt","numeric","9,2","null","0","0"},
                { "SalesReturn","BillAmt","numeric","12,2","null","0","0"},
                { "SalesReturn","RndAmt","numeric","12,0","null","0","0"},
                { "SalesReturn","Itcount","int","","null","0","0"},
                { "SalesReturn","Userid","varchar","10","null","0","0"},
                 
                { "Setup","FY","varchar","2","not null","0","0"},
                { "Setup","FIRMNAME","varchar","100","null","0","0"},
                { "Setup","ADDRESS1","varchar","100","null","0","0"},
                { "Setup","ADDRESS2","varchar","100","null","0","0"},
                { "Setup","ADDRESS3","varchar","100","null","0","0"},
                { "Setup","STATECODE","varchar","2","null","0","0"},
                { "Setup","Phoneno","varchar","50","null","0","0"},
                { "Setup","YEARFROM","datetime","","null","0","0"},
                { "Setup","YEARTO","datetime","","null","0","0"},
                { "Setup","GSTIN","varchar","15","null","0","0"},
                { "Setup","GSTDATE","datetime","","null","0","0"},
                { "Setup","FL1","varchar","100","null","0","0"},
                { "Setup","DL2","varchar","100","null","0","0"},
                { "Setup","DL1","varchar","100","null","0","0"},
                 
                { "StateMaster","STATECODE","varchar","2","not null","0","0"},
                { "StateMaster","STATENAME","varchar","50","not null","0","0"},
               
                { "Stockmaster","fy","varchar","2","not null","0","0"},
                { "Stockmaster","Itemcode","varchar","20","not null","0","0"},
                { "Stockmaster","Mrp","numeric","9,2","not null","0","0"},
                { "Stockmaster","PurchRate","numeric","12,3","not null","0","0"},
                { "Stockmaster","mrg","numeric","7,2","null","0","0"},
                { "Stockmaster","gst","numeric","6,2","null","0","0"},
                { "Stockmaster","cess","numeric","6,2","null","0","0"},
                { "Stockmaster","AM","varchar","1","null","0","0"},
                { "Stockmaster","Salerate","numeric","9,2","null","0","0"},
                { "Stockmaster","Basicrate","numeric","12,4","null","0","0"},
                { "Stockmaster","BQty","numeric","12,3","null","0","0"},
                { "Stockmaster","OQty","numeric","12,3","null","0","0"},
                { "Stockmaster","PQty","numeric","12,3","null","0","0"},
                { "Stockmaster","PRQty","numeric","12,3","null","0","0"},
                { "Stockmaster","SQty","numeric","12,3","null","0","0"},
                { "Stockmaster","SRQty","numeric","12,3","null","0","0"},
                { "Stockmaster","HQty","numeric","12,3","null","0","0"},
                { "Stockmaster","DQty","numeric","12,3","null","0","0"},
                { "Stockmaster","EQty","numeric","12,3","null","0","0"},
                { "Stockmaster","EffDate","datetime","","null","0","0"},
                { "Stockmaster","IsActive","int","","null","0","0"},
                { "StockMaster","Lupdate","datetime","","null","0","0"},
                { "Stockmaster","Userid","varchar","10","null","0","0"},
                 
                { "Temp_AccountOutStanding","FY","varchar","2","null","0","0"},
                { "Temp_AccountOutStanding","AccountCode","varchar","10","null","0","0"},
                { "Temp_AccountOutStanding","AccountName","varchar","100","null","0","0"},
                { "Temp_AccountOutStanding","Address1","varchar","50","null","0","0"},
                { "Temp_AccountOutStanding","Billno","varchar","20","null","0","0"},
                { "Temp_AccountOutStanding","TransDate","varchar","20","null","0","0"},
                { "Temp_AccountOutStanding","BillAmt","numeric","12,2","null","0","0"},
                { "Temp_AccountOutStanding","Receiptamt","numeric","10,2","null","0","0"},
                { "Temp_AccountOutStanding","BalanceAmt","numeric","10,2","null","0","0"},
                { "Temp_AccountOutStanding","ELD","numeric","10,2","null","0","0"},
                { "Temp_AccountOutStanding","Remarks","varchar","254","null","0","0"},
                 
                { "TempBillno","Billno","varchar","20","not null","0","0"},
                { "TempBillno","USERID","varchar","50","null","0","0"},
                    
                { "UnitOfMeasure","UOM","varchar","10","not null","0","0"},
                { "UnitOfMeasure","UOMDESC","varchar","30","not null","0","0"},
                 
                { "UserMaster","UserID","varchar","10","not null","0","0"},
                { "UserMaster","UserName","varchar","50","null","0","0"},
                { "UserMaster","Password","varchar","50","null","0","0"},
                { "UserMaster","startdate","datetime","","null","0","0"},
                { "UserMaster","adminyn","varchar","1","null","0","0"},
                { "UserMaster","PosMID","varchar","50","null","0","0"},
                { "UserMaster","ActiveYN","varchar","1","null","0","0"},
                  
                { "UserRights","FY","varchar","2","null","0","0"},
                { "UserRights","USERID","varchar","10","not null","0","0"},
                { "UserRights","MENUID","int","","not null","0","0"},
                { "UserRights","AADD","varchar","1","null","0","0"},
                { "UserRights","EEDIT","varchar","1","null","0","0"},
                { "UserRights","DDELETE","varchar","1","null","0","0"},
                { "UserRights","VVIEW","varchar","1","null","0","0"},
                { "UserRights","NOOFDAYS","varchar","3","null","0","0"},
                { "UserRights","EditedYN","varchar","1","null","0","0"},
                   
                
                { "Versions","Version","varchar","50","null","0","0"},
                { "Versions","InstDate","datetime","","null","0","0"},
            };  
 
       /// <summary>
       /// One SQL statement per row, run in array order, so the order here matters. The Delete has
       /// to come before the Inserts so they do not collide on MenuId. Top-level menus (MainMenuId
       /// 0) are inserted before the items that point at them through MainMenuId. Every primary key
       /// is added before any foreign key that references its table. Those foreign keys name only
       /// the table ("references usermaster"), so SQL Server binds them to that table's primary
       /// key, which must already exist. For example, stockmaster_pk on (FY, Itemcode, mrp,
       /// purchrate) must exist before history_itemcode_purchrate_fk uses the same four columns. On
       /// a database that already has these constraints, each ALTER fails with a duplicate-name
       /// error. A caller that runs the list more than once has to tolerate that per statement.
       /// Once userrights_menuid_fk exists, it is disabled around the Delete and Inserts so that
       /// UserRights rows referring to a MenuId do not block them, then enabled again.
       /// </summary>
       public static string[,] G_InsertUpdateMasterTable = { 
     
            { "alter table userrights nocheck constraint userrights_menuid_fk"},
            { "Delete from MenuMaster"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('1','0','0','&Master','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('2','0','0','&Transactions','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('3','0','0','&Reports','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('4','0','0','&Accounts','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('5','0','0','&E-Filling','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('6','0','0','&Admin','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('7','0','0','&Help','NULL','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('8','0','0','&LogOut','NULL','1')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('21','1','1','Account &Groups','QuaraVex.AccountGroups','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('23','1','3','&Account Master','QuaraVex.AccountMaster','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('27','1','4','&Item Groups','QuaraVex.ItemGroups','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('28','1','5','&HSN Master','QuaraVex.CommodityMaster','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('29','1','5','Item Mas&ter','QuaraVex.ItemMaster','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('30','1','6','Update item with Barcode','QuaraVex.ItemMaster2','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('31','1','7','&Year Transfer','QuaraVex.YearTransfer','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('32','1','7','&Close','QuaraVex.Close','0')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('41','2','1','&Purchase','QuaraVex.Purchase','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('42','2','2','Pur&chase Return','QuaraVex.PurchaseReturn','0')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('43','2','3','&Sales','QuaraVex.Sales','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('44','2','4','&Sales Return','QuaraVex.SalesReturn','0')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('45','2','5','&Damage/Shortage/Excess','QuaraVex.DmgShtExcess','0')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('46','2','6','&Purchase-Transfer to Sales Counter','QuaraVex.PurchaseStockTransfer','0')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('47','2','7','&Sales Receipts','QuaraVex.SalesReceipts','0')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('61','3','1','&Purchase Register','QuaraVex.Reports.PurchaseRegister','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('62','3','2','&Item Wise Purchase','QuaraVex.Reports.ItemWisepurchase','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('63','3','3','&Daily Sales Report','QuaraVex.Reports.DailySalesReportPrint','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('64','3','4','&Daily Sales Report-Summary','QuaraVex.Reports.DailySalesReportSummaryRDLC','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('65','3','5','&Item Wise Sales','QuaraVex.Reports.ItemWiseSales','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('66','3','6','&Item Transaction','QuaraVex.Reports.ItemTransaction','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('71','3','11','&Item Wise Profit','QuaraVex.Reports.Report_ItemWiseProfit','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('73','3','13','&Stock Position','QuaraVex.Reports.StockPositionRDLC','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('74','3','14','&Total Transactions','QuaraVex.Reports.Report_TotalTransactions','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('75','3','15','&Sales Return Report','QuaraVex.Reports.Report_SalesReturn','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('76','3','16','&Non-Moving Items','QuaraVex.Reports.Report_NonMovingItems','1')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('80','4','1','&Account Ledger','QuaraVex.Accounts.AccountLedger','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('81','4','2','&Journal','QuaraVex.Accounts.Journal','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('83','4','3','&Receipts','QuaraVex.Accounts.Receipts','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('85','4','4','&Payments','QuaraVex.Accounts.Payments','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('87','4','5','&Contra','QuaraVex.Accounts.Contra','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('88','4','6','&Voucher Register','QuaraVex.Accounts.VoucherRegister','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('89','4','7','&Account OutStanding','QuaraVex.Reports.Report_AccountOutStanding','1')"},
           
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('91','4','9','&Trial Balance','QuaraVex.Accounts.TrialBalance','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('92','4','10','&Account OutStanding 2','QuaraVex.Accounts.AccountOutStanding2','1')"},
            
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('94','4','12','&Cash Book','QuaraVex.Accounts.DoubleColumnCashBook','1')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('110','5','1','&GST Sales','QuaraVex.Reports.VatSalesReport','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('111','5','2','&GST Purchase','QuaraVex.Reports.VatPurchaseReport','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('112','5','3','&GSTR-1','QuaraVex.Efiling.Report_GSTR1','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('113','5','4','&GSTR-2','QuaraVex.Efiling.Report_GSTR2','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('114','5','5','&GSTR-3B','QuaraVex.Efiling.Report_GSTR3B','1')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('130','6','1','&User Master','QuaraVex.UserMaster','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('131','6','2','&User Rights','QuaraVex.UserRights','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('132','6','3','&Configuration','QuaraVex.DrarobexConfig','1')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('133','6','4','&Backup','QuaraVex.Backup','1')"},

            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('150','8','1','&About Us','QuaraVex.AboutBox','0')"},
            { "Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('151','8','3','&NotePad','QuaraVex.OpenNotepad','0')"},
            { "alter table userrights check constraint userrights_menuid_fk"},

            { "alter table menumaster add constraint menumaster_menuid_pk primary key(menuid)"},

            { "alter table accountgroups add constraint accountgroups_actgroupcode_pk primary key(actgroupcode)"},
            { "alter table DrarobexConfig add constraint DrarobexConfig_CfgVarName_pk primary key(CfgVarName)"},
            { "alter table usermaster add constraint usermaster_userid_pk primary key(userid)"},
            { "alter table userrights add constraint userrights_userid_menuid_pk primary key (userid,menuid)"},
            { "alter table userrights add constraint userrights_userid_fk foreign key(userid) references usermaster"},
            { "alter table userrights add constraint userrights_menuid_fk foreign key(menuid) references menumaster"},
            { "alter table statemaster add constraint statemaster_statecode_pk primary key(statecode)"},

            { "alter table CommodityMaster add constraint CommodityMaster_CommCode_pk primary key(HSNCODE)"},
            { "alter table ItemGroups add constraint ItemGroups_itemgroup_pk primary key(ItemGroup)"},
            { "alter table Itemmaster add constraint Itemmaster_itemcode_pk primary key(Itemcode)"},
            { "alter table itemmaster add constraint itemmaster_itemgroup_fk foreign key(itemgroup) references itemgroups"},
            { "alter table Itemmaster add constraint Itemmaster_CommCode_fk foreign key(HSNCODE) references commoditymaster"},
            { "alter table stockmaster add constraint stockmaster_pk primary key(FY,Itemcode,mrp,purchrate)"},

            { "alter table accountmaster add constraint accountmaster_pk primary key(accountcode)"},
            { "alter table accountdetails add constraint accountdetails_accountcode_fk foreign key(accountcode) references accountmaster"},
     
            { "alter table accountbalances add constraint accountbalances_accountcode_pk primary key(fy,accountcode)"},
            { "alter table accountbalances add constraint accountbalances_accountcode_fk foreign key(accountcode) references accountmaster"},
            { "alter table accountledger add constraint accountledger_accountcode_fk foreign key(accountcode) references accountmaster"},
            { "alter table accountmaster add constraint accountmaster_actgroupcode_fk foreign key(actgroupcode) references accountgroups"},
            { "alter table accountmaster add constraint accountmaster_statecode_fk foreign key(statecode) references statemaster"},
           
            { "alter table purchasemaster add constraint purchasemaster_billno_pk primary key(FY,billno)"},
            { "alter table purchasemaster add constraint purchasemaster_accountcode_fk foreign key(accountcode) references accountmaster"},
            { "alter table salesmaster add constraint salesmaster_billno_pk primary key(fy,billno)"},
            { "alter table salesmaster add constraint salesmaster_accountcode_fk foreign key(accountcode) references accountmaster"},
            { "alter table salesmaster add constraint salesmaster_userid_fk foreign key(userid) references usermaster"},

            { "alter table history add constraint history_accountcode_fk foreign key(accountcode) references accountmaster"},
            { "alter table history add constraint history_itemcode_purchrate_fk foreign key(FY,itemcode,mrp,purchrate) references stockmaster"},
            { "alter table setup add constraint setup_statecode_fk foreign key(statecode) references statemaster"},
            { "alter TABLE SalesReturn ADD CONSTRAINT SalesReturn_billno_pk PRIMARY KEY(fy,Billno)"},
            { "alter TABLE SalesReturn ADD CONSTRAINT SalesReturn_userid_fk FOREIGN KEY(Userid)REFERENCES UserMaster"},
            { "alter table DmgMaster add constraint DmgMaster_billno_pk primary key(fy,billno)"},
            { "alter table DmgMaster add constraint DmgMaster_userid_fk foreign key(userid) references usermaster"},
            { "alter table Images add constraint Images_itemcode_fk foreign key(itemcode) references itemmaster on update cascade"},
            { "alter table stockmaster add constraint stockmaster_itemcode_fk foreign key(itemcode) references itemmaster on update cascade"},
            { "alter table history add constraint history_itemcode_fk foreign key(itemcode) references itemmaster on update cascade"},
         
            { "alter table AccountPendings add constraint AccountPendings_FY_AccountCode_Billno primary key(fy,accountcode,billno)"},
            
            { "alter table receiptmaster add constraint ReceiptMaster_FY_Receiptno Primary key(FY,Receiptno)"},
            { "alter table receiptmaster add constraint Receiptmaster_Userid_FK foreign key(UserID) references UserMaster"},
            { "alter table receiptdetails add constraint ReceiptDetails_FY_Receiptno foreign key(FY,Receiptno) references ReceiptMaster"},
            { "alter table receiptdetails add constraint ReceiptDetails_AccountCode_FK foreign key(AccountCode) references accountmaster"},
        };
        /// <summary>
        /// Runs as a single batch against the master database, so the connection's login needs
        /// server-level rights to change settings. 'xp_cmdshell' is an advanced option, so 'show
        /// advanced options' has to be set to 1 and applied with RECONFIGURE before 'xp_cmdshell'
        /// can be set. WITH OVERRIDE applies each value without the usual range prompt. The closing
        /// sp_configure sets 'show advanced options' back to 0.
        /// </summary>
        public static string g_sp_configure = "USE master  EXEC sp_configure 'show advanced options', 1  RECONFIGURE WITH OVERRIDE  EXEC sp_configure 'xp_cmdshell', 1  RECONFIGURE WITH OVERRIDE  EXEC sp_configure 'show advanced options', 0 ";
    }
}
