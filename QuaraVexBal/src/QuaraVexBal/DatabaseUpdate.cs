using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

namespace QuaraVexBal
{
    /// <summary>
    /// Brings the database up to what the program needs, at every start: the tables and columns of
    /// GlobalClass.g_ArrayTableList, the statements of GlobalClass.G_InsertUpdateMasterTable, then
    /// the procedures and seed rows of QuaraVex.sql, which ships inside this assembly.
    /// </summary>
    public class DatabaseUpdate
    {
        public static void UpdateDatabase()
        {
            using (SqlConnection conn = new SqlConnection(GlobalClass.g_ConnectionString))
            {
                conn.Open();
                CreateTables(conn);

                for (int i = 0; i < GlobalClass.G_InsertUpdateMasterTable.GetLength(0); i++)
                {
                    try
                    {
                        Execute(conn, GlobalClass.G_InsertUpdateMasterTable[i, 0]);
                    }
                    catch (SqlException ex) when (ex.Number == 2714 || ex.Number == 1779 || ex.Number == 2627 || ex.Number == 4917)
                    {
                        // The effect is already there: the constraint or primary key exists, the menu
                        // row exists, or, on a new database, there is no userrights_menuid_fk yet to
                        // disable or enable.
                    }
                }

                string script;
                using (StreamReader reader = new StreamReader(typeof(DatabaseUpdate).Assembly.GetManifestResourceStream("QuaraVex.sql")))
                {
                    script = reader.ReadToEnd();
                }
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                        Execute(conn, batch);
                }
            }
        }

        /// <summary>
        /// Creates each listed table that does not exist and adds each listed column that an
        /// existing table lacks. Rows of one table sit together; table names are matched without
        /// regard to case.
        /// </summary>
        private static void CreateTables(SqlConnection conn)
        {
            DataTable existing = new DataTable();
            new SqlDataAdapter("SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS", conn).Fill(existing);
            HashSet<string> tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in existing.Rows)
            {
                tables.Add(row["TABLE_NAME"].ToString());
                columns.Add(row["TABLE_NAME"] + "." + row["COLUMN_NAME"]);
            }

            string[,] list = GlobalClass.g_ArrayTableList;
            for (int i = 0; i < list.GetLength(0); )
            {
                string table = list[i, 0];
                List<string> definitions = new List<string>();
                for (; i < list.GetLength(0) && string.Equals(list[i, 0], table, StringComparison.OrdinalIgnoreCase); i++)
                {
                    if (!columns.Contains(table + "." + list[i, 1]))
                        definitions.Add("[" + list[i, 1] + "] " + list[i, 2] + (list[i, 3].Length > 0 ? "(" + list[i, 3] + ")" : "") + " " + list[i, 4]);
                }

                if (!tables.Contains(table))
                    Execute(conn, "CREATE TABLE [" + table + "] (" + string.Join(", ", definitions) + ")");
                else
                    foreach (string definition in definitions)
                        Execute(conn, "ALTER TABLE [" + table + "] ADD " + definition);
            }
        }

        private static void Execute(SqlConnection conn, string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
