/*
 * Fetches menu data for the UI by running named stored procedures and returning each result set as
 * a DataSet. Each method creates its own SqlDataProvider, copies menu text and sometimes the user
 * id from the given PropertyCls into SqlParameters, and passes them to SqlHelper.ExecuteDataset
 * with a connection built from Utility.AppConnection. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using QuaraVexPal;


namespace QuaraVexBal
{
    public class MenuAndRight
    {

        /// <summary>
        /// Passes both menu text and user id to the menuSub procedure, where the admin variant
        /// below passes menu text only.
        /// </summary>
        public DataSet GetSubMenu(PropertyCls Property)
        {
            SqlDataProvider sqlHelper = new SqlDataProvider();
            // The array length has to equal the number of slots filled below, since the whole
            // array goes to the procedure.
            SqlParameter[] sqlParms = new SqlParameter[2];
            sqlParms[0] = sqlHelper.CreateInitializedParameter("@P_MENUTEXT", DbType.String, Property.MENUNAME);
            sqlParms[1] = sqlHelper.CreateInitializedParameter("@P_USERID", DbType.String, Property.USERID);
            return SqlHelper.ExecuteDataset(sqlHelper.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "menuSub", sqlParms);
        }

        public DataSet MENU_POPULATE_SUBMENU_ADMIN(PropertyCls Property)
        {
            SqlDataProvider sqlHelper = new SqlDataProvider();
            SqlParameter[] sqlParms = new SqlParameter[1];
            sqlParms[0] = sqlHelper.CreateInitializedParameter("@P_MENUTEXT", DbType.String, Property.MENUNAME);
            return SqlHelper.ExecuteDataset(sqlHelper.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "MENU_POPULATE_SUBMENU_ADMIN", sqlParms);
        }

        /// <summary>
        /// Takes no input and calls the ExecuteDataset overload that has no parameter array.
        /// </summary>
        public DataSet MENU_POPULATE_MAINMENU_ADMIN()
        {
            SqlDataProvider sqlHelper = new SqlDataProvider();            
            return SqlHelper.ExecuteDataset(sqlHelper.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "MENU_POPULATE_MAINMENU_ADMIN");
        }

        /// <summary>
        /// Passes only the menu text to the menuOpenForm procedure.
        /// </summary>
        public DataSet OpenForm(PropertyCls Property)
        {
            SqlDataProvider sqlHelper = new SqlDataProvider();
            SqlParameter[] sqlParms = new SqlParameter[1];
            sqlParms[0] = sqlHelper.CreateInitializedParameter("@P_MENUTEXT", DbType.String, Property.MENUNAME);
            return SqlHelper.ExecuteDataset(sqlHelper.CreateConnection(Utility.AppConnection), CommandType.StoredProcedure, "menuOpenForm", sqlParms);
        }
    }
}
