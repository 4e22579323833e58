using System;
using System.Data;
using System.Data.SqlClient;

namespace QuaraVexBal
{
    /// <summary>
    /// Helpers shared by the forms and the business layer.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// The raw connection string: the "ConnectionString" setting of the program's App.config,
        /// as MyGlobals read it.
        /// </summary>
        public static string AppConnection
        {
            get { return MyGlobals.G_ConnectionString; }
        }

        /// <summary>
        /// True when the DataSet has a first table with at least one row.
        /// </summary>
        public static bool ValidateDataSet(DataSet p_DataSet)
        {
            return p_DataSet != null && p_DataSet.Tables.Count > 0 && p_DataSet.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// True when a connection to the database opens. It touches no controls, so it can run on a
        /// worker thread.
        /// </summary>
        public static bool isConnectionAvailable()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(AppConnection))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
