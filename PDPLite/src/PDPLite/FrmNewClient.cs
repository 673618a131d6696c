/*
 * Modal dialog that registers a new client or edits an existing one in the ClientBudget table over
 * a connection supplied by the caller. A positive client ID selects edit mode: the Shown handler
 * loads that row into the text boxes and remembers its trading name, so OK can let an edited
 * client keep its own name. OK validates the name, rejects duplicates, picks the next ClientID for
 * a new client, then builds and runs an insert or update query. The caller reads DialogResult and
 * the old and new trading names after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Fenleza;
using Fenleza.Data;

using PDPLite.Properties;

namespace PDPLite
{
    public class FrmNewClient : Form
    {
        /// <summary>
        /// ClientID given to the first new client when ClientBudget is empty.
        /// </summary>
        private const int FirstClientID = 3;
        private bool IsEditMode;
        /// <summary>
        /// Holds the name loaded in edit mode and stays empty for a new client, so in new mode any
        /// existing row with the typed name counts as a duplicate.
        /// </summary>
        private string _OldTradingName = "";
        /// <summary>
        /// Set once validation passes and before title-casing, so it holds the trimmed text as
        /// typed: typing "acme farm" leaves "acme farm" here while "Acme Farm" is stored.
        /// </summary>
        private string _NewTradingName = "";
        public string OldTradingName { get { return _OldTradingName; } }
        public string NewTradingName { get { return _NewTradingName; } }

        int ClientID;
        private OleDbConnection cnClients;

        private IContainer components;
        private Label label1;
        private TextBox tbxClientName;
        private TextBox tbxFirstName;
        private Label label2;
        private TextBox tbxLastName;
        private Label label3;
        private TextBox tbxPhone;
        private Label label4;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// A positive AClientID opens the dialog in edit mode for that client, and zero or less
        /// registers a new client. The connection is not opened here; btOK_Click opens it if
        /// needed.
        /// </summary>
        public FrmNewClient(OleDbConnection AConnection, int AClientID)
        {
            IsEditMode = AClientID > 0;
            ClientID = AClientID;
            cnClients = AConnection;
            InitializeComponent();
            if (IsEditMode)
            {
                Text = Resources.STR_CLIENTS_EDIT_CLIENT_REGISTRATION;
            }
            tbxClientName.Focus();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string ClientName = tbxClientName.Text.Trim();
            // The trimmed name must be 1 to 60 characters, so a name of only spaces is rejected
            // here even though the OK button was enabled.
            if ((ClientName.Length == 0) || (ClientName.Length > 60)) { InvNameMsg(); return; }
            OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM ClientBudget WHERE TradingName=?", cnClients);
            da.SelectCommand.Parameters.AddWithValue("@TradingName", ClientName);
            DataTable Checker = new DataTable(); da.Fill(Checker);
            // A match is allowed only when it is the client's own loaded name, so an edit that
            // keeps the name passes.
            if (Checker.Rows.Count > 0 && !string.Equals(_OldTradingName, ClientName, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(string.Format(Resources.STR_CLIENTS_ALREADY_EXISTS, ClientName),
                    Resources.STR_CLIENTS_CLIENT_REGISTRATION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            _NewTradingName = ClientName;
            DialogResult = DialogResult.OK;
            try
            {
                if (cnClients.State != ConnectionState.Open) { cnClients.Open(); }
                if (!IsEditMode)
                {
                    da = new OleDbDataAdapter("SELECT * FROM ClientBudget ORDER BY ClientID", cnClients);
                    DataTable dt = new DataTable(); da.Fill(dt);
                    ClientID = FirstClientID;
                    // Rows are ordered by ClientID, so the last row holds the highest ID: with IDs
                    // 3, 4 and 7 the new client gets 8.
                    if (dt.Rows.Count > 0) { ClientID = Int32.Parse(dt.Rows[dt.Rows.Count - 1]["ClientID"].ToString()) + 1; }
                }
                OleDbCommand cm = new OleDbCommand(
                    "SELECT COUNT(ClientID) FROM ClientBudget WHERE TradingName=?", cnClients);
                cm.Parameters.AddWithValue("@TradingName", ClientName);
                if (Convert.ToInt32(cm.ExecuteScalar()) > 0)
                {
                    if (!string.Equals(_OldTradingName, ClientName, StringComparison.OrdinalIgnoreCase)) { DialogResult = DialogResult.None; InvNameMsg(); return; }
                }
                // Title-casing happens after the duplicate checks, so the stored name may differ
                // in case from the name that was looked up. ToTitleCase leaves all-capital words
                // unchanged.
                ClientName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(ClientName);
                DBValueQuery vq;
                if (IsEditMode)
                {
                    vq = new UpdateQuery("ClientBudget", "WHERE CLientID=" + ClientID.ToString());
                }
                else
                {
                    vq = new InsertQuery("ClientBudget");
                    vq.Add("ClientID", ClientID);
                }
                vq.Add("TradingName", ClientName);
                // A fresh GUID is written on every save, so an edit also replaces the client's
                // ServerGUID.
                vq.Add("ServerGUID", Guid.NewGuid());
                // Empty fields are left out of the query, so in edit mode clearing a box keeps the
                // value already stored.
                if (tbxFirstName.Text.Length > 0) { vq.Add("ContactFirstName", tbxFirstName.Text.Trim()); }
                if (tbxLastName.Text.Length > 0) { vq.Add("ContactLastName", tbxLastName.Text.Trim()); }
                if (tbxPhone.Text.Length > 0) { vq.Add("Phone", tbxPhone.Text.Trim()); }
                cm = new OleDbCommand(vq.SQL, cnClients);
                cm.ExecuteNonQuery();
            }
            catch (Exception x)
            {
                ErrHnd.Handle("PDP Lite Failed to Register Client", x);
                // Resetting the result tells the caller that nothing was saved; Close still runs,
                // so the dialog closes either way.
                DialogResult = DialogResult.None;
            }
            Close();
        }

        private void InvNameMsg()
        {
            MessageBox.Show(
                Resources.MSG_INVALID_TRADING_NAME,
                Resources.STR_INVALID_TRADING_NAME,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        private void FrmNewClient_Shown(object sender, EventArgs e)
        {
            if (IsEditMode)
            {
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM ClientBudget WHERE ClientID=" + ClientID.ToString(), cnClients);
                DataTable dt = new DataTable(); da.Fill(dt);
                if (dt.Rows[0]["TradingName"] != DBNull.Value)
                {
                    tbxClientName.Text = dt.Rows[0]["TradingName"].ToString();
                    // Remembered so btOK_Click can tell a renamed client from one that keeps its
                    // own name.
                    _OldTradingName = tbxClientName.Text;
                }
                if (dt.Rows[0]["ContactFirstName"] != DBNull.Value) { tbxFirstName.Text = dt.Rows[0]["ContactFirstName"].ToString(); }
                if (dt.Rows[0]["ContactLastName"] != DBNull.Value) { tbxLastName.Text = dt.Rows[0]["ContactLastName"].ToString(); }
                if (dt.Rows[0]["Phone"] != DBNull.Value) { tbxPhone.Text = dt.Rows[0]["Phone"].ToString(); }
            }
            if (tbxClientName.Text.Length == 0)
            {
                btOK.Enabled = false;
            }
        }

        private void tbxClientName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = (tbxClientName.Text.Length > 0);
        }

        private void tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves focus from name to first name, last name and phone, then to OK;
                // Handled stops the key from being processed further.
                switch ((sender as TextBox).Name)
                {
                    case "tbxClientName":
                        tbxFirstName.Focus(); break;
                    case "tbxFirstName":
                        tbxLastName.Focus(); break;
                    case "tbxLastName":
                        tbxPhone.Focus(); break;
                    case "tbxPhone":
                        btOK.Focus(); break;
                }
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewClient));
            this.label1 = new Label();
            this.tbxClientName = new TextBox();
            this.tbxFirstName = new TextBox();
            this.label2 = new Label();
            this.tbxLastName = new TextBox();
            this.label3 = new Label();
            this.tbxPhone = new TextBox();
            this.label4 = new Label();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbxClientName
            // 
            resources.ApplyResources(this.tbxClientName, "tbxClientName");
            this.tbxClientName.Name = "tbxClientName";
            this.tbxClientName.TextChanged += new EventHandler(this.tbxClientName_TextChanged);
            this.tbxClientName.KeyPress += new KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // tbxFirstName
            // 
            resources.ApplyResources(this.tbxFirstName, "tbxFirstName");
            this.tbxFirstName.Name = "tbxFirstName";
            this.tbxFirstName.KeyPress += new KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbxLastName
            // 
            resources.ApplyResources(this.tbxLastName, "tbxLastName");
            this.tbxLastName.Name = "tbxLastName";
            this.tbxLastName.KeyPress += new KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbxPhone
            // 
            resources.ApplyResources(this.tbxPhone, "tbxPhone");
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.KeyPress += new KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FrmNewClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxPhone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxLastName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxFirstName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxClientName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewClient";
            this.ShowIcon = false;
            this.Shown += new EventHandler(this.FrmNewClient_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
