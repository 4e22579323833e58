using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex
{
    public static class Program
    {
        /// <summary>
        /// Brings the database up to date, signs in the user named by the "UserId" setting and opens
        /// the main menu. The program does not start for a user that UserMaster does not hold.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            string v_UserId = ConfigurationManager.AppSettings["UserId"];
            if (!Start(v_UserId))
            {
                MessageBox.Show("User " + v_UserId + " is not in the user master.", "QuaraVex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Application.Run(new MainMenu());
        }

        /// <summary>
        /// Creates what the database lacks, then fills MyGlobals from the user's UserMaster row and
        /// from the Setup row of G_FY; false when UserMaster has no such user.
        /// </summary>
        public static bool Start(string p_UserId)
        {
            DatabaseUpdate.UpdateDatabase();

            PropertyCls Property = new PropertyCls();
            Property.USERID = p_UserId;
            using (SqlDataReader dr = new SelectFromMasterList().AuthenticateUserId(Property))
            {
                if (!dr.Read())
                    return false;
                MyGlobals.G_USERID = dr["UserID"].ToString();
                MyGlobals.G_USERNAME = dr["UserName"].ToString();
                MyGlobals.G_ADMINYN = dr["adminyn"].ToString();
            }

            SqlParameter fy = new SqlDataProvider().CreateInitializedParameter("@P_FY", DbType.String, MyGlobals.G_FY);
            DataTable dt = SqlHelper.ExecuteDataTable(Utility.AppConnection, CommandType.Text, "SELECT * FROM Setup WHERE FY = @P_FY", fy);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                MyGlobals.G_FIRMNAME = row["FIRMNAME"].ToString();
                MyGlobals.G_ADDRESS1 = row["ADDRESS1"].ToString();
                MyGlobals.G_ADDRESS2 = row["ADDRESS2"].ToString();
                MyGlobals.G_ADDRESS3 = row["ADDRESS3"].ToString();
                MyGlobals.G_STATECODE = row["STATECODE"].ToString();
                MyGlobals.G_PHONENO = row["Phoneno"].ToString();
                MyGlobals.G_GSTIN = row["GSTIN"].ToString();
                // The screens put these into their date pickers' Text, which takes the pickers' dd/MM/yyyy.
                MyGlobals.G_FYFROM = Convert.ToDateTime(row["YEARFROM"]).ToString("dd/MM/yyyy");
                MyGlobals.G_FYTO = Convert.ToDateTime(row["YEARTO"]).ToString("dd/MM/yyyy");
            }
            return true;
        }
    }
}
