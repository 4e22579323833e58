/*
 * Wraps ADO.NET access to SQL Server. It has query helpers that return a DataSet, a DataTable or
 * an open SqlDataReader, non-query helpers that run a statement inside a transaction, and two
 * lookups that test whether a user id exists in LOGINMASTER. Most methods build a fresh
 * SqlConnection from the ConnectionString app setting and swallow errors, returning an empty
 * result, 0 or false; the user lookups rethrow instead. The static Conn, cmd, dr, Tran and
 * _success fields are shared by every caller, and opendb and ddlOperationOld rely on Conn being
 * assigned before they run.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

public class connect
{
    /// <summary>
    /// Shared across all calls: opendb and ddlOperationOld use Conn, cmd and dr, and
    /// U_ExecuteNonQuery stores its transaction in Tran.
    /// </summary>
    public static SqlConnection Conn;
    public static SqlCommand cmd = new SqlCommand();
    public static SqlDataReader dr;
    public static SqlTransaction Tran;
	public connect()
	{
	}
    public bool smile()
    {
        return true;
    }

    /// <summary>
    /// Opens the shared Conn if it is closed and points the shared cmd at it with the given text.
    /// Any exception, including one from opening, yields false instead of propagating.
    /// </summary>
    static private bool opendb(String p_SqlQuery)
    {
        try
        {
            if (Conn.State == ConnectionState.Closed)
                Conn.Open();
            cmd.Cancel();            
            cmd.Connection = Conn;
            cmd.CommandText = p_SqlQuery;
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool ddlOperationOld(string sql)   // only for ddl operations
    {
        if (opendb(sql))
        {            
            try
            {
                // Releases a reader left on the shared dr before the connection is reused. Any
                // exception, such as when dr is null, is ignored.
                dr.Dispose();               
            }
            catch
            {

            }
            try
            {
                cmd.ExecuteNonQuery();
                // The shared connection is closed on every outcome, so the next opendb call
                // reopens it.
                Conn.Close();
                return true;
            }
            catch
            {
                Conn.Close();
                return false;
            }
        }
        else
        {
            Conn.Close();
            return false;
        }
    }

    /// <summary>
    /// Runs one statement on its own connection inside a transaction and returns the
    /// ExecuteNonQuery count. A blank query is skipped and returns 0, and a failure rolls back and
    /// is not rethrown.
    /// </summary>
    public static int ddlOperation(string p_SqlQuery)   // only for ddl operations
    {
        SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
        SqlCommand cmd=new SqlCommand();
        if (Conn.State == ConnectionState.Closed)
            Conn.Open();
        SqlTransaction Tran;
        Tran = Conn.BeginTransaction();
        int results=0;
        try
        {
            if (p_SqlQuery.Trim().Length > 0)
            {
                cmd.Cancel();
                cmd.Connection = Conn;                
                cmd.CommandText = p_SqlQuery;
                cmd.Transaction = Tran;
                results = cmd.ExecuteNonQuery();
                Tran.Commit();
            }

        }
        catch
        {
            Tran.Rollback();            
        }
        finally
        {
            // Runs on every path, so the transaction and connection are released even after a
            // rollback.
            Tran.Dispose();
            Conn.Close(); 
           
        }
        return results;
    }
    /// <summary>
    /// Fill opens and closes the connection itself. Any error returns a DataSet with no tables, so
    /// callers must check Tables.Count before indexing.
    /// </summary>
    public static DataSet selectSqlQuery(String p_SqlQuery)
    {
        DataSet ds = new DataSet();
        try
        {
            SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);   
            SqlDataAdapter sqlDTAdapter;
            DataSet datasetInfo = new DataSet();            
            sqlDTAdapter = new SqlDataAdapter(p_SqlQuery,Conn);            
            sqlDTAdapter.Fill(datasetInfo);
            return datasetInfo;
        }
        catch
        {
            return ds;
        }
        finally
        {           
        }
    }

    /// <summary>
    /// Same pattern as selectSqlQuery but fills a single DataTable; an error returns an empty table
    /// with no columns.
    /// </summary>
    public static DataTable selectQryDt(String p_SqlQuery)
    {
        DataTable dt = new DataTable();
        try
        {
            SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
            SqlDataAdapter sqlDTAdapter;
            DataTable datasetInfo = new DataTable();
            sqlDTAdapter = new SqlDataAdapter(p_SqlQuery, Conn);
            sqlDTAdapter.Fill(datasetInfo);
            return datasetInfo;
        }
        catch
        {
            return dt;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Returns a live reader. CommandBehavior.CloseConnection ties the connection's lifetime to the
    /// reader, so the caller must close the reader. On failure it returns null.
    /// </summary>
    public static SqlDataReader selectProc(String p_SqlQuery)
    {
        DataSet ds = new DataSet();        
        SqlConnection Conn = null;
        SqlDataReader dr = null;
        try
        {
            Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);   
            SqlCommand sqlCmd = new SqlCommand(p_SqlQuery);
            sqlCmd.Connection = Conn;
            Conn.Open();
            dr = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
            return dr;
        }
        catch
        {
           return dr;
        }
        finally
        {
            // Closes the connection only when no reader was created; once a reader exists, closing
            // is left to it.
            if (dr == null && Conn != null)
                Conn.Close();
        }
    }

   #region EXECUTE SQL QUERY
   internal static DataSet U_ExecuteQuery(String p_SqlQuery)
   {
       DataSet ds = new DataSet();
       try
       {
           SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
           DataSet datasetInfo = new DataSet();
           SqlDataAdapter sqlDTAdapter = new SqlDataAdapter(p_SqlQuery, Conn);
           sqlDTAdapter.Fill(datasetInfo);
           return datasetInfo;
       }
       catch
       {           
           return ds;
       }
   }

   /// <summary>
   /// Runs the statement in a transaction stored in the shared Tran field and returns the
   /// affected-row count, or 0 when any step throws.
   /// </summary>
   internal static int U_ExecuteNonQuery(String p_SqlQuery)
   {
       int results = 0;
       SqlConnection Conn = null;
       try
       {
           Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
           Conn.Open();
           Tran = Conn.BeginTransaction();
           SqlCommand sqlCmd = new SqlCommand(p_SqlQuery, Conn);
           sqlCmd.Transaction = Tran;
           results = sqlCmd.ExecuteNonQuery();
           Tran.Commit();
       }
       catch
       {
           // After Commit or Rollback a SqlTransaction's Connection becomes null, so this check
           // skips rolling back a transaction that has already completed.
           if (Tran != null && Tran.Connection != null)
               Tran.Rollback();
       }
       finally
       {
           if (Conn != null)
               Conn.Close();
       }
       return results;
   }
   #endregion

   /// <summary>
   /// Shared result flag for both user lookups; each one resets it at the start.
   /// </summary>
   public static Boolean _success = false;
   /// <summary>
   /// Uses a parameterized query. A null id becomes DBNull, and USERID = NULL matches no row under
   /// standard SQL comparison, so the result is false. Exceptions propagate to the caller.
   /// </summary>
   public static bool CheckUserAvaliable(string p_UserId)
   {
       _success = false;
       try
       {
           SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
           String squery = "SELECT * FROM LOGINMASTER WHERE USERID=@USERID";
           SqlCommand qCmd = new SqlCommand(squery, Conn);
           qCmd.Parameters.AddWithValue("@USERID", (object)p_UserId ?? DBNull.Value);
           DataSet ds = new DataSet();
           SqlDataAdapter sqlDTAdapter = new SqlDataAdapter(qCmd);
           sqlDTAdapter.Fill(ds);
           if (ds.Tables[0].Rows.Count > 0)
           {
               _success = true;
           }
       }
       catch
       {
           throw;
       }
       return _success;
   }    

   /// <summary>
   /// Same check using a reader: it opens the connection itself, needs only the first row, and in
   /// finally closes the reader before the connection.
   /// </summary>
   public static bool CheckUserAvaliableWithDr(string p_UserId)
   {
       _success = false;
       SqlConnection Conn = null;
       SqlDataReader dr = null;
       try
       {
           Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
           String squery = "SELECT * FROM LOGINMASTER WHERE USERID=@USERID";
           SqlCommand qCmd = new SqlCommand(squery,Conn);
           qCmd.Parameters.AddWithValue("@USERID", @p_UserId);
           if (Conn.State == ConnectionState.Closed)
               Conn.Open();          
           dr = qCmd.ExecuteReader();
           if (dr.Read())
           {
               string U_ID = dr["USERID"].ToString();
               _success = true;
           }            
       }
       catch
       {
           throw;
       }
       finally
       {
           if (dr != null)
               dr.Close();
           if (Conn != null)
               Conn.Close();           
       }
       return _success;
   }
}
