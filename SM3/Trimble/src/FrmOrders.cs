/*
 * Lists the work orders of one orders file (a .dbf in the card's "Work Orders" folder) and opens
 * FrmWorkOrder on the order the user picks. Setting FileName reads that file; btLoad_Click lets the
 * user choose the file. After an edit is saved, the list shows the file FrmWorkOrder wrote.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Map;

namespace SM3.Trimble
{
    internal class FrmOrders : Form
    {
        SMTrimble Machine;
        DataTable Data;
        string _FileName;
        private DataGridView grdOrders;
        private Button btLoad;
        private Button btEdit;
        private Button btClose;

        public FrmOrders(SMTrimble AMachine)
        {
            Machine = AMachine;
            Text = "Trimble Work Orders";
            ClientSize = new Size(600, 320);
            StartPosition = FormStartPosition.CenterParent;

            grdOrders = new DataGridView();
            grdOrders.Location = new Point(8, 8);
            grdOrders.Size = new Size(584, 272);
            grdOrders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdOrders.ReadOnly = true;
            grdOrders.AllowUserToAddRows = false;
            grdOrders.AllowUserToDeleteRows = false;
            grdOrders.RowHeadersVisible = false;
            grdOrders.MultiSelect = false;
            grdOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdOrders.CellDoubleClick += delegate { EditOrder(); };

            btLoad = NewButton("Load...", 8, AnchorStyles.Bottom | AnchorStyles.Left);
            btLoad.Click += new EventHandler(btLoad_Click);
            btEdit = NewButton("Edit...", 436, AnchorStyles.Bottom | AnchorStyles.Right);
            btEdit.Click += delegate { EditOrder(); };
            btClose = NewButton("Close", 517, AnchorStyles.Bottom | AnchorStyles.Right);
            btClose.Click += delegate { Close(); };

            Controls.Add(grdOrders);
            Controls.Add(btLoad);
            Controls.Add(btEdit);
            Controls.Add(btClose);
            RegMan.ApplayColorScheme(this);
        }

        private Button NewButton(string AText, int ALeft, AnchorStyles AnAnchor)
        {
            Button bt = new Button();
            bt.Text = AText;
            bt.Location = new Point(ALeft, 288);
            bt.Size = new Size(75, 23);
            bt.Anchor = AnAnchor;
            return bt;
        }

        /// <summary>
        /// The orders file shown; setting it reads the file's table into the list.
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set
            {
                _FileName = value;
                Fmt.ESRI.FmtESRI fmt = new Fmt.ESRI.FmtESRI();
                MapGroup map = new MapGroup();
                fmt.Import(map, _FileName);
                Data = (map[0] as MapDataTable).Data;
                grdOrders.DataSource = Data;
                Text = "Trimble Work Orders - " + Path.GetFileName(_FileName);
            }
        }

        public void btLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Trimble Work Orders (*.dbf)|*.dbf";
            op.Title = "Open Trimble Work Orders";
            TrimbleExporter exp = Machine.Exporter as TrimbleExporter;
            if (exp.CardPath != null)
                op.InitialDirectory = exp.CardPath + @"\Work Orders";

            if (op.ShowDialog() == DialogResult.OK)
                FileName = op.FileName;
        }

        /// <summary>
        /// Opens the selected order; the card folder is the one that holds the "Work Orders" folder.
        /// </summary>
        private void EditOrder()
        {
            if (Data == null || grdOrders.CurrentRow == null) return;

            int idx = grdOrders.CurrentRow.Index;
            string card = Path.GetDirectoryName(Path.GetDirectoryName(_FileName));
            FrmWorkOrder frm = new FrmWorkOrder(new WorkOrder(Data.Rows[idx]), card);
            frm.Data = Data;
            frm.SelectedRowIdx = idx;
            if (frm.ShowDialog() == DialogResult.OK)
                FileName = frm.LastFile;
            frm.Dispose();
        }
    }
}
