using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using MelviDex;
using Fenleza.Data;

namespace PDPLite.Data
{
	/// <summary>
	/// Summary description for DBStartCheck.
	/// </summary>
	internal static class DBStartCheck
	{
        /// <summary>
        /// Checks if there are clients and formulae & connects first client found.
        /// </summary>
        /// <returns></returns>
        public static bool Check()
        {
            // Select the first client, it will become as the current one.
            OleDbConnection con = DBClients.GetConnection(); // Do NOT connect with "Connect()" from local DBMan!
            try
            {
                DataTable tbl = DBClients.Load();
                if (tbl.Rows.Count == 0)
                {
                    // No clients - add it.
                    if (!DBClients.InsertClientRecord(con, Properties.Resources.STR_CLIENTS_NEW_CLIENT, 3))
                        return false;
                }
                con.Close();
                // Fetch clients again.
                tbl = DBClients.Load();
                // Connect.
                int id = (int)new DBInt(tbl.Rows[0]["ClientID"]);
                DBMan.Connect(id);
                CheckFormulae();
            }
            catch (Exception ex)
            {
                ErrHnd.Handle("DBMan failed to connect DB", ex);
                return false;
            }
            finally
            {
                if (con.State == System.Data.ConnectionState.Open) con.Close();
            }
            return true;
        }

        /// <summary>
        /// Checks if formulae are present in DBMan. If there's no formulae, make one...
        /// </summary>
        /// <returns>True if formula was inserted.</returns>
        private static bool CheckFormulae()
        {
            int form_count = DBMan.Count("Formulae", "");
            if (form_count < 1)
            {
                InsertQuery ins = new InsertQuery("Formulae");
                ins.Add("ClientID", 0);
                // Generate random ID.
                System.Random rnd = new Random((int)DateTime.Now.Ticks & 0xFFFF);
                int frmID = rnd.Next(30000);
                ins.Add("SundID", frmID);
                DBMan.Exec(ins);
                return true;
            }
            return false;
        }
	}
}
