/*
 * Keeps signature-to-Erid pairs in a DataTable filled from a Signatures database table over OLE
 * DB. Callers look up, add or update pairs in memory, and Post writes the added and modified rows
 * back. Load must run before lookups, because `DSS` stays null until then; only Count allows for
 * that. GetAstralProjection maps each object's Erid to the stored GUID for those whose StrID is
 * known.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace MelviDex
{
	class SignatureAnalyser
	{
		/// <summary>
		/// Column 0 holds the signature and column 1 the Erid, matching the created table and the
		/// row indexing below.
		/// </summary>
		DataTable DSS;
		Hashtable GMap;

		public int Count
		{
			get
			{
				if(DSS == null)
					return 0;
				else
					return DSS.Rows.Count;
			}
		}

		public void Load()
		{
			DSS = new DataTable();
			LoadSignatures();
		}

		public void Post()
		{
			OleDbConnection con = Connect();
			con.Open();
			const String SQLSelect = "SELECT * FROM Signatures"; 
            const String SQLInsert = "INSERT INTO Signatures(Signature, Erid) VALUES (@s, @e)";

			OleDbDataAdapter ada = new OleDbDataAdapter(SQLSelect, con); 
            
            // Create OleDB Command for UPDATE 
            ada.UpdateCommand = new OleDbCommand("UPDATE Signatures SET Erid=@e WHERE Signature=@s"); 
            ada.UpdateCommand.Parameters.Add("@e", OleDbType.BSTR, 50, "Erid");
            ada.UpdateCommand.Parameters.Add("@s", OleDbType.BSTR, 100, "Signature"); 
            ada.UpdateCommand.Connection = con;
            // Create OleDB Command for INSERT 
            ada.InsertCommand = new OleDbCommand(SQLInsert); 
            ada.InsertCommand.Parameters.Add("@s", OleDbType.BSTR, 100, "Signature"); 
			ada.InsertCommand.Parameters.Add("@e", OleDbType.BSTR, 50, "Erid");
			ada.InsertCommand.Connection = con;
            
			// Only added and modified rows are sent. OLE DB binds parameters by position, so each
			// command adds its parameters in the order of its placeholders.
			ada.Update(DSS.Select(null, null, DataViewRowState.ModifiedCurrent | DataViewRowState.Added)); 
			con.Close();
		}

		public void Update(FPGeneric FPG)
		{
		}

		/// <summary>
		/// Doubles single quotes for the DataTable filter, so a'b becomes a''b; null turns into an
		/// empty string.
		/// </summary>
		static String EscapeFilterValue(String AValue)
		{
			if(AValue == null)
				return "";
			return AValue.Replace("'", "''");
		}

		public bool Contains(String ASignature)
		{
			DataRow[] cc = DSS.Select("Signature='" + EscapeFilterValue(ASignature) + "'");
			return cc.Length > 0;
		}

		public String GetErid(String ASignature)
		{
			DataRow[] cc = DSS.Select("Signature='" + EscapeFilterValue(ASignature) + "'");
			// Needs a match, because with none `cc[0]` throws; callers check Contains first.
			return (String)cc[0].ItemArray[1];
		}

		public Guid GetGuid(String ASignature)
		{
			// The stored Erid text must be in GUID format.
			return new Guid(GetErid(ASignature));
		}

		public void Add(String ASignature, String Erid)
		{
			DataRow row = DSS.NewRow();
			row[0] = ASignature;
			row[1] = Erid;
			DSS.Rows.Add(row);
		}

		public void Update(String ASignature, String Erid)
		{
			// Edits the existing row in place, which marks it modified for Post; an unknown
			// signature is added as a new row.
			if(Contains(ASignature))
			{
				DataRow[] cc = DSS.Select("Signature='" + EscapeFilterValue(ASignature) + "'");
				cc[0][1] = Erid;
				return;
			}
			Add(ASignature, Erid);
		}

		void LoadSignatures()
		{
			OleDbConnection con = Connect();
			con.Open();

			OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM Signatures", con);
			DSS = new DataTable("Signatures");
			try
			{
				adapter.Fill(DSS);
			}
			catch
			{
				CreateSignaturesTable(con);
				adapter.Fill(DSS);
			}
			con.Close();
		}

		void CreateSignaturesTable(OleDbConnection con)
		{
            string sql = "CREATE TABLE Signatures(  Signature TEXT(100) CONSTRAINT PK_Signature PRIMARY KEY, Erid TEXT(50))";
			OleDbCommand cmd = new OleDbCommand(sql, con);
			cmd.ExecuteNonQuery();
		}

		OleDbConnection Connect()
		{
			OleDbConnectionStringBuilder sb = new OleDbConnectionStringBuilder();
			sb.DataSource = "C:\\Pam6\\Pam.mdb";
			sb.Provider = "Microsoft.Jet.OLEDB.4.0";
			String connectionString = sb.ConnectionString;
			return new OleDbConnection(connectionString);
		}

		void Update(Hashtable t)
		{
		}

		public Hashtable GetAstralProjection(FPGeneric fpg)
		{
			Hashtable tt = new Hashtable(Count);
			Guid g1;
			foreach(FPDataObject d in fpg)
			{
				if(Contains(d.StrID))
				{
					g1 = GetGuid(d.StrID);
					// Hashtable.Add throws if two objects share an Erid.
					tt.Add(d.Erid, g1);
				}
			}
			return tt;
		}
	}
}
