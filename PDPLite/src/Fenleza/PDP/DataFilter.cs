/*
 * Holds a farm, pdk, season and crop filter that persists as one semicolon-separated string in the
 * "DataFilter" RegStr setting. Save writes the four IDs, and Load reads them back in the same
 * order, then looks up display names in tables chosen by DBMan.IsPAM. A negative ID stands for
 * "all", and an ID whose row can't be found is reset to -1.
 */
using System;
using System.Data;

using Fenleza.Common;
using Fenleza.Data;
using PDPLite.Properties;

namespace Fenleza.PDP {
public class DataFilter {
    public int FarmID;
    public string Farm;
    public int PdkID;
    public string Pdk;
    public int Season;
    public int CropID;
    public string Crop;

    public string StrSeason {
        get {
            // Zero or negative seasons show the all-seasons text, and season is never checked
            // against the database.
            if (Season > 0) return Season.ToString();
            return Resources.STR_ALL_SEASONS;
        }
    }

    public DataFilter() {
    }

    public void Save() {
        // The field order written here must match the indexes read in Load.
        RegStr reg = new RegStr("DataFilter", "-1;-1;-1;-1");

        // save the filters as the final string
        reg.Val = FarmID.ToString() + ";" + PdkID.ToString() + ";" + Season.ToString() + ";" + CropID.ToString();
    }

    public void Load() {
        RegStr reg = new RegStr("DataFilter", "-1;-1;-1;-1");
        CSVParser csv = new CSVParser(reg, ";");
        // Fields 0 to 3 map to FarmID, PdkID, Season and CropID, and a non-numeric field makes
        // Convert.ToInt32 throw.
        FarmID = Convert.ToInt32(csv[0]);
        PdkID = Convert.ToInt32(csv[1]);
        Season = Convert.ToInt32(csv[2]);
        CropID = Convert.ToInt32(csv[3]);

        if (FarmID < 0)
            Farm = "<" + DBMan.AllFarms + ">";
        else {
            DataRow dr;
            if (DBMan.IsPAM)
                dr = DBMan.Select("Farms", "FarmID", FarmID);
            else
                dr = DBMan.Select("DataGroups", "GroupID", FarmID);

            // must have deleted the farm
            if (dr == null) {
                // Resetting to -1 means the next Save stores "all" instead of the missing ID.
                FarmID = -1;
                Farm = "<All " + DBMan.FarmNamePlural + ">";
            } else if (DBMan.IsPAM)
                Farm = (string)dr["Farm"];
            else
                Farm = (string)dr["Group"];
        }

        if (PdkID < 0)
            Pdk = "<" + DBMan.AllPdks + ">";
        else {
            DataRow dr;
            if (DBMan.IsPAM)
                dr = DBMan.Select("PdkStats",
                    "PdkID", PdkID);
            else
                dr = DBMan.Select("DataAreas",
                    "AreaID", PdkID);

            // must have deleted the pdk
            if (dr == null) {
                PdkID = -1;
                Pdk = "<All " + DBMan.PdkNamePlural + ">";
            } else if (DBMan.IsPAM)
                Pdk = (string)dr["Pdk"];
            else
                Pdk = (string)dr["Area"];
        }

        // Outside PAM mode the crop name is always the all-crops text, though CropID keeps its
        // loaded value.
        if (CropID < 0 || !DBMan.IsPAM)
            Crop = Resources.STR_ALL_CROPS;
        else {
            DataRow dr = DBMan.Select("CropNames", 
                "CropID", CropID);

            // must have deleted the crop name
            if (dr == null) {
                CropID = -1;
                Crop = Resources.STR_ALL_CROPS;
            } else
                Crop = (string)dr["CropName"];
        }
    }
}

} // namespace PDP
