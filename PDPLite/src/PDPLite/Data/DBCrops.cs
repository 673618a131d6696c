using System;
using System.Collections;
using System.Data;
using Fenleza.Data;
using MelviDex;

namespace PDPLite.Data
{
	/// <summary>
	/// Summary description for DBCrops.
	/// </summary>
	internal static class DBCrops
	{
        /// <summary>
        /// Registers crop in DBMan. Assumes that crop owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="ACrop">Crop</param>
        public static void Register(SMCrop ACrop)
        {
            // Get next ID.
            int crop_id = DBMan.GetLastID("CropID");
            if (crop_id < 0)
            {
                crop_id = 100;
                InsertQuery q = new InsertQuery("ID");
                q.Add("KeyName", "CropID");
                q.Add("ID", crop_id);
                q.Add("ClientID", (int)0);
                DBMan.Exec(q);
            }
            else
            {
                crop_id++;
                DBMan.SetLastID("CropID", crop_id);
            }
            // Create new query.
            InsertQuery crop_q = new InsertQuery("CropNames");
            crop_q.Add("CropID", crop_id);
            crop_q.Add("ClientID", (int)0);
            crop_q.Add("CropName", ACrop.Name);
            crop_q.Add("GUID", ACrop.UID);
            DBMan.Exec(crop_q);
        }

        /// <summary>
        /// Registers variety in DBMan. Assumes that variety owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="AVariety">Variety</param>
        public static void Register(SMVariety AVariety)
        {
            // Get next ID.
            int var_id = DBMan.GetLastID("VarietyID");
            if (var_id < 0)
            {
                var_id = 100;
                InsertQuery q = new InsertQuery("ID");
                q.Add("KeyName", "VarietyID");
                q.Add("ID", var_id);
                q.Add("ClientID", (int)0);
                DBMan.Exec(q);
            }
            else
            {
                var_id++;
                DBMan.SetLastID("VarietyID", var_id);
            }
            // Create new SQL query.
            InsertQuery var_q = new InsertQuery("CropVarieties");
            var_q.Add("VarietyID", var_id);
            // Get crop id by cropref.
            int crop_id = DBMan.IDOf("CropNames", "CropID", AVariety.CropRef);
            var_q.Add("CropID", crop_id);
            var_q.Add("ClientID", (int)0);
            var_q.Add("Variety", AVariety.Name);
            var_q.Add("GUID", AVariety.UID);
            DBMan.Exec(var_q);
        }
        
        /// <summary>
        /// Loads crops from DB.
        /// </summary>
        /// <returns>Generic data object with crops and varieties loaded.</returns>
        public static GenericData Load()
        {
			GenericData result = new GenericData();
			ArrayList loaded_crops = new ArrayList();

            // Select crops & varieties.
            DataTable table = DBMan.Select("SELECT CropNames.CropName AS Crop, CropNames.[GUID] AS CropUID, CropVarieties.Variety AS Variety, CropVarieties.[GUID] AS VarUID FROM CropNames LEFT JOIN CropVarieties ON CropNames.CropID=CropVarieties.CropID ORDER BY CropNames.CropName, CropVarieties.Variety");
            foreach (DataRow crop in table.Rows)
            {
                // Save crop.
                Guid c = new Guid((string)crop["CropUID"]);
                Guid v = Guid.Empty;
				if (crop["VarUID"] != System.DBNull.Value) v = new Guid((string)crop["VarUID"]);
                SMCrop generic_crop;
                if (!loaded_crops.Contains(c))
                {
                    generic_crop = new SMCrop(result, c, DBMan.SafeStr(crop["Crop"]));
                    generic_crop.Save();
                    loaded_crops.Add(c);
                }
                else generic_crop = result[c] as SMCrop;
                // Save variety, if crop has any.
                if (v != Guid.Empty)
                {
                    SMVariety var = new SMVariety(generic_crop.Master, v);
                    var.CropRef = generic_crop.UID;
                    var.Name = DBMan.SafeStr(crop["Variety"]);
                    var.Save();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes single variety from DBMan. Assumes that variety owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="AVarUID">Variety UID</param>
        public static void DeleteVariety(Guid AVarUID)
        {
            DBMan.Delete("CropVarieties", "WHERE [GUID]=" + DBValueQuery.UIDToString(AVarUID));
        }

        /// <summary>
        /// Deletes crop from DBMan. Assumes that crop owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="ACropUID">Crop UID</param>
        public static void DeleteCrop(Guid ACropUID)
        {
            // Delete crop.
            int id = DBMan.IDOf("CropNames", "CropID", ACropUID);
            DBMan.Delete("CropVarieties", "WHERE CropID=" + id.ToString());
            DBMan.Delete("CropNames", "WHERE CropID=" + id.ToString());
        }

        /// <summary>
        /// Updates single crop in DBMan. Assumes that crop owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="ACrop">Crop</param>
        public static void Update(SMCrop ACrop)
        {
            // Create "update" query.
            UpdateQuery upd = new UpdateQuery("CropNames", "WHERE [GUID]=" + DBValueQuery.UIDToString(ACrop.UID));
            upd.Add("CropName", ACrop.Name);
            DBMan.Exec(upd);
        }

        /// <summary>
        /// Updates single variety in DBMan. Assumes that variety owner is master client (PDPLite assumes DBMan to be local database).
        /// </summary>
        /// <param name="AVar">Variety</param>
        public static void Update(SMVariety AVar)
        {
            // Create "update" query.
            UpdateQuery upd = new UpdateQuery("CropVarieties", "WHERE [GUID]=" + DBValueQuery.UIDToString(AVar.UID));
            upd.Add("Variety", AVar.Name);
            DBMan.Exec(upd);
        }
    }
}
