/*
 * Moves farm and paddock data between the database and the in-memory GenericData, in one of two
 * schemas chosen by DBMan.IsPAM: Farms and PdkStats, or DataGroups and DataAreas. Load saves the
 * client first, then each farm, recording its database ID against its UID so each paddock can be
 * hung under its farm. Register gives a new farm or paddock a numeric ID, inserts its row and
 * records that ID in the ID table; a paddock's farm is registered first when its row is not in the
 * database. The delete, update and copy methods work down from farm to paddock and find rows by
 * UID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using MelviDex;
using Fenleza.Common;

namespace Fenleza.Data
{
    internal static class DBGeneric
    {
		public static GenericData Load()
		{
			 GenericData res=new GenericData();
			
			// The client is saved before any farm, since every farm is created with cli.UID as its
			// owner.
			SMClient cli = new SMClient(res, DBMan.ClientGUID);
			cli.ID=DBMan.ClientID.ToString();
			cli.Name=DBMan.Client;
			cli.Save(); // кешируем самого себя
			
			// Farm ID as text, such as "12", to farm UID; each paddock finds its parent through
			// this table.
			Hashtable hashGroups=new Hashtable();

			// Any exception stops the load and is logged, and Load still returns the part built up
			// to that point.
			try
			{
                // One joined query gives a row per current paddock with its farm's columns
                // repeated, sorted by farm and paddock name.
                if (DBMan.IsPAM)
                {
                    // Select groups & paddocks.
                    string query = (
                        "SELECT " +
                        "Farms.[Farm] AS [Group], " +
                            "Farms.[FarmID] AS [FID], " +
                            "Farms.[GUID] AS [FUID], " +
                            "PdkStats.[Pdk] AS [Area], " +
                            "PdkStats.[IsCurrent] AS [bActive], " +
                            "PdkStats.[PdkID] AS PdkID, " +
                            "PdkStats.[GUID] AS [PUID] " +
                        "FROM Farms LEFT JOIN PdkStats ON Farms.[FarmID]=PdkStats.[FarmID] " +
                            DBMan.GetWHERE("PdkStats") + " " + DBMan.PDK_IS_CURRENT + 
                            " AND PdkStats.PdkID > 0 AND PdkStats.FarmID > 0 " +
                        "ORDER BY Farms.Farm, PdkStats.Pdk");

                    DBMan.SelectFirst("Farms", "WHERE FarmID<0");
                    DBMan.SelectFirst("PdkStats", "WHERE FarmID<0");
                    DataTable tbl = DBMan.Select(query);

                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        DataRow row = tbl.Rows[i];

                        // Get farm's GUID.
                        Guid farmGuid;
                        // A row without a GUID gets a new random one, so that farm's UID differs
                        // from one load to the next; the same holds for paddocks below.
                        if (row["FUID"] == DBNull.Value)
                            farmGuid = Guid.NewGuid();
                        else
                            farmGuid = new Guid((string)row["FUID"]);

                        // Create farm		
                        SMFarm farm = null;
                        // A farm is created only at the first row of its FID; later rows of the
                        // same farm reuse the UID already recorded.
                        if (!hashGroups.ContainsKey(((int)row["FID"]).ToString()))
                        {
                            farm = new SMFarm(res, farmGuid, cli.UID);
                            farm.Name = (string)row["Group"];
                            farm.ID = ((int)row["FID"]).ToString();

                            hashGroups.Add(farm.ID, farm.UID);
                            farm.Save();
                        }
                        else farm = res[(Guid)hashGroups[((int)row["FID"]).ToString()]] as SMFarm;

                        // Get paddock's GUID.
                        Guid pdkGuid;
                        if (row["PUID"] == DBNull.Value)
                            pdkGuid = Guid.NewGuid();
                        else
                            pdkGuid = new Guid((string)row["PUID"]);

                        // Create paddock.
                        string fid = ((int)row["FID"]).ToString();
                        SMPaddock pdk = new SMPaddock(res, pdkGuid, (Guid)hashGroups[fid]);
                        pdk.Name = (string)row["Area"];
                        pdk.ID = ((int)row["PdkID"]).ToString();
                        pdk.Save();
                    }
                }
                else
                {
                    // Select groups.
                    string query = "SELECT * FROM DataGroups";
                    // Under PAM8 only the rows of the current client are read; other versions read
                    // the whole table.
                    if (DBMan.MasterVersion == PAMVersion.PAM8) query = "SELECT * FROM DataGroups WHERE ClientID=" + DBMan.ClientID.ToString();
                    DataTable grpTbl = DBMan.Select(query);
					foreach (DataRow row in grpTbl.Rows)
					{
						// A row without a GUID throws on this cast, which ends the load through
						// the catch below.
						Guid guid=new Guid((string)row["GUID"]);
						SMFarm farm = new SMFarm(res, guid, cli.UID);
						farm.Name=(string)row["Group"];
						farm.ID = ((int)row["GroupID"]).ToString();

                        // Two groups with the same GroupID make Add throw, ending the load at this
                        // point.
                        hashGroups.Add(farm.ID, farm.UID);
                        farm.Save();
                    }

                    // Select paddocks.
                    query = "SELECT * FROM DataAreas";
                    if (DBMan.MasterVersion == PAMVersion.PAM8) query = "SELECT * FROM DataAreas WHERE ClientID=" + DBMan.ClientID.ToString();
                    DataTable pdkTbl = DBMan.Select(query);
					SMFarm unknownFarm = null;
					SMPaddock unknownPdk = null;
                    foreach (DataRow row in pdkTbl.Rows)
                    {
						Guid pdkGuid=new Guid((string)row["GUID"]);
						// Compared as text because hashGroups keys are farm.ID strings; a null
						// GroupID gives "", which matches no farm.
						string grpID=row["GroupID"].ToString();
                        if (!hashGroups.ContainsKey(grpID))
                        {
							// All paddocks without a loaded group share one Unknown farm, created
							// when the first such paddock is met.
							if(unknownFarm==null)
							{
								//ищем свободное имя для хозяйства "Unknown"
								string nm="Unknown"; int i=0; while(DBMan.Count("DataAreas", "WHERE [Group]=" + DBMan.Quote(nm))>0)
								{
									// Tries "Unknown", then "Unknown (1)", "Unknown (2)" and so
									// on, until no DataAreas row already carries that group name.
									i++;
									nm="Unknown ("+i+")";
								}

								unknownFarm=new SMFarm(res, Guid.NewGuid(), cli.UID);
								unknownFarm.Name = nm;
								unknownFarm.Save();
                                // Register inserts the farm and sets its ID, which the GroupID
                                // update below parses; without it the parse fails.
                                Register(unknownFarm);
							}
							unknownPdk=new SMPaddock(res, pdkGuid, unknownFarm.UID);
							// The paddock's row is moved to the Unknown farm in the database, so
							// the next load finds its group.
							UpdateQuery q = new UpdateQuery("DataAreas", "WHERE AreaID=" + new DBInt(row["AreaID"]));
							q.Add("GroupID", Int32.Parse(unknownFarm.ID));
							q.Add("Group", unknownFarm.Name);
							DBMan.Exec(q);
						}
						else
						{
							unknownPdk=new SMPaddock(res, pdkGuid, (Guid)hashGroups[grpID]);
						}
						unknownPdk.Name = (string)row["Area"];
						unknownPdk.ID = row["AreaID"].ToString();
						unknownPdk.Save();
					}
				}
			}
			catch(Exception ex)
			{
				Log.Err("Smart Machines failed to load Core Data Model", ex);
			}
			return res;
		}
		/// <summary>
		/// Добавляет парошню в базу данных.
		/// </summary>
		/// <param name="pdk">Парошня</param>
		public static void Register(SMPaddock pdk)
		{
            // Under PAM the farm must be in Farms first, because its ID is written into the
            // paddock row below.
            if (DBMan.IsPAM) 
            {
                // Check if farm exists inside the DB.
				if (!DBMan.Exists("Farms", pdk.Farm.UID)) Register(pdk.Farm);

                // Create new query.
                InsertQuery q = new InsertQuery("PdkStats");

                int AreaID, nextID, max_pdk_id, max_farm_id;
                max_pdk_id = DBMan.GetMaxInt("PdkStats", "PdkID");
                max_farm_id = DBMan.GetMaxInt("Farms", "FarmID");
                nextID = DBMan.GetNextPrimaryID();
                // Farms and paddocks take IDs from one range: the new ID is one past the larger of
                // both maxima, and never below the next primary ID. With paddocks up to 40, farms
                // up to 55 and next ID 50 it is 56; with next ID 70 it is 70.
                if (max_pdk_id + 1 < nextID) max_pdk_id = nextID - 1;
				if (max_pdk_id > max_farm_id) AreaID = max_pdk_id + 1;
				else AreaID = max_farm_id + 1;

				// The paddock's ID is replaced by the new one before the insert.
				pdk.ID = AreaID.ToString();

                // Fields.
                q.Add("ClientID", DBMan.ClientID);
                q.Add("PdkID", AreaID);
                q.Add("FarmID", pdk.Farm.ID);
                q.Add("Pdk", pdk.Name);
                q.Add("IsCurrent", true);
                q.Add("AArea", 20);
                q.Add("Size", 20);
                q.Add("DseArea", 20);
                q.Add("InCrop", false);
                q.Add("SeedArea", 20);
                q.Add("NumOfRows", 0);
                q.Add("AvRowLength", 0);
                q.Add("TotalPlants", 0);
                q.Add("Irrigated", false);
                // Local time of the insert.
                q.Add("LifeBegin", DateTime.Now);
                q.Add("PlantsPerHa", 0);
                q.Add("InCropThisYear", 0);
                q.Add("URI", DBURI.Val);
				q.Add("IsIndicatorPdk", false);
				q.Add("IsOnMilkingPlatform", false);
				q.Add("IsPartOfTheRunOff", false);
				q.Add("HasADG", true);
				q.Add("IsDeerFenced", false);
                q.Add("GUID", pdk.UID);
                DBMan.Exec(q);

                // Record in "ID" table ID-value.
                DBMan.SetLastID("AreaID", AreaID);
                // Both counters move only after the insert ran, so an insert that throws leaves
                // them where they were; the next call starts above AreaID.
                DBMan.SetNextPimaryID(AreaID + 1);
            }
            else
            {
                // Check if farm exists inside the DB.
				if (!DBMan.Exists("DataGroups", pdk.Farm.UID)) Register(pdk.Farm);

                // Create new query.
                InsertQuery q = new InsertQuery("DataAreas");

                int AreaID;
                // Here the next ID comes only from the ID table's last AreaID, not from the rows
                // in DataAreas.
                AreaID = DBMan.GetLastID("AreaID");
                AreaID++;

				pdk.ID = AreaID.ToString();

                // Fields.
                q.Add("AreaID", AreaID);
                q.Add("GroupID", pdk.Farm.ID);
                // The farm's name is stored in each paddock row too; Update(SMFarm) rewrites it
                // when the farm is renamed.
                q.Add("Group", pdk.Farm.Name);
                q.Add("Area", pdk.Name);
                q.Add("ClientID", DBMan.ClientID);
                q.Add("GUID", pdk.UID);
                DBMan.Exec(q);

                // Record in "ID" table ID-value.
                DBMan.SetLastID("AreaID", AreaID);
            }
        }

        /// <summary>
        /// Добавляет хозяйство в базу данных.
        /// </summary>
        /// <param name="farm">Хозяйство</param>
        public static void Register(SMFarm farm)
        {
            if(DBMan.IsPAM)
            {
                // Create new query.
                InsertQuery q = new InsertQuery("Farms");

                int AreaID, max_farm_id, max_pdk_id, nextID;
                max_pdk_id = DBMan.GetMaxInt("PdkStats", "PdkID");
                max_farm_id = DBMan.GetMaxInt("Farms", "FarmID");
				// A negative maximum starts at the fixed value 2187; otherwise the ID is one past
				// the larger maximum. Example: paddocks up to 30 and farms up to 10 give 31.
				if (max_farm_id < 0) AreaID = 2187;
				else
					if (max_pdk_id > max_farm_id) AreaID = max_pdk_id + 1;
					else AreaID = max_farm_id + 1;
				nextID = DBMan.GetNextPrimaryID();
				// The next primary ID wins when larger: with 31 above and next ID 40 the farm gets
				// 40.
				if (nextID>AreaID) AreaID = nextID;

				farm.ID = AreaID.ToString();

                // Fields.
                q.Add("ClientID", DBMan.ClientID);
                q.Add("FarmID", AreaID);
                q.Add("Farm", farm.Name);
                q.Add("URI", DBURI.Val);
                q.Add("GUID", farm.UID);
                DBMan.Exec(q);

                // Record in "ID" table ID-value.
                DBMan.SetLastID("GroupID", AreaID);
                // The next primary ID moves past this farm, so the next paddock or farm doesn't
                // reuse it.
                DBMan.SetNextPimaryID(AreaID + 1);
            }
            else
            {
                // Create new query.
                InsertQuery q = new InsertQuery("DataGroups");

                int AreaID;
                // As for paddocks, only the ID table's last GroupID sets the new ID.
                AreaID = DBMan.GetLastID("GroupID");
                AreaID++;

				farm.ID=AreaID.ToString();

                // Fields.
                q.Add("GroupID", AreaID);
                q.Add("Group", farm.Name);
                q.Add("ClientID", DBMan.ClientID);
                q.Add("GUID", farm.UID);
                DBMan.Exec(q);

                // Record in "ID" table ID-value.
                DBMan.SetLastID("GroupID", AreaID);
            }
        }

        /// <summary>
        /// Delete single paddock by UID.
        /// </summary>
        /// <param name="APaddockUID">Paddock UID</param>
        public static void DeletePaddock(Guid APaddockUID)
        {
            // The integer AreaID is found by UID in DataAreas, then its VRT projects go through
            // DBVRT.Delete before the paddock row itself is deleted.
            int id = DBMan.IDOf("DataAreas", "AreaID", APaddockUID);
            DataTable tbl = DBMan.Select("SELECT [GUID] AS UID FROM VRTProjects WHERE [FieldID]=" + id.ToString());
            foreach (DataRow row in tbl.Rows)
            {
                Guid vrgd = new Guid((string)row[0]);
                DBVRT.Delete(vrgd);
            }
            DBMan.Delete("DataAreas", "WHERE AreaID=" + id.ToString());
        }

        /// <summary>
        /// Deletes single farm by UID.
        /// </summary>
        /// <param name="AFarmUID">Farm UID</param>
		public static void DeleteFarm(Guid AFarmUID)
		{
			int id = DBMan.IDOf("DataGroups", "GroupID", AFarmUID);
			// Each paddock of the group is deleted with its VRT projects before the group row.
			DataTable tbl = DBMan.Select("SELECT [GUID] AS UID FROM DataAreas WHERE [GroupID]=" + id.ToString());
			foreach (DataRow row in tbl.Rows)
			{
				Guid pdk_uid = new Guid(row[0].ToString());
				DeletePaddock(pdk_uid);
			}
			DBMan.Delete("DataGroups", "WHERE [GroupID]=" + id.ToString());
		}

        /// <summary>
        /// Updates single farm in DBMan. Assumes that owner is master client (PDPLite assumes that DBMan = local database of PDPLite).
        /// </summary>
        /// <param name="AFarm">Farm</param>
		public static void Update(SMFarm AFarm)
		{
            // Create "update" query.
            UpdateQuery upd = new UpdateQuery("DataGroups", "WHERE [GUID]=" + DBValueQuery.UIDToString(AFarm.UID));
            upd.Add("Group", AFarm.Name);
            // The group row is renamed before the paddocks' copies of the name.
            DBMan.Exec(upd);
            // Its paddocks keep the farm's name too.
            OleDbCommand cmd = new OleDbCommand("UPDATE DataAreas SET [Group]=? WHERE [GroupID]=?", DBMan.GetConnection("DataAreas"));
            // OleDb binds ? placeholders by position, not name, so these two must stay in the
            // order of the SQL text.
            cmd.Parameters.AddWithValue("@Group", AFarm.Name);
            cmd.Parameters.AddWithValue("@GroupID", DBMan.IDOf("DataGroups", "GroupID", AFarm.UID));
            cmd.ExecuteNonQuery();
		}

        /// <summary>
        /// Updates single paddock in DBMan. Assumes that owner is master client (PDPLite assumes that DBMan = local database of PDPLite).
        /// </summary>
        /// <param name="APaddock">Paddock</param>
		public static void Update(SMPaddock APaddock)
		{
            // Create "update" query.
            UpdateQuery upd = new UpdateQuery("DataAreas", "WHERE [GUID]=" + DBValueQuery.UIDToString(APaddock.UID));
            upd.Add("Area", APaddock.Name);
            // Only the name is written; the row is matched by its GUID.
            DBMan.Exec(upd);
		}

        /// <summary>
        /// Register single paddock and it's farm & client in new SMData.
        /// </summary>
        /// <param name="APrototype">Farm prototype</param>
        /// <param name="ADestination">Destination data</param>
        public static void Copy(SMPaddock APrototype, GenericData ADestination)
        {
            // Nothing is copied when the paddock is already in ADestination; its farm, and then
            // the farm's client, are copied only when absent, and a farm already there stops the
            // check of its client.
            if (!ADestination.Contains(APrototype))
            {
                SMPaddock pdk = new SMPaddock(ADestination, APrototype);
                pdk.Save();
                //
                if (!ADestination.Contains(APrototype.Farm))
                {
                    SMFarm farm = new SMFarm(ADestination, APrototype.Farm);
                    farm.Save();
                    //
                    if (!ADestination.Contains(APrototype.Farm.Client))
                    {
                        SMClient client = new SMClient(ADestination, APrototype.Farm.Client);
                        client.Save();
                    }
                }
            }
        }
	}
}
