/*
 * Holds application-wide settings as public static fields that any code can read or overwrite at
 * any time, so a value set in one place is seen everywhere else in the process. Most are strings,
 * including numeric and date values, so callers must parse them. The connection string is read
 * from AppSettings in two ways: once into a field when the type initializes, and again on each
 * call to G_Conn.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using System.Configuration;

namespace QuaraVexBal
{
    /// <summary>
    /// This class has all the global variables
    /// </summary>
    public class MyGlobals
    {
        public static String G_FY = "20";
        public static String G_POSMID = string.Empty;
        /// <summary>
        /// Stored as text, not as a number, so it must be parsed before use in arithmetic.
        /// </summary>
        public static String G_SUDEXOCHARGES = "0.00";
        /// <summary>
        /// Starts as "N" until other code sets it.
        /// </summary>
        public static string G_ADMINYN = "N";
        public static string G_USERID = string.Empty;
        public static string G_USERNAME = string.Empty;
        public static string G_PASSWORD = string.Empty;
        public static string G_FIRMNAME = string.Empty;
        public static string G_ADDRESS1 = string.Empty;
        public static string G_ADDRESS2 = string.Empty;
        public static string G_ADDRESS3 = string.Empty;
        public static string G_STATECODE = "09";
        public static string G_STATENAME = "Uttar Pradesh";
        public static string G_PHONENO = "01234-567890";
        public static string G_FAXNO = string.Empty;
        public static string G_EMAILID = "support@vendor.example";
        public static string G_GSTIN = string.Empty;
        public static string G_FL1 = string.Empty;
        /// <summary>
        /// This field and G_FYTO hold dates as day-month-year strings, so they are not DateTime
        /// values.
        /// </summary>
        public static string G_FYFROM = "01-APR-2020";
        public static string G_FYTO = "31-MAR-2021";       
        public static string G_DATABASESERVER = string.Empty;
        public static string G_LAST3RATES_IN_SALEBILL = "4";
        public static string G_PRINTERPORT = "LPT1:";
        public static string G_BACKUPDRIVE = @"C:\";
        public static string G_MailInterval = "No Mail(s)";
        public static string G_DEFAULTPRN = string.Empty;
        public static string G_PYMTDUEDAYS = string.Empty;
        public static string G_ITEMCODE = string.Empty;
        public static string G_MAILINTERVAL = string.Empty;
        public static string G_SHORTAGEDEBIT = string.Empty;
        public static string G_SHORTAGECREDIT = string.Empty;
        public static string G_DAMAGEDEBIT = string.Empty;
        public static string G_DAMAGECREDIT = string.Empty;
        public static string G_EXCESSDEBIT = string.Empty;
        public static string G_EXCESSCREDIT = string.Empty;
        public static string G_PRNFIRMNAME = string.Empty;
        /// <summary>
        /// Read once when the class is first used and null if the key is missing. Reassigning this
        /// field does not change what G_Conn uses.
        /// </summary>
        public static string G_ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// The values run from 1 to 12, in line with DateTime.Month, so a cast between the two maps
        /// directly.
        /// </summary>
        public enum MonthEnum
        {
            January = 1,
            February = 2,
            March = 3,
            April = 4,
            May = 5,
            June = 6,
            July = 7,
            August = 8,
            September = 9,
            October = 10,
            November = 11,
            December = 12
        }

        static DataTable _sourceDT;

        /// <summary>
        /// Gives shared access to one DataTable. It stays null until a caller assigns it, and every
        /// reader sees the same instance.
        /// </summary>
        public static DataTable G_SourceDT
        {
            get { return _sourceDT; }
            set { _sourceDT = value; }
        }

        /// <summary>
        /// Reads the configuration key again on every call and returns a new SqlConnection that has
        /// not been opened. The caller has to open it and dispose of it.
        /// </summary>
        public static SqlConnection G_Conn()
        {
            SqlConnection sqlConn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            return sqlConn;
        }
    }
}
