/*
 * Edits a DataFilter in place through farm, paddock, season and, in PAM mode, crop lists. Init
 * must be called after construction; it fills each list and preselects the entry whose ID matches
 * the filter's current value, or the leading "all" entry when none matches. Setting the farm
 * selection raises cbFarm_SelectedIndexChanged, which writes the farm into DF at once and refills
 * the paddocks from DF.FarmID. OK copies the remaining choices into DF and calls Save. Cancel
 * closes without Save, but farm changes already written into DF stay on the object. Reset sets
 * every ID to -1 and refills the lists.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Fenleza.Data;

namespace Fenleza.PDP
{
    public partial class FrmFilter : Form
    {
        /// <summary>
        /// Filter being edited; the caller reads it back after the dialog closes.
        /// </summary>
        public DataFilter DF;

        public FrmFilter(DataFilter AFilter)
        {
            InitializeComponent();
            DF = AFilter;
        }

        #region init
        public void Init()
        {
            FillFarms();
            FillSeasons();

            // Crop controls appear only in PAM mode, which also relabels the farm and paddock
            // captions with DBMan.FarmName and DBMan.PdkName.
            lbCrop.Visible = DBMan.IsPAM;
            cbCrop.Visible = DBMan.IsPAM;
            if( DBMan.IsPAM ) {
                FillCrops();
                lbFarm.Text = DBMan.FarmName + ":";
                lbPdk.Text = DBMan.PdkName + ":";
            }
            else {
                cbCrop.Visible = false;
                lbCrop.Visible = false;
            }
        }
        void FillFarms()
        {
            cbFarm.Items.Clear();

            DataTable dt = null;

            // PAM reads the Farms table; NH reads DataGroups for DBMan.ClientID only; other
            // versions read all DataGroups. Aliasing the columns to FarmID and Farm lets one loop
            // read every source.
            if( DBMan.IsPAM )
                dt = DBMan.Select("SELECT FarmID, Farm FROM Farms ORDER BY Farm");
            else if( DBMan.MasterVersion == PAMVersion.NH ) {
                dt = DBMan.MapSelect("SELECT GroupID AS [FarmID], [Group] AS [Farm] FROM DataGroups"+
                                     " WHERE ClientID="+DBMan.ClientID+
                                     " ORDER BY [Group]");
            }
            else
                dt = DBMan.MapSelect("SELECT GroupID AS [FarmID], [Group] AS [Farm] FROM DataGroups ORDER BY [Group]");

            // ID -1 marks "all farms"; idx stays 0 when DF.FarmID matches no row, selecting this
            // entry.
            cbFarm.Items.Add(new IDRef(-1, "<"+DBMan.AllFarms+">"));

            int farmid;
            int idx=0;
            int cidx;
            for( int i = 0; i < dt.Rows.Count; i++ ) {
                DataRow dr = dt.Rows[i];

                string farm = (string)dr["Farm"];
                farmid = (int)new DBInt(dr["FarmID"]);

                IDRef idr = new IDRef(farmid, farm);
                cidx = cbFarm.Items.Add(idr);
                // Example: if DF.FarmID is 7 and farm 7 is the third row, it lands at combo index
                // 3 after the "all" entry, and idx becomes 3.
                if( DF.FarmID == farmid )
                    idx = cidx;
            }   

            //Now Sort out the Index.
            cbFarm.SelectedIndex = idx;
        }

        void FillPaddocks()
        {
            cbPaddock.Items.Clear();
            cbPaddock.Items.Add(new IDRef(-1, "<"+DBMan.AllPdks+">"));

            string sql;
            int idx = 0;
            int cidx;
            // Zero or -1 (the "all" entry) lists every paddock, each labelled as farm name, a
            // slash, then paddock name.
            if( DF.FarmID <= 0 ) {
                DataTable dtf = null;
                if( DBMan.IsPAM ) {
                    sql = "SELECT Farms.Farm AS [Farm], PdkStats.Pdk AS [Pdk], PdkStats.FarmID AS [FarmID], PdkStats.PdkID AS [PdkID]"+
                          " FROM PdkStats LEFT JOIN Farms ON PdkStats.FarmID=Farms.FarmID"+
                          " ORDER BY Farms.Farm, PdkStats.Pdk";
                    dtf = DBMan.Select(sql);
                }
                else {
                    if( DBMan.MasterVersion == PAMVersion.NH ) {
                            sql = "SELECT DataGroups.[Group] AS [Farm], DataAreas.Area AS [Pdk], DataAreas.GroupID AS [FarmID], DataAreas.AreaID AS [PdkID]"+
                          " FROM DataAreas LEFT JOIN DataGroups ON DataAreas.GroupID=DataGroups.GroupID"+
                          " WHERE DataGroups.ClientID="+DBMan.ClientID+
                          " ORDER BY DataGroups.[Group], DataAreas.Area";
                    }
                    else
                        sql = "SELECT DataGroups.[Group] AS [Farm], DataAreas.Area AS [Pdk], DataAreas.GroupID AS [FarmID], DataAreas.AreaID AS [PdkID]"+
                          " FROM DataAreas LEFT JOIN DataGroups ON DataAreas.GroupID=DataGroups.GroupID"+
                          " ORDER BY DataGroups.[Group], DataAreas.Area";

                    dtf = DBMan.MapSelect(sql);
                }

                for( int f = 0; f < dtf.Rows.Count; f++ ) {
                    DataRow dr = dtf.Rows[f];

                    // The LEFT JOIN gives a null farm name for paddocks without a farm row; those
                    // paddocks are left out.
                    if( dr["Farm"] != DBNull.Value ) {
                        int pdkid = (int)new DBInt(dr["PdkID"]);
                        cidx = cbPaddock.Items.Add(new IDRef(pdkid, (string)dr["Farm"] + "/" + (string)dr["Pdk"]));
                        if( pdkid == DF.PdkID )
                            idx = cidx;
                    }
                }
            }
            else { //We have a Farm Selected..
                // With a farm chosen, only that farm's paddocks are listed, by paddock name alone.
                DataTable dtp;
                if( DBMan.IsPAM ) {
                    sql = "SELECT PdkStats.Pdk AS [Pdk], PdkStats.PdkID AS [PdkID] FROM PdkStats"+
                      " WHERE PdkStats.FarmID=" + DF.FarmID +
                      " ORDER BY PdkStats.Pdk";

                    dtp = DBMan.Select(sql);
                }
                else
                {
                     sql = "SELECT DataAreas.Area AS [Pdk], DataAreas.AreaID AS [PdkID] FROM DataAreas"+
                      " WHERE DataAreas.GroupID=" + DF.FarmID +
                      " ORDER BY DataAreas.Area";

                    dtp = DBMan.MapSelect(sql);
                }

                for( int p = 0; p < dtp.Rows.Count; p++ ) {
                    DataRow dr = dtp.Rows[p];

                    int pdkid = (int)new DBInt(dr["PdkID"]);
                    cidx = cbPaddock.Items.Add(new IDRef(pdkid, (string)dr["Pdk"]));
                    if( pdkid == DF.PdkID )
                        idx = cidx;
                }
            }
            // Falls back to the "all paddocks" entry at index 0 when DF.PdkID is not in the list,
            // for example after switching farms.
            cbPaddock.SelectedIndex = idx;
        }

        void FillSeasons()
        {
            cbSeason.Items.Clear();
            cbSeason.Items.Add(PDPLite.Properties.Resources.STR_ALL_SEASONS);
            // Years run from the current year down to 1986, after the "all seasons" entry.
            for( int i = System.DateTime.Now.Year; i > 1985; i-- )
                cbSeason.Items.Add(i.ToString());

            // The season is matched by its string form against the listed items.
            cbSeason.SelectedItem = DF.StrSeason;
        }

        void FillCrops()
        {
            DataTable dt = DBMan.Select("SELECT CropNames.CropID, CropNames.CropName FROM CropNames ORDER BY CropName");

            cbCrop.Items.Clear();
            // Two fixed entries come first: -1 for all crops and -2 for no crop, so either can be
            // preselected from DF.CropID like a real crop.
            cbCrop.Items.Add(new IDRef(-1, PDPLite.Properties.Resources.STR_ALL_CROPS));
            cbCrop.Items.Add(new IDRef(-2, PDPLite.Properties.Resources.STR_NO_CROP));

            int idx = (DF.CropID == -2) ? 1 : 0;
            for( int i = 0; i < dt.Rows.Count; i++ ) {
                DataRow dr = dt.Rows[i];

                int cropid = (int)new DBInt(dr["CropID"]);
                int cidx = cbCrop.Items.Add(new IDRef(cropid, (string)dr["CropName"]));
                if( cropid == DF.CropID )
                    idx = cidx;
            }

            cbCrop.SelectedIndex = idx;
        }
        #endregion

        #region Events
        private void cbFarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDRef idr = cbFarm.SelectedItem as IDRef;
            // Written into DF straight away because FillPaddocks reads DF.FarmID, not the combo
            // box.
            DF.Farm = idr.Text;
            DF.FarmID = idr.ID;
            FillPaddocks();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            IDRef idr = cbPaddock.SelectedItem as IDRef;

            // For a negative paddock ID (the "all" entry), the farm is copied again from the farm
            // combo so DF holds the farm actually shown.
            if( idr.ID < 0 ) {
                IDRef idrf = cbFarm.SelectedItem as IDRef;
                DF.FarmID = idrf.ID;
                DF.Farm = idrf.Text;
            }

            DF.PdkID = idr.ID;
            DF.Pdk = idr.Text;

            string sseason = (string)cbSeason.SelectedItem;
            // "All seasons" is stored as -1; any other entry is a year, so "2010" becomes 2010.
            if( sseason == PDPLite.Properties.Resources.STR_ALL_SEASONS )
                DF.Season = -1;
            else
                DF.Season = Convert.ToInt32(sseason);

            // Outside PAM the crop list is hidden, so the crop filter is always set to -1.
            if( DBMan.IsPAM ) {
                IDRef idrc = cbCrop.SelectedItem as IDRef;
                DF.Crop = idrc.Text;
                DF.CropID = idrc.ID;
            }
            else
                DF.CropID = -1;

            // Only OK saves; cancelling skips this call.
            DF.Save();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Setting -1 makes each fill method select its leading "all" entry; refilling the
            // farms also refills the paddocks through the farm selection handler.
            DF.FarmID = -1;
            DF.CropID = -1;
            DF.PdkID = -1;
            DF.Season = -1;
            
            FillFarms();
            FillSeasons();
            if( DBMan.IsPAM )
                FillCrops();
        }
        #endregion
    }
}
