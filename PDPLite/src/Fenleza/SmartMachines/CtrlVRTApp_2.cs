/*
 * Lets the user edit a variable-rate prescription held in PSC. Connect loads every VRT consumable
 * and crop into AllVRTCons and gives the prescription a consumable if it has none. It then fills
 * the unit list and builds one grid row per prescription rate, showing the zone colour, rate, area
 * and quantity. Editing a rate cell updates that row, the grand total and PSC. Picking a new
 * consumable resets every rate to its default. Connect must run before any other member, and
 * UpdatePrescription copies the default rate, unit, description and grid rates back into PSC.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenleza.Map;
using Fenleza.Common;
using MelviDex;

using SM = MelviDex;

namespace Fenleza.SmartMachines
{
    public partial class CtrlVRTApp_2 : UserControl
    {
        /// <summary>
        /// Wraps a unit code for the unit combo box: ToString returns the readable label, while
        /// UpdatePrescription reads strUOM back from the selected item.
        /// </summary>
        private class UOMRef
        {
            public string strUOM;
            public string Label;
            public UOMRef(string AnUOM)
            {
                strUOM = AnUOM;
                Label = UnitMan.LabelOf(strUOM);
            }
            public override string ToString()
            {
                return Label;
            }
        }
        /// <summary>
        /// SetupGrid divides the grid width by the sum of these weights, 4.5, so the colour column
        /// gets one third and each other column two ninths.
        /// </summary>
        private double[] ColumnWS = { 1.5, 1.0, 1.0, 1.0 };  //Proportional Column Widths

        /// <summary>
        /// ToString returns Name, so a list control holding these shows the name.
        /// </summary>
        private class AppRef
        {
            public int ConID;
            public string Name;
            public string AppUOM;
            public double DefRate;
            public Guid UID;
            public AppRef(int AConID, Guid AnUID, string AName, string AnAppUOM)
            {
                ConID = AConID;
                UID = AnUID;
                Name = AName;
                AppUOM = AnAppUOM;
            }
            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// Raised in the constructor and lowered only in the finalizer, so the count drops after
        /// garbage collection rather than on Dispose.
        /// </summary>
        private static int InstanceCount = 0;

        /// <summary>
        /// Stored values; Connect reads LastVRTConsumable.Val as Guid text and tries it first when
        /// the prescription has no consumable.
        /// </summary>
        private RegStr LastVRTApplicant;
        private RegStr LastVRTConsumable;
        /// <summary>
        /// The prescription being edited; Connect sets it, and every other method reads or writes
        /// it.
        /// </summary>
        private SMVRTPrescription PSC;
        /// <summary>
        /// Text a grid cell held when editing began, restored by grdRates_CellEndEdit after an
        /// entry that does not parse.
        /// </summary>
        private string CellText = "";

        /// <summary>
        /// Set by tbxDefRate_KeyDown for each key and read by the KeyPress event that follows it.
        /// </summary>
        bool nonNumberEntered;
        bool bSuspend;

        string _ErrorMessage;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }
        /// <summary>
        /// Consumables, varieties and crops, looked up by Guid or by type name; rebuilt by Connect
        /// and by btSelectConsumable_Click.
        /// </summary>
        private GenericData AllVRTCons;

        public CtrlVRTApp_2()
        {
            InitializeComponent();
            InstanceCount++;
        }
        ~CtrlVRTApp_2()
        {
            InstanceCount--;
        }
        /// <summary>
        /// Returns NothingToDo after an error message when there is neither a consumable nor a
        /// variety, otherwise OK; in both cases it goes on to bind the prescription and fill the
        /// grid.
        /// </summary>
        public CmdResult Connect(SMVRTPrescription APrescription)
        {
            CmdResult res = CmdResult.OK;
            AllVRTCons = new GenericData();
            Fenleza.Data.DBConsumable.LoadAllVRTConsumables(AllVRTCons);
            Fenleza.Data.DBCrop.LoadAll(AllVRTCons);
            if (AllVRTCons.CountOf("Consumable") + AllVRTCons.CountOf("Variety") == 0)
            {
                MessageBox.Show(Properties.Resources.MSG_NO_VRT_CONSUMABLES,
                    Properties.Resources.STR_VRT_CONSUMABLE_IS_NOT_FOUND,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                res = CmdResult.NothingToDo;
            }
            bSuspend = true;
            LastVRTApplicant = new RegStr("LastVRTApplicant", Properties.Resources.STR_FERTILIZER);
            LastVRTConsumable = new RegStr("LastVRTConsumable", "");

            PSC = APrescription;
            tbxDefRate.Text = APrescription.DefaultRate.ToString();

            //Make sure the prescription uses a valid consumable
            if (APrescription.Consumable == null)
            {
                bool Done = false;
                // A malformed Guid, or one whose lookup fails, throws inside this block, and the
                // empty catch falls through to the fallback below.
                if (LastVRTConsumable.Val.Length > 0)
                {
                    try
                    {
                        Guid Requested = new Guid(LastVRTConsumable.Val);
                        APrescription.ConRef = AllVRTCons[Requested].UID;
                        Done = true;
                    }
                    catch
                    {
                        //The stored consumable is not available
                    }
                }
                // Fallback order: first consumable, then first variety. If both lists are empty,
                // Done stays false and the prescription keeps no consumable.
                if (APrescription.Consumable == null)
                {
                    if (AllVRTCons.CountOf("Consumable") > 0)
                    {
                        APrescription.ConRef = AllVRTCons["Consumable"][0].UID;
                        Done = true;
                    }
                    else if (AllVRTCons.CountOf("Variety") > 0)
                    {
                        APrescription.ConRef = AllVRTCons["Variety"][0].UID;
                        Done = true;
                    }
                }
                // The chosen item is saved into the prescription's Master together with its parent
                // record: the consumable type for a consumable, or the crop for a variety. This is
                // the same pairing btSelectConsumable_Click saves.
                if (Done)
                {
                    GenericObject Cons = AllVRTCons[APrescription.ConRef] as GenericObject;

                    switch (Cons.GetType().Name)
                    {
                        case "SMConsumable":
                            Cons.Save(APrescription.Master);
                            SMConType CT = AllVRTCons[(Cons as SMConsumable).ConTypeRef] as SMConType;
                            CT.Save(APrescription.Master);
                            break;
                        case "SMVariety":
                            Cons.Save(APrescription.Master);
                            SMCrop Cr = AllVRTCons[(Cons as SMVariety).CropRef] as SMCrop;
                            Cr.Save(APrescription.Master);
                            break;

                    }
                }
            }
            tbxDefRate.Text = PSC.DefaultRate.ToString();

            if (APrescription != null)
            {

                PSC = APrescription;
                // Only a prescription with a consumable fills the unit list; FillAreaTable runs
                // either way.
                if (PSC.Consumable != null)  //True when editting an existing application
                {
                    //Update the consumable display
                    UpdateConsumable(PSC.Consumable);
                }
                FillAreaTable();
            }
            return res;

        }
        /// <summary>
        /// Returns 1 after a message when the default rate text does not parse, and then writes
        /// nothing else; an empty box stores 0. Otherwise it writes the unit, description and all
        /// rates and returns 0.
        /// </summary>
        public int UpdatePrescription()
        {
            double z;
            if (tbxDefRate.Text.Length == 0)
            {
                PSC.DefaultRate = 0;
            }
            else
            {
                z = 0;
                if (double.TryParse(tbxDefRate.Text, out z))
                {
                    PSC.DefaultRate = z;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_FIX_DEF_RATE,
                                    Properties.Resources.MSG_INV_DEF_RATE,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }
            // Needs an item selected in cbxUnits, which UpdateConsumable provides.
            UOMRef U = cbxUnits.SelectedItem as UOMRef;
            PSC.UOM = U.strUOM;


            PSC.Description = PSC.Consumable.Name;
            //And each product rate
            for (int i = 0; i < grdRates.Rows.Count; i++)
            {
                double rate;
                // Grid row i maps to rate index i, the order FillAreaTable used; column 1 holds
                // the rate, and a cell that does not parse stores 0.
                if (double.TryParse((string)grdRates.Rows[i].Cells[1].Value, out rate))
                {
                    PSC.SetRate(i, rate);
                }
                else
                {
                    PSC.SetRate(i, 0);
                }
            }
            return 0;

        }

        private void cbxApplicant_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears and rebuilds the grid, then sets the totals. The area total sums the rounded
        /// areas, but the grand total accumulates the raw ha * rate before FineVal.Fit, so it is
        /// not the sum of the displayed column 3 values; for example, 2.5 at a rate of 120 adds
        /// 300.
        /// </summary>
        private void FillAreaTable()
        {
            grdRates.Rows.Clear();
            double Area = 0;
            double Quantity = 0;


            //Now set the display the area table.
            for (int i = 0; i < PSC.RateCount; i++)
            {
                Color clr = PSC.GetColor(i);
                double rate = PSC.GetRate(i);
                string[] DisplayStr = {"","","",""};

                MapMetaData MetaData = (PSC.Zones as VisibleLayer)?.MetaData;

                // A colour with no source range in the map metadata leaves column 0 blank, so only
                // the cell colour shows.
                if (MetaData != null && MetaData.Contains("CJ_SourceColorRates"))            // and a range is available
                {
                    MPColorRanges ranges = MetaData["CJ_SourceColorRates"] as MPColorRanges;
                    DataRange AR = ranges[clr];
                    if (AR != null)
                    {
                        DisplayStr[0] = FineVal.Fit(AR.Min, 200).ToString() + ".." + FineVal.Fit(AR.Max, 200).ToString();
                    }
                }

                DisplayStr[1] = FineVal.Fit(rate, 200).ToString();
                double m2 = PSC.GetTotalArea(i);
                // PSC reports area in square metres; it is shown in the standard area unit.
                double ha = UnitMan.Translate(m2, "m2", UnitMan.GetStdUOM(StdVar.PaddockArea));
                ha = FineVal.Round(ha, 2);
                DisplayStr[2] = ha.ToString();
                Area += ha;
                double ProdQty = FineVal.Fit(ha * rate, 100);
                DisplayStr[3] = ProdQty.ToString();
                Quantity += ha * rate;

                grdRates.Rows.Add(DisplayStr);
                // The grid was cleared above and Rows.Add appends, so the new row's index is i.
                DataGridViewRow NewRow = grdRates.Rows[i];
                NewRow.Selected = false;
                DataGridViewCell NewCell = NewRow.Cells[0];
                NewCell.Style.BackColor = PSC.GetColor(i);
                // Setting the selection colour as well keeps the zone colour visible when the row
                // is selected.
                NewCell.Style.SelectionBackColor = PSC.GetColor(i);

            }
            // Runs after the rows are added because the column widths depend on the row count.
            SetupGrid();
            lbTotalArea.Text = FineVal.Round(Area, 2).ToString();
            lbGrandTotal.Text = FineVal.Fit(Quantity, 200).ToString();
        }
        private void grdRates_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CellText = (grdRates.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewTextBoxCell).Value.ToString();
        }
        /// <summary>
        /// Offsets +1 and +2 take the area and total cells relative to the edited rate column. For
        /// example, rate 150 on an area of 2.5 gives 375 before FineVal.Fit. Unlike FillAreaTable,
        /// the grand total here sums the displayed, already fitted quantities of all rows.
        /// </summary>
        private void grdRates_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell dgc = grdRates.Rows[e.RowIndex].Cells[e.ColumnIndex];
            DataGridViewTextBoxCell dtc = dgc as DataGridViewTextBoxCell;
            string strRate = dtc.Value.ToString();
            double rate;
            if (!double.TryParse(strRate, out rate))
            {
                MessageBox.Show(Properties.Resources.STR_PLEASE_ENTER_VALID_VALUE,
                                Properties.Resources.STR_INVALID_VALUE,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                (grdRates.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewTextBoxCell).Value = strRate;
                // Puts back the text saved when editing began, discarding the bad entry.
                dtc.Value = CellText;

            }
            else
            {
                double dNewRate = Convert.ToDouble(dtc.Value.ToString());
                double dAppArea = Convert.ToDouble((grdRates.Rows[e.RowIndex].Cells[e.ColumnIndex + 1] as DataGridViewTextBoxCell).Value);
                double dTotProdQty = FineVal.Fit(dAppArea * dNewRate, 100);
                (grdRates.Rows[e.RowIndex].Cells[e.ColumnIndex + 2] as DataGridViewTextBoxCell).Value = dTotProdQty.ToString();
                double dTotMassRate = 0;
                for (int iRow = 0; iRow < grdRates.RowCount; iRow++)
                {
                    dTotMassRate += Convert.ToDouble((grdRates.Rows[iRow].Cells[e.ColumnIndex + 2] as DataGridViewTextBoxCell).Value.ToString());
                }
                lbGrandTotal.Text = FineVal.Fit(dTotMassRate , 100).ToString();
                PSC.SetRate(e.RowIndex, rate);
            }
        }

        private void tbxDefRate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flags every key except top-row digits, keypad digits, Backspace and the period key.
        /// tbxDefRate_KeyPress then marks the character handled, so it never reaches the box. Keys
        /// that raise no KeyPress, such as arrows, act normally.
        /// </summary>
        private void tbxDefRate_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumberEntered = false;
            // Determine whether the keystroke is a number from the top of the keyboard.
            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
            {
                // Determine whether the keystroke is a number from the keypad.
                if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                {
                    // Determine whether the keystroke is a backspace or a period.
                    if (e.KeyCode != Keys.Back && e.KeyCode != Keys.OemPeriod)
                        nonNumberEntered = true;
                }
            }
        }

        private void tbxDefRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberEntered == true)
                e.Handled = true;
        }

        /// <summary>
        /// Reloads only consumables into AllVRTCons before showing the picker. On OK, it saves the
        /// choice and its crop or consumable type into Master, points ConRef at it, refreshes the
        /// units and resets all rates.
        /// </summary>
        private void btSelectConsumable_Click(object sender, EventArgs e)
        {
            AllVRTCons = new GenericData();
            Fenleza.Data.DBConsumable.LoadAllVRTConsumables(AllVRTCons);
            FrmVRTConsumable AForm = new FrmVRTConsumable(AllVRTCons);
            AForm.FillTree();
            if (AForm.ShowDialog() == DialogResult.OK)
            {
                GenericObject newCon = AForm.SelectedObject;
                if (newCon is SMVariety)
                {
                    (newCon as SMVariety).Crop.Save(PSC.Master);
                }
                if (newCon is SMConsumable)
                {
                    (newCon as SMConsumable).ConType.Save(PSC.Master);
                }
                newCon.Save(PSC.Master); ;
                PSC.ConRef = newCon.UID;
                UpdateConsumable(newCon);
                ResetRates(newCon);
            }
            AForm.Dispose();
        }
        /// <summary>
        /// A variety offers only its crop's plant-rate unit, which is set to the standard area-rate
        /// unit when missing. A consumable offers the volume-rate or mass-rate list according to
        /// its default rate's domain. A unit already stored in PSC overrides the preferred unit.
        /// </summary>
        public void UpdateConsumable(GenericObject cons)
        {
            string[] Units = null;
            string BestUOM = "";
            if (cons is SMVariety)
            {
                lbOperation.Text = Properties.Resources.STR_SEEDING;
                SMVariety Var = cons as SMVariety;
                tbxConsumable.Text = Var.Crop.Name + " / " + Var.Name;
                Units = new string[1];
                if (Var.Crop.PlantRateUOM == null)
                {
                    Var.Crop.PlantRateUOM = UnitMan.GetStdUOM(StdVar.DefaultPlantingRate);
                }
                BestUOM = Var.Crop.PlantRateUOM;
                Units[0] = BestUOM;
            }
            if (cons is SMConsumable)
            {
                SMConsumable SC = cons as SMConsumable;
                // Fertilizer is recognised by comparing the type's UID with the Master's standard
                // fertilizer type.
                if (SC.ConType.UID == PSC.Master.Std(StdConType.Fertilizer).UID)
                {
                    lbOperation.Text = Properties.Resources.STR_FERTILIZING;
                }
                else
                {
                    lbOperation.Text = Properties.Resources.STR_PRODUCT_APPLICATION;
                }
                tbxConsumable.Text = cons.Name;
                if (SC.DefAppRate.Domain=="Volume")
                {
                    Units = UnitMan.GetList("AppVolRate");
                }
                else
                {
                    Units = UnitMan.GetList("AppMassRate");
                }
                // Builds a per-area unit code: a default unit kg and area unit ha would give
                // kg1ha-1.
                BestUOM = SC.DefAppRate.UOM + "1" + UnitMan.GetStdUOM(StdVar.PaddockArea) + "-1";
            }
            if (PSC.UOM != null && PSC.UOM.Length > 0)
            {
                BestUOM = PSC.UOM;
            }
            int idx = 0;
            cbxUnits.Items.Clear();
            for (int i = 0; i < Units.Length; i++)
            {
                cbxUnits.Items.Add(new UOMRef(Units[i]));
                if (Units[i] == BestUOM)
                {
                    idx = i;
                }
            }
            // The last matching unit wins; with no match, idx stays 0 and the first unit is
            // selected.
            cbxUnits.SelectedIndex = idx;
        }
        /// <summary>
        /// Uses the consumable's default application rate, or for a variety a new SMValue built
        /// from the crop's PlantUOM. It writes that value to the default-rate box and every zone,
        /// then redraws the grid.
        /// </summary>
        private void ResetRates(GenericObject cons)
        {
            SMValue rate = null;
            switch (cons.GetType().Name)
            {
                case "SMConsumable":
                    rate = (cons as SMConsumable).DefAppRate; break;
                case "SMVariety":
                    rate = new SMValue((cons as SMVariety).Crop.PlantUOM);
                    break;
            }
            tbxDefRate.Text = rate.Val.ToString();
            for (int i = 0; i < PSC.RateCount; i++)
            {
                PSC.SetRate(i, rate.Val);
            }
            FillAreaTable();
        }
        /// <summary>
        /// Takes 18 pixels off the width once there are more than 7 rows, then splits the rest by
        /// ColumnWS, and the total column takes what remains less 3. For example, width 300 with 5
        /// rows gives 100, 66 and 66, then 300 - 232 - 3 = 65.
        /// </summary>
        private void SetupGrid()
        {
            double w = grdRates.Width;
            if (grdRates.Rows.Count > 7)
            {
                w -= 18;
            }
            double TotalW = 0;
            for (int i = 0; i < ColumnWS.Length; i++)
            {
                TotalW += ColumnWS[i];
            }
            clColor.Width = (int)(ColumnWS[0] * w / TotalW);
            clAppRate.Width = (int)(ColumnWS[1] * w / TotalW);
            clArea.Width = (int)(ColumnWS[2] * w / TotalW);
            clTotal.Width = (int)(w - clColor.Width - clAppRate.Width - clArea.Width - 3);
        }
    }
}
