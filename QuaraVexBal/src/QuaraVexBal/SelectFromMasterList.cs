/*
 * Read-side data access for the application's master, transaction, accounts and report screens.
 * Each public method copies a fixed set of fields from a caller-filled PropertyCls into named
 * SqlParameters, runs one database command through SqlHelper against Utility.AppConnection, and
 * returns the rows as a DataTable, a DataSet or, in one case, a SqlDataReader. Every method except
 * AuthenticateUserId calls a stored procedure; that one runs an inline parameterised SELECT. The
 * class keeps no fields, so calls share no state and need no particular order. Each call creates
 * its own SqlDataProvider to build parameters and, in most methods, the connection, so callers
 * only have to fill the PropertyCls members a given method reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using QuaraVexPal;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;
using System.Management;


namespace QuaraVexBal
{
    /// <summary>
    /// Has no fields and no constructor logic, so a fresh instance per caller behaves exactly like
    /// a reused one; all context arrives through the PropertyCls argument or Utility.AppConnection.
    /// </summary>
    public class SelectFromMasterList
    {
        /// <summary>
        /// Sends the backup type, target path and a day number to the DataBaseBackup procedure. The
        /// day number goes out as DbType.Int16, so whatever DAYNO holds must convert into the range
        /// -32768 to 32767; for example 7 is accepted, 40000 is not. The returned string is the
        /// literal empty string on every path that reaches the end, so it carries no status and
        /// callers cannot tell outcomes apart from it.
        /// </summary>
        public string DatabaseBackup(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            // The parameter names are matched by name to the procedure's own parameters, so
            // @p_Bkuptype, @Path and @dayno must keep these spellings if the procedure is changed.
            SqlParameter[] parameters  = new SqlParameter[] {dd.CreateInitializedParameter("@p_Bkuptype", DbType.String,Property.BACKUPTYPE),
                                                             dd.CreateInitializedParameter("@Path", DbType.String,Property.PATH),
                                                            dd.CreateInitializedParameter("@dayno", DbType.Int16,Property.DAYNO)
                                                            };
            
            // ExecuteDataset is used here only to run the procedure; the DataSet it returns is not
            // stored or passed back.
            SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "DataBaseBackup",parameters);
            return "";

        }

        public SqlDataReader AuthenticateUserId(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_USERID", DbType.String, Property.USERID) };

             // This is the only CommandType.Text call in the class. The query selects every column
             // with '*', so code that reads the reader by column position depends on the table's
             // current column order; reading by column name avoids that.
             return SqlHelper.ExecuteReader(dd.CreateConnection(Utility.AppConnection),CommandType.Text , "SELECT * FROM USERMASTER WHERE USERID = @P_USERID", parameters);

        }

        /// <summary>
        /// Looks up one account group by ACTGROUPCODE. As in every method here that reads Property,
        /// a null argument fails while the parameter array is being built, before any database work
        /// starts.
        /// </summary>
        public DataTable Common_AccountGroupDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            // DbType.String sends the code as an nvarchar value, so the comparison done by the
            // procedure sees the text exactly as the caller stored it, including any leading or
            // trailing spaces.
            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_ActGroupCode", DbType.String,Property.ACTGROUPCODE) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Common_AccountGroupDetails", parameters);
        }


        /// <summary>
        /// Returns one account's details for the given FY and ACCOUNTCODE. Both values are always
        /// sent, so a caller that sets only the account code still passes whatever FY currently
        /// holds in the PropertyCls.
        /// </summary>
        public DataTable Common_AccountDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE)
                                                            };

            // Returns the procedure's first result as a DataTable; unlike the DataSet-returning
            // methods further down, callers get one table and no Tables collection to index.
            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Common_AccountDetails", parameters);
        }

        /// <summary>
        /// Looks up details by MOBILENO. The number travels as a string, so leading zeros, spaces
        /// or a plus sign reach the procedure exactly as entered and must match the stored form.
        /// </summary>
        public DataTable Common_MobileDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_mobileno", DbType.String,Property.MOBILENO) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Common_MobileDetails", parameters);
        }


        /// <summary>
        /// Runs the procedure with no parameters, using the SqlHelper overload that takes no
        /// parameter array, so the result depends only on what the database currently holds.
        /// </summary>
        public DataTable Lov_AccountGroupPrimary()
        {
            SqlDataProvider dd = new SqlDataProvider();

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_AccountGroupPrimary");
        }

        /// <summary>
        /// Takes no parameters and returns every configuration row. DrarobexConfig_VariableDetails
        /// below narrows the lookup to one variable name.
        /// </summary>
        public DataTable DrarobexConfig_Details()
        {
            // Follows the same parameterless pattern as Lov_AccountGroupPrimary.
            SqlDataProvider dd = new SqlDataProvider();

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "DrarobexConfig_Details");
        }

        public DataTable DrarobexConfig_VariableDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_CFGVARNAME", DbType.String, Property.CFGVARNAME) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "DrarobexConfig_VariableDetails", parameters);
        }

        public DataTable Lov_AccountGroups(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_SKEY", DbType.String, Property.SEARCHKEY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_AccountGroups", parameters);
        }

        public DataTable Lov_StateList(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_SKEY", DbType.String, Property.SEARCHKEY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_StateList", parameters);
        }


        /// <summary>
        /// Narrows the account lookup to one ACTGROUPCODE plus a SEARCHKEY. Both values are always
        /// sent, even when empty, so any "all groups" or "no filter" meaning of an empty value is
        /// decided by the procedure, not by this method.
        /// </summary>
        public DataTable Lov_Accounts(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_ACTGROUPCODE", DbType.String,Property.ACTGROUPCODE),
                                                             dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Accounts", parameters);
        }

        public DataTable Lov_CommCodes(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHSTRING) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Lov_CommCodes", parameters);
        }

        /// <summary>
        /// Purchase lookup scoped by FY and ACCOUNTCODE, with SEARCHKEY as the search text; all
        /// three values are required inputs and are always sent.
        /// </summary>
        public DataTable Lov_Purchase(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Purchase", parameters);
        }


        /// <summary>
        /// Takes five inputs: FY, ACCOUNTCODE, the XDT1 date, BILLNO and VOUCHERNO. XDT1 is sent as
        /// DbType.DateTime, which SqlClient maps to SQL Server datetime. If XDT1 holds
        /// DateTime.MinValue, that value is before datetime's lowest year, 1753, and is rejected
        /// when the command runs. The same holds for every XDT1, XDT2 and TRANSDATE parameter in
        /// this class.
        /// </summary>
        public DataTable Lov_AccountLedgerPurchaseList(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_BILLNO", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_VOUCHERNO", DbType.String,Property.VOUCHERNO)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_AccountLedgerPurchaseList", parameters);
        }

        /// <summary>
        /// Sales lookup. TOPN is sent as Int32, so after conversion it must fit between
        /// -2,147,483,648 and 2,147,483,647; the meaning of zero or a negative value is left to the
        /// procedure.
        /// </summary>
        public DataTable Lov_Sales(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_TOPN", DbType.Int32,Property.TOPN),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Sales", parameters);
        }

        /// <summary>
        /// Receipt lookup for one FY filtered by SEARCHKEY. Unlike Lov_Sales, it passes no
        /// row-count value.
        /// </summary>
        public DataTable Lov_SalesReceipts(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_SalesReceipts", parameters);
        }

        /// <summary>
        /// Item lookup taking FY, ITEMCODE and SEARCHKEY together, so callers can narrow by a known
        /// code, by search text, or by both in one call.
        /// </summary>
        public DataTable Lov_Items(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_itemcode", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Items", parameters);
        }

        /// <summary>
        /// Looks up a description by HSNCODE. HSNCODE is the only field read from Property.
        /// </summary>
        public DataTable Common_CommDesc(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_HSNCode", DbType.String,Property.HSNCODE) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_CommDesc", parameters);
        }

        /// <summary>
        /// Returns master details for one ITEMCODE. This call is not scoped by FY; contrast
        /// Common_ItemStock below, which sends FY with the same code.
        /// </summary>
        public DataTable Common_ItemDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_ItemDetails", parameters);
        }

        /// <summary>
        /// Stock figures for one ITEMCODE within an FY. The same item code can therefore give
        /// different results for different FY values on an otherwise identical PropertyCls.
        /// </summary>
        public DataTable Common_ItemStock(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_ItemStock", parameters);
        }

        /// <summary>
        /// Loads a purchase bill by FY and BILLNO. It returns a DataSet, so callers reach each
        /// result set the procedure produces through the Tables collection by index, and must keep
        /// those indexes in step with the procedure's SELECT order.
        /// </summary>
        public DataSet Purchase_PurchDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Purchase_PurchDetails", parameters);
        }

        public DataTable Purchase_StockinHand(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Purchase_StockinHand", parameters);
        }



        /// <summary>
        /// Checks an item's rates for one FY. MRP and PURCHRATE are sent as DbType.Decimal, which
        /// keeps exact base-10 values; for example 12.50 arrives as 12.50 with no binary rounding.
        /// That matters because the procedure compares these values. The caller decides what to do
        /// from the rows that come back.
        /// </summary>
        public DataTable ItemMaster_CheckRateExists(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ItemCode", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@p_mrp", DbType.Decimal,Property.MRP),
                                                            dd.CreateInitializedParameter("@P_PurchRate", DbType.Decimal,Property.PURCHRATE)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "ItemMaster_CheckRateExists", parameters);
        }


        public DataTable Purchase_StockPurchased(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_ItemCode", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1)

                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Purchase_StockPurchased", parameters);
        }

        /// <summary>
        /// Uses the parameterless SqlHelper overload. Unlike the bill, receipt and order number
        /// lookups below, it is not scoped by FY, so item codes come from one sequence shared
        /// across all FY values.
        /// </summary>
        public DataTable ItemMaster_NextItemCode()
        {
            SqlDataProvider dd = new SqlDataProvider();

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "ItemMaster_NextItemCode");
        }

        /// <summary>
        /// Next-number lookup that takes only FY. The same one-parameter shape is used by
        /// SalesReceipts_NextReceiptno, Sales_NextBillno, SalesReturn_NextBillno, Dmg_NextBillno,
        /// PurchaseReturn_NextBillno and Order_NextOrderno.
        /// </summary>
        public DataTable Purchase_NextBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Purchase_NextBillno", parameters);
        }

        /// <summary>
        /// Next receipt number for the FY, with the same shape as Purchase_NextBillno. The value is
        /// returned in a DataTable for the caller to read.
        /// </summary>
        public DataTable SalesReceipts_NextReceiptno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_NextReceiptno", parameters);
        }

        /// <summary>
        /// Loads a receipt by FY and RECEIPTNO as a DataSet, so multiple result sets arrive as
        /// separate tables.
        /// </summary>
        public DataSet SalesReceipts_ReceiptDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY),
                                                            dd.CreateInitializedParameter("@p_Receiptno", DbType.String,Property.RECEIPTNO)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_ReceiptDetails", parameters);

        }

        /// <summary>
        /// Takes the same FY and RECEIPTNO inputs as SalesReceipts_ReceiptDetails but calls a
        /// separate procedure and returns a single DataTable instead of a DataSet.
        /// </summary>
        public DataTable SalesReceipts_ReceiptDetails2(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY),
                                                            dd.CreateInitializedParameter("@p_Receiptno", DbType.String,Property.RECEIPTNO)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_ReceiptDetails2", parameters);

        }

        public DataTable Purchase_LastPurchDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Purchase_LastPurchDetails", parameters);
        }

        /// <summary>
        /// Next sales bill number for the FY; one-parameter next-number lookup like
        /// Purchase_NextBillno.
        /// </summary>
        public DataTable Sales_NextBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_NextBillno", parameters);
        }

        /// <summary>
        /// Loads one sales bill by FY and BILLNO as a DataSet; callers address each part of the
        /// result by table index.
        /// </summary>
        public DataSet Sales_SalesDetails(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Sales_SalesDetails", parameters);

        }


        /// <summary>
        /// Breakup rows for one sales bill, keyed by FY and BILLNO like Sales_SalesDetails, but
        /// returned as a single DataTable.
        /// </summary>
        public DataTable Sales_VatBreakup(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_VatBreakup", parameters);

        }

        public DataSet Sales_SalesStock(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                           dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                             dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_TOPN", DbType.Int32,Property.QTY),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                           
                                                            };
            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_SalesStock", parameters);

        }


        /// <summary>
        /// Runs the auto-bill procedure for one ACCOUNTCODE over the XDT1 to XDT2 date range.
        /// Whether the end date is inclusive is decided by the procedure. The result comes back as
        /// a DataSet.
        /// </summary>
        public DataSet Sales_GenerateAutoBill(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY),
                                                            dd.CreateInitializedParameter("@P_AccountCode", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                           };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_GenerateAutoBill", parameters);

        }

        /// <summary>
        /// Lists accounts with bill numbers for an ACTGROUPCODE, a date range (XDT1 to XDT2) and a
        /// SEARCHKEY. Sales_OfflineBills below takes exactly the same five inputs.
        /// </summary>
        public DataTable Sales_AccountListwithBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACTGROUPCODE", DbType.String,Property.ACTGROUPCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_AccountListwithBillno", parameters);

        }



        /// <summary>
        /// Same five inputs as Sales_AccountListwithBillno, sent to a different procedure, so one
        /// PropertyCls can drive both calls unchanged.
        /// </summary>
        public DataTable Sales_OfflineBills(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACTGROUPCODE", DbType.String,Property.ACTGROUPCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_OfflineBills", parameters);

        }

        /// <summary>
        /// Sales-return lookup by FY and SEARCHKEY, with the same two-input shape as
        /// Lov_SalesReceipts and Lov_PurchaseReturn.
        /// </summary>
        public DataTable Lov_SalesReturn(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_SalesReturn", parameters);
        }

        /// <summary>
        /// Next sales-return number for the FY; one-parameter next-number lookup like
        /// Purchase_NextBillno.
        /// </summary>
        public DataTable SalesReturn_NextBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReturn_NextBillno", parameters);
        }

        public DataTable Sales_Last3Rates(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_AccountCode", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_Top10", DbType.Int32,Property.BILLCOUNT)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection),CommandType.StoredProcedure, "Sales_Last3Rates", parameters);

        }

        public DataTable Sales_StockinHand(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_CTYPE", DbType.String,Property.CTYPE),
                                                            dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_StockinHand", parameters);

        }

        /// <summary>
        /// Unlike most sales lookups, sends no FY. Only ACCOUNTCODE, ITEMCODE and the XDT1 date
        /// reach the procedure, so results are not limited to one FY by this method.
        /// </summary>
        public DataTable Sales_LastQtyPurchased(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_AccountCode", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Sales_LastQtyPurchased", parameters);

        }


        /// <summary>
        /// Item purchase history used for sales returns, with five inputs: FY, BILLNO, ACCOUNTCODE,
        /// ITEMCODE and XDT1. PurchaseReturn_ItemPurchased takes the identical set.
        /// </summary>
        public DataTable SalesReturn_ItemPurchased(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]  {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                             dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                             dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                             dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReturn_ItemPurchased", parameters);

        }

        /// <summary>
        /// Purchase-return lookup by FY and SEARCHKEY.
        /// </summary>
        public DataTable Lov_PurchaseReturn(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_PurchaseReturn", parameters);

        }

        /// <summary>
        /// Loads a purchase return by FY and BILLNO as a DataSet.
        /// </summary>
        public DataSet PurchaseReturn_Details(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                           dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)} ;

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "PurchaseReturn_Details", parameters);

        }


         public DataSet PurchaseRtn_StockinHand(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_Transdate", DbType.DateTime,Property.XDT1)};

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "PurchaseRtn_StockinHand", parameters);
        }

       

         /// <summary>
         /// Highest voucher number for an FY and a PASSEDFROM value. Each PASSEDFROM value
         /// therefore gets its own number within an FY, as far as this call's inputs go.
         /// </summary>
         public DataTable Accounts_MaxVoucherNo(PropertyCls Property)
        {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)

                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_MaxVoucherNo", parameters);
        } 

       /// <summary>
       /// Loads a voucher by FY, VOUCHERNO, PASSEDFROM and TTYPE. All four are sent, so the same
       /// voucher number with a different PASSEDFROM or TTYPE is a different lookup.
       /// </summary>
       public DataSet Accounts_VoucherDetails(PropertyCls Property)
        {
               SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_VOUCHERNO", DbType.String,Property.VOUCHERNO),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM),
                                                            dd.CreateInitializedParameter("@P_TTYPE", DbType.String,Property.TTYPE)

                                                            };

             return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_VoucherDetails", parameters);
         }

       /// <summary>
       /// Unlike every other dated method here, the date comes from TRANSDATE rather than XDT1, and
       /// no TTYPE is sent. The voucher is keyed by FY, date, number and PASSEDFROM.
       /// </summary>
       public DataSet Accounts_VoucherDetails2(PropertyCls Property)
       {
           SqlDataProvider dd = new SqlDataProvider();
           SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_TRANSDATE", DbType.DateTime,Property.TRANSDATE),
                                                            dd.CreateInitializedParameter("@P_VOUCHERNO", DbType.String,Property.VOUCHERNO),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)

                                                            };

           return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_VoucherDetails2", parameters);
       }

       /// <summary>
       /// Ledger rows for one account over the XDT1 to XDT2 range. This method passes
       /// Utility.AppConnection straight to SqlHelper instead of wrapping it with
       /// dd.CreateConnection, so a different SqlHelper overload receives it; here dd only builds
       /// the parameters.
       /// </summary>
       public DataTable Accounts_AccountLedger(PropertyCls Property)
       {
           SqlDataProvider dd = new SqlDataProvider();

           SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String, Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime, Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime, Property.XDT2)
                                                            };

           return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Accounts_AccountLedger", parameters);
       }

       /// <summary>
       /// Opening balance for an account as of XDT1. It uses the same direct Utility.AppConnection
       /// overload as Accounts_AccountLedger, and the two are the natural pair for a ledger that
       /// starts from a carried-forward balance.
       /// </summary>
       public DataTable Accounts_OpeningBalance(PropertyCls Property)
       {
           SqlDataProvider dd = new SqlDataProvider();

           SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String, Property.ACCOUNTCODE),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime, Property.XDT1)
                                                            };

           return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Accounts_OpeningBalance", parameters);
       }

       public DataSet Accounts_VoucherList(PropertyCls Property)
       {
           SqlDataProvider dd = new SqlDataProvider();
           SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM),
                                                            dd.CreateInitializedParameter("@P_SEARCHCOLUMN", DbType.String,Property.SEARCHCOLUMN),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHSTRING),

                                                            };

           return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_VoucherList", parameters);
       }

       public DataTable Lov_Shops(PropertyCls Property)
       {
           SqlDataProvider dd = new SqlDataProvider();

           SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHSTRING),
                                                           dd.CreateInitializedParameter("@P_SelectallYN", DbType.String,Property.SELECTALLYN)};

           return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Shops", parameters);
       }

       /// <summary>
       /// Same inputs as Lov_Shops: SEARCHSTRING and SELECTALLYN.
       /// </summary>
       public DataTable Lov_ItemGroups(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHSTRING),
                                                          dd.CreateInitializedParameter("@P_SelectallYN", DbType.String,Property.SELECTALLYN)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_ItemGroups", parameters);
         }

       /// <summary>
       /// Details for one MAINITEMGROUP. This is the only input read from Property.
       /// </summary>
       public DataTable Common_MainItemGroupDetails(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_MainItemGroup", DbType.String,Property.MAINITEMGROUP)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_MainItemGroupDetails", parameters);
         }


        /// <summary>
        /// Details for one ITEMGROUP. It pairs with Common_MainItemGroupDetails above, which is
        /// keyed by MAINITEMGROUP instead.
        /// </summary>
        public DataTable Common_ItemGroupDetails(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_ItemGroup", DbType.String,Property.ITEMGROUP)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_ItemGroupDetails", parameters);
         }


        /// <summary>
        /// Item-wise purchase report for an FY, one ITEMCODE, one ACCOUNTCODE and the XDT1 to XDT2
        /// range. Report_ItemWiseSales takes the identical five inputs.
        /// </summary>
        public DataTable Report_ItemWisePurchase(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};
    
             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ItemWisePurchase", parameters);
         }

         /// <summary>
         /// Sales counterpart of Report_ItemWisePurchase, with the same five inputs, so one filled
         /// PropertyCls can produce both reports.
         /// </summary>
         public DataTable Report_ItemWiseSales(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};
             
             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ItemWiseSales", parameters);
         }

         /// <summary>
         /// Profit summary over a date range. Only FY, XDT1 and XDT2 are sent, so it is not
         /// narrowed by item or group; Report_ItemWiseProfit adds those filters.
         /// </summary>
         public DataTable Report_ItemWiseProfitSummary(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ItemWiseProfitSummary", parameters);
         }

         /// <summary>
         /// Daily sales summary over XDT1 to XDT2, returned as a DataSet so each summary section
         /// arrives as its own table.
         /// </summary>
         public DataSet Report_DailySalesReportSummary(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};
                                                         
             return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_DailySalesReportSummary", parameters);
         }

        /// <summary>
        /// Lists users for an FY and date range, with the same three inputs as
        /// Report_DailySalesReportSummary. Its result can feed the USERID used by
        /// Report_DailySalesReport.
        /// </summary>
        public DataTable lov_UserTransacted(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};
                                                         
             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "lov_UserTransacted", parameters);
         }

        /// <summary>
        /// Daily sales report narrowed by ACCOUNTCODE and USERID over XDT1 to XDT2.
        /// Report_VatBreakupSales takes the same five inputs.
        /// </summary>
        public DataTable Report_DailySalesReport(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_USERID", DbType.String,Property.USERID)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_DailySalesReport", parameters);
         }

        public DataTable Report_BillItemDetails(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_BILLNO", DbType.String,Property.BILLNO)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_BillItemDetails", parameters);
         }

        /// <summary>
        /// Tax breakup of sales with the same five inputs as Report_DailySalesReport.
        /// </summary>
        public DataTable Report_VatBreakupSales(PropertyCls Property)
          {
              
              SqlDataProvider dd = new SqlDataProvider();
              
              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                              dd.CreateInitializedParameter("@P_USERID", DbType.String,Property.USERID)
                                                            };

              return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_VatBreakupSales", parameters);
          }

        /// <summary>
        /// Transactions for one ITEMCODE in an FY between XDT1 and XDT2.
        /// </summary>
        public DataTable Report_ItemTransaction(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ItemTransaction", parameters);
         }

        /// <summary>
        /// Profit by item over a date range, narrowed by MAINITEMGROUP and ITEMGROUP; both group
        /// values are always sent.
        /// </summary>
        public DataTable Report_ItemWiseProfit(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_MAINITEMGROUP", DbType.String,Property.MAINITEMGROUP),
                                                            dd.CreateInitializedParameter("@P_ITEMGROUP", DbType.String,Property.ITEMGROUP)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ItemWiseProfit", parameters);
         }

         public DataTable Report_StockPosition(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                            dd.CreateInitializedParameter("@P_ITEMGROUP", DbType.String,Property.ITEMGROUP),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_CalculateOn", DbType.Decimal,Property.BILLCOUNT)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_StockPosition", parameters);
         }

         public DataSet REPORT_TRIALBALGROUPSMONTHWISE(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),                                                          
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT1),
                                                               dd.CreateInitializedParameter("@P_ACTGROUPCODE", DbType.String,Property.ACTGROUPCODE)};

            return SqlHelper.ExecuteDataset(Utility.AppConnection, CommandType.StoredProcedure, "REPORT_TRIALBALGROUPSMONTHWISE", parameters);
        }



        public DataTable Report_AccountLedger(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_AccountCode", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)

                                                            };



            return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Report_AccountLedger", parameters);
        }

        /// <summary>
        /// Outstanding report over a date range. Besides ACCOUNTCODE, it sends an account-code
        /// range whose lower bound comes from SEARCHSTRING1 and upper bound from SEARCHSTRING2, so
        /// callers set a range through those two string fields. The result is a DataSet.
        /// </summary>
        public DataSet Report_AccountOutStanding(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODEFROM", DbType.String,Property.SEARCHSTRING1),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODETO", DbType.String,Property.SEARCHSTRING2),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)


                                                            };

               return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_AccountOutStanding", parameters);
        }

        public DataTable Report_AccountOutStanding2(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTTYPE", DbType.String,Property.SEARCHSTRING),
                                                            dd.CreateInitializedParameter("@P_SHOWALLBILLSYN", DbType.String,Property.SEARCHSTRING1),
                                                            dd.CreateInitializedParameter("@P_ELDDays", DbType.String,Property.ELDDAYS),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_AccountOutStanding2", parameters);
        }

        /// <summary>
        /// Narrowest outstanding variant: only FY, ACCOUNTCODE and the XDT1 date.
        /// </summary>
        public DataTable Report_AccountOutStanding3(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_AccountOutStanding3", parameters);
        }

        /// <summary>
        /// Supplier lookup over XDT1 to XDT2 with SELECTALLYN, returned as a DataSet rather than
        /// the DataTable most other lookups return.
        /// </summary>
        public DataSet Lov_Suppliers(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_SELECTALLYN", DbType.String,Property.SELECTALLYN)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Suppliers", parameters);
        }

        /// <summary>
        /// Loads a sales bill for the sales-return screen by FY and BILLNO, with the same inputs as
        /// Sales_SalesDetails but a separate procedure.
        /// </summary>
        public DataSet SalesReturn_SalesDetails(PropertyCls Property)
        {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReturn_SalesDetails", parameters);

        }

        /// <summary>
        /// Next number for the Dmg documents in an FY; one-parameter next-number lookup like
        /// Purchase_NextBillno.
        /// </summary>
        public DataTable Dmg_NextBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Dmg_NextBillno", parameters);
        }

        /// <summary>
        /// Loads one Dmg document by FY and BILLNO as a DataSet.
        /// </summary>
        public DataSet Dmg_Details(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Dmg_Details", parameters);

        }

        /// <summary>
        /// Dmg lookup with FY, TOPN (Int32) and SEARCHKEY, the same three inputs as Lov_Sales and
        /// Lov_Orders.
        /// </summary>
        public DataTable Lov_Dmg(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                           dd.CreateInitializedParameter("@P_TOPN", DbType.Int32,Property.TOPN),
                                                           dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Dmg", parameters);

        }

        /// <summary>
        /// Takes the same inputs as Accounts_VoucherList except that the search text comes from
        /// SEARCHKEY rather than SEARCHSTRING. Both methods exist side by side, so pick the one
        /// whose field the caller actually fills.
        /// </summary>
        public DataSet Accounts_VOUCHERLIST(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM),
                                                            dd.CreateInitializedParameter("@P_SEARCHCOLUMN", DbType.String,Property.SEARCHCOLUMN),
                                                            dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY),

                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_VOUCHERLIST", parameters);
        }

        /// <summary>
        /// Journal book for an FY, an XDT1 to XDT2 range and a PASSEDFROM value. The Payments,
        /// Receipts, Sales and Purchases book methods below take the same four inputs and return
        /// DataSets the same way.
        /// </summary>
        public DataSet Accounts_AccountBooksJournal(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)
                                                            };

           return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_AccountBooksJournal", parameters);

        }

        /// <summary>
        /// Payments book, with the same four inputs as Accounts_AccountBooksJournal.
        /// </summary>
        public DataSet Accounts_AccountBooksPayments(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_AccountBooksPayments", parameters);

        }

        /// <summary>
        /// Receipts book, with the same four inputs as Accounts_AccountBooksJournal.
        /// </summary>
        public DataSet Accounts_AccountBooksReceipts(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_AccountBooksReceipts", parameters);

        }


        /// <summary>
        /// Sales book, with the same four inputs as Accounts_AccountBooksJournal.
        /// </summary>
        public DataSet Accounts_AccountBooksSales(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_AccountBooksSales", parameters);

        }


        /// <summary>
        /// Purchases book, with the same four inputs as the other book methods. The procedure name
        /// it calls, Accounts_AccountBooksPurchase, has no trailing s, so searching the database by
        /// this method's name will not find it.
        /// </summary>
        public DataSet Accounts_AccountBooksPurchases(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                             dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                             dd.CreateInitializedParameter("@P_PASSEDFROM", DbType.String,Property.PASSEDFROM)
                                                            };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_AccountBooksPurchase", parameters);
        }

        /// <summary>
        /// Daily balances for one account over a date range. It calls
        /// REPORT_ACCOUNTLEDGER_DAILYBALANCES, a name unrelated to this method's, and passes
        /// Utility.AppConnection to SqlHelper directly.
        /// </summary>
        public DataSet Accounts_DailyBalances(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2) };

            return SqlHelper.ExecuteDataset(Utility.AppConnection, CommandType.StoredProcedure, "REPORT_ACCOUNTLEDGER_DAILYBALANCES", parameters);
        } 

        /// <summary>
        /// Purchase register for an ACCOUNTCODE over XDT1 to XDT2.
        /// </summary>
        public DataTable Report_PurchRegister(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1) ,
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_PurchRegister", parameters);
        }

        public DataTable DeductionMaster_Details(PropertyCls Property)
          {
              SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_Voucherno", DbType.String,Property.VOUCHERNO)
                                                             };

              return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "DeductionMaster_Details", parameters);
          }

        /// <summary>
        /// Next purchase-return number for the FY; one-parameter next-number lookup like
        /// Purchase_NextBillno.
        /// </summary>
        public DataTable PurchaseReturn_NextBillno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String, Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "PurchaseReturn_NextBillno", parameters);
        }

         /// <summary>
         /// Same five inputs as SalesReturn_ItemPurchased, sent to the purchase-return procedure.
         /// </summary>
         public DataTable PurchaseReturn_ItemPurchased(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]  {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                             dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                             dd.CreateInitializedParameter("@P_ITEMCODE", DbType.String,Property.ITEMCODE),
                                                             dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)};

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "PurchaseReturn_ItemPurchased", parameters);

        }

         /// <summary>
         /// Transaction totals over XDT1 to XDT2, returned as a DataSet, with the same three inputs
         /// as the daily summary reports.
         /// </summary>
         public DataSet Report_TotalTransactions(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};
                                                         
             return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_TotalTransactions", parameters);
         }


         /// <summary>
         /// Sales-return report over a date range, using the direct Utility.AppConnection overload.
         /// Report_SalesReturn2 takes identical inputs.
         /// </summary>
         public DataTable Report_SalesReturn(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Report_SalesReturn", parameters);


         }

         /// <summary>
         /// Takes the same three inputs as Report_SalesReturn, sent to a separate procedure; it
         /// also uses the direct Utility.AppConnection overload.
         /// </summary>
         public DataTable Report_SalesReturn2(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Report_SalesReturn2", parameters);


         }

         /// <summary>
         /// User lookup. SELECTALLYN comes first in the array and SEARCHKEY second, the reverse of
         /// Lov_Shops. For stored procedures SqlClient sends parameters by name, so array order
         /// does not have to match the procedure's declaration order.
         /// </summary>
         public DataTable Lov_Users(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_SelectallYN", DbType.String,Property.SELECTALLYN),
                                                             dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Users", parameters);
         }

         /// <summary>
         /// Runs the procedure with no parameter array, so it returns the same list whatever the
         /// PropertyCls holds.
         /// </summary>
         public DataTable Lov_Uom(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Uom");
         }

         /// <summary>
         /// Returns a user's details by USERID through a procedure, whereas AuthenticateUserId
         /// reads USERMASTER directly with inline SQL and returns a reader.
         /// </summary>
         public DataTable Common_UserDetails(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_USERID", DbType.String,Property.USERID)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Common_UserDetails", parameters);
         }

        /// <summary>
        /// Menu ids granted to one USERID. This is the only input read from Property.
        /// </summary>
        public DataTable UserRights_MenuIDs(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_USERID", DbType.String,Property.USERID)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "UserRights_MenuIDs", parameters);
         }

         /// <summary>
         /// Consolidated trial balance over XDT1 to XDT2 for an FY, using the direct
         /// Utility.AppConnection overload.
         /// </summary>
         public DataTable Report_TrialBalanceConsolidated(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Report_TrialBalanceConsolidated", parameters);
         }

        /// <summary>
        /// Balances for one ACTGROUPCODE over a date range, also through the direct
        /// Utility.AppConnection overload.
        /// </summary>
        public DataTable Report_AccountGroupBalances(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_ActGroupCode", DbType.String,Property.ACTGROUPCODE),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Report_AccountGroupBalances", parameters);
         }

         /// <summary>
         /// First of three shop-wise purchase reports that all take FY, ACCOUNTCODE, XDT1 and XDT2.
         /// They differ only in the procedure called, so one PropertyCls can drive summary,
         /// date-wise and supplier-wise views.
         /// </summary>
         public DataTable Report_ShopWisePurchase1Summary(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ShopWisePurchase1Summary", parameters);
         }

         /// <summary>
         /// Date-wise shop purchase view, with the same four inputs as
         /// Report_ShopWisePurchase1Summary.
         /// </summary>
         public DataTable Report_ShopWisePurchase2DateWise(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ShopWisePurchase2DateWise", parameters);
         }

         /// <summary>
         /// Supplier-wise shop purchase view, with the same four inputs as the other two shop-wise
         /// reports.
         /// </summary>
         public DataTable Report_ShopWisePurchase3SupplierWise(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[]{dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)};

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_ShopWisePurchase3SupplierWise", parameters);
         }

        /// <summary>
        /// Pending bills for an account as of XDT1. BILLNO is sent too, so the procedure can
        /// account for the bill currently being handled.
        /// </summary>
        public DataTable SalesReceipts_PendingBills(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             
             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                             dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                             dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_PendingBills", parameters);

         }

         /// <summary>
         /// Short bill details keyed only by BILLNO. No FY is sent, so bill numbers must be
         /// distinguishable without it for this lookup to be unambiguous.
         /// </summary>
         public DataTable SalesReceipts_ShortBillDetails(PropertyCls Property)
          {
              SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO)};

              return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_ShortBillDetails", parameters);

          }


         /// <summary>
         /// Bill details for a receipt, keyed by BILLNO, RECEIPTNO and the XDT1 date. No FY is sent
         /// here either.
         /// </summary>
         public DataTable SalesReceipts_BillDetails(PropertyCls Property)
          {
              SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_Billno", DbType.String,Property.BILLNO),
                                                              dd.CreateInitializedParameter("@p_Receiptno", DbType.String,Property.RECEIPTNO),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

              return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "SalesReceipts_BillDetails", parameters);

          }

        
        /// <summary>
        /// Opening balance for the CB print as of XDT1. This method and the Accounts_CBPrint
        /// methods below all pass Utility.AppConnection to SqlHelper directly.
        /// </summary>
        public DataTable Accounts_CBPrintOPBal(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

            return SqlHelper.ExecuteDataTable(Utility.AppConnection,CommandType.StoredProcedure, "Accounts_CBPrintOPBal", parameters);
         }

        /// <summary>
        /// CB print rows for an FY over XDT1 to XDT2. Accounts_CBPrint2 and Accounts_CBPrint3 take
        /// identical inputs and call their own procedures.
        /// </summary>
        public DataTable Accounts_CBPrint(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Accounts_CBPrint", parameters);
         }


        /// <summary>
        /// Same three inputs as Accounts_CBPrint, sent to the second CB print procedure.
        /// </summary>
        public DataTable Accounts_CBPrint2(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Accounts_CBPrint2", parameters);
         }

        /// <summary>
        /// Same three inputs as Accounts_CBPrint, sent to the third CB print procedure.
        /// </summary>
        public DataTable Accounts_CBPrint3(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[]  {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

            return SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.StoredProcedure, "Accounts_CBPrint3", parameters);
        }


        /// <summary>
        /// Report keyed by ACCOUNTCODE, TTYPE and the XDT1 date, with no FY, so the procedure is
        /// not limited to one FY by this call.
        /// </summary>
        public DataTable Report_SharesnSecutries(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();
             SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_AccountCode", DbType.String,Property.ACCOUNTCODE),
                                                              dd.CreateInitializedParameter("@P_TType", DbType.String,Property.TTYPE),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Report_SharesnSecutries", parameters);
         }

        /// <summary>
        /// Posting data for an account in an FY up to XDT2. Only the end date is sent, so no start
        /// date reaches the procedure.
        /// </summary>
        public DataTable Accounts_PaymentPosting(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                             dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_PaymentPosting", parameters);
         }

        public DataTable Accounts_PostSodexo(PropertyCls Property)
          {
              SqlDataProvider dd = new SqlDataProvider();

              SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                              dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                              dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                              dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1)
                                                             };

              return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Accounts_PostSodexo", parameters);
          }

         /// <summary>
         /// Next order number for the FY; one-parameter next-number lookup like
         /// Purchase_NextBillno.
         /// </summary>
         public DataTable Order_NextOrderno(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] { dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY) };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Order_NextOrderno", parameters);
        }

         public DataTable Order_Details(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@p_Orderno", DbType.String,Property.BILLNO)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Order_Details", parameters);
         }


         public DataTable Order_Details2(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@p_Orderno", DbType.String,Property.BILLNO)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Order_Details2", parameters);
         }

        public DataTable Order_ReOrderPoint(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_ACCOUNTCODE", DbType.String,Property.ACCOUNTCODE),
                                                             dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                             dd.CreateInitializedParameter("@P_AvgSaledays", DbType.Int32,Property.DAYNO)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Order_ReOrderPoint", parameters);
         }

         /// <summary>
         /// Order lookup with FY, TOPN and SEARCHKEY, the same three inputs as Lov_Sales and
         /// Lov_Dmg.
         /// </summary>
         public DataTable Lov_Orders(PropertyCls Property)
         {
             SqlDataProvider dd = new SqlDataProvider();

             SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                             dd.CreateInitializedParameter("@P_TOPN", DbType.Int32,Property.TOPN),
                                                             dd.CreateInitializedParameter("@P_SKEY", DbType.String,Property.SEARCHKEY)
                                                            };

             return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Lov_Orders", parameters);
         }

          /// <summary>
          /// Builds the GSTR1 data for one month. MONTHNO and YEAR are sent as Int32 (for example 4
          /// and 2024 for April 2024), together with the caller's STATECODE and an Int32 MAXLIMIT.
          /// The result is a DataSet because the return is split across several tables.
          /// </summary>
          public DataSet Efile_GSTR1(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();
          

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@p_monthno", DbType.Int32,Property.MONTHNO),
                                                            dd.CreateInitializedParameter("@P_Year", DbType.Int32,Property.YEAR),
                                                            dd.CreateInitializedParameter("@p_mystatecode", DbType.String,Property.STATECODE),
                                                            dd.CreateInitializedParameter("@p_maxlimit", DbType.Int32,Property.MAXLIMIT)
                                                          
                                                           };

            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Efile_GSTR1", parameters);

        }


         /// <summary>
         /// GSTR2 data for a month, taking only FY, MONTHNO and YEAR; no state code or limit is
         /// sent, unlike Efile_GSTR1.
         /// </summary>
         public DataSet Efile_GSTR2(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@p_monthno", DbType.Int32,Property.MONTHNO),
                                                            dd.CreateInitializedParameter("@P_Year", DbType.Int32,Property.YEAR)
                                                           };
                                                        
                                                        
            return SqlHelper.ExecuteDataset(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Efile_GSTR2", parameters);

        }


       /// <summary>
       /// Gstr3B data for a month with FY, MONTHNO, YEAR and STATECODE, returned as a single
       /// DataTable rather than a DataSet.
       /// </summary>
       public DataTable Efile_Gstr3B(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@p_monthno", DbType.Int32,Property.MONTHNO),
                                                            dd.CreateInitializedParameter("@P_Year", DbType.Int32,Property.YEAR),
                                                            dd.CreateInitializedParameter("@p_mystatecode", DbType.String,Property.STATECODE)
                                                       };
           



            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Efile_Gstr3B", parameters);

        }

        public DataTable Efile_HSNBreakupSales(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@p_gstyn", DbType.String,Property.ACTIVEYN),
                                                            dd.CreateInitializedParameter("@p_companycode", DbType.String,Property.COMPANYCODE)
                                                           };

            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Efile_HSNBreakupSales", parameters);

        }

        /// <summary>
        /// Purchase side of the HSN breakup, with the same five inputs as Efile_HSNBreakupSales.
        /// The procedure it calls is named Efile_HSNBreakup, without a Purchase suffix, so look for
        /// that name when tracing it in the database.
        /// </summary>
        public DataTable Efile_HSNBreakupPurchase(PropertyCls Property)
        {
            SqlDataProvider dd = new SqlDataProvider();

            SqlParameter[] parameters = new SqlParameter[] {dd.CreateInitializedParameter("@P_FY", DbType.String,Property.FY),
                                                            dd.CreateInitializedParameter("@P_DT1", DbType.DateTime,Property.XDT1),
                                                            dd.CreateInitializedParameter("@P_DT2", DbType.DateTime,Property.XDT2),
                                                            dd.CreateInitializedParameter("@p_gstyn", DbType.String,Property.ACTIVEYN),
                                                            dd.CreateInitializedParameter("@p_companycode", DbType.String,Property.COMPANYCODE)
                                                          };
            return SqlHelper.ExecuteDataTable(dd.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "Efile_HSNBreakup", parameters);

        }
    }
}
