using System;
using System.Data;
using System.Windows.Forms;
using Fenleza;
using Fenleza.Common;
using Fenleza.Map;
using PDPLite.Properties;

namespace PDPLite.VRTImport
{
    /// <summary>
    /// Picks the rate column of a shapefile's DBF table: the column mapper in load mode, its value
    /// picker naming the rate column and its grid previewing the table. OK is refused for a
    /// column holding other than numbers.
    /// </summary>
    class FrmDBFValMapper : FrmValMapper
    {
        private DataTable Table;
        private string _DBFFile = "";

        public FrmDBFValMapper(DataTable ATable)
        {
            Table = ATable;
            Mode = ValMapperMode.vmmLoad;
            // The table has no coordinate columns: their pickers stay hidden.
            foreach (string n in new string[] { "lbX", "cbXVal", "lbY", "cbYVal" })
                Controls[n].Visible = false;
            Text = Resources.MSG_RATE_COLUMN_PROMPT;
            Setup(new TableReader(ATable));
        }

        /// <summary>The .dbf file the table was read from; shown in the caption.</summary>
        public string DBFFile
        {
            get { return _DBFFile; }
            set { _DBFFile = value; Text = Resources.MSG_RATE_COLUMN_PROMPT + " (" + System.IO.Path.GetFileName(value) + ")"; }
        }

        /// <summary>Index of the picked rate column in the table, -1 for none.</summary>
        public int RateColumnIdx
        {
            get { return ZColName == null ? -1 : Table.Columns.IndexOf(ZColName); }
        }

        // Refused before the dialog result is set: Mono closes a modal dialog once it is.
        protected override void btOK_Click(object sender, EventArgs e)
        {
            int idx = Table.Columns.IndexOf((Controls["cbZVal"] as ComboBox).SelectedItem as string);
            string msg = null;
            if (idx < 0)
                msg = Resources.MSG_NO_RATE_COLUMN_SELECTED;
            else
                foreach (DataRow row in Table.Rows)
                {
                    object v = row[idx];
                    double d;
                    if (v != DBNull.Value && !(v is Numeric) && !double.TryParse(v.ToString().Trim(), out d))
                    {
                        msg = Resources.MSG_INVALID_RATE_COLUMN;
                        break;
                    }
                }
            if (msg != null)
                MessageBox.Show(msg, Resources.STR_INVALID_RATE_COLUMN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                base.btOK_Click(sender, e);
        }
    }
}
