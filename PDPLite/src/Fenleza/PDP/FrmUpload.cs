/*
 * Asks for the card folder (one the exporter takes as its kind) and uploads the project of the exporter's VRT editor there: the
 * exporter's Connect(folder), Upload (a data set holding only that project) and Disconnect, which
 * finishes the card (the Trimble exporter writes its work orders there). The result is reported
 * in the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fenleza.SmartMachines;
using MelviDex;
using PDPLite.Properties;

namespace Fenleza.PDP
{
    public class FrmUpload : Form
    {
        private ISMExporter Exporter;
        private Label lbPrompt;
        private TextBox tbxCardPath;
        private Button btBrowse;
        private Label lbResult;
        private Button btUpload;
        private Button btClose;

        public FrmUpload(ISMExporter AnExporter)
        {
            Exporter = AnExporter;
            Text = AnExporter.DeviceName;
            ClientSize = new Size(460, 150);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false; MaximizeBox = false; ShowInTaskbar = false;
            lbPrompt = new Label(); lbPrompt.Text = Resources.MSG_UPLOAD_VRT_TO; lbPrompt.Location = new Point(8, 10); lbPrompt.AutoSize = true;
            tbxCardPath = new TextBox(); tbxCardPath.Location = new Point(8, 32); tbxCardPath.Size = new Size(404, 22);
            btBrowse = new Button(); btBrowse.Text = "..."; btBrowse.Location = new Point(418, 31); btBrowse.Size = new Size(34, 24);
            btBrowse.Click += btBrowse_Click;
            lbResult = new Label(); lbResult.Location = new Point(8, 64); lbResult.Size = new Size(444, 40);
            btUpload = new Button(); btUpload.Text = "Upload"; btUpload.Location = new Point(286, 114); btUpload.Size = new Size(80, 26);
            btUpload.Click += btUpload_Click;
            btClose = new Button(); btClose.Text = "Close"; btClose.Location = new Point(372, 114); btClose.Size = new Size(80, 26);
            btClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbPrompt, tbxCardPath, btBrowse, lbResult, btUpload, btClose });
            AcceptButton = btUpload; CancelButton = btClose;
        }

        /// <summary>The card folder typed or picked.</summary>
        public string CardPath
        {
            get { return tbxCardPath.Text.Trim(); }
            set { tbxCardPath.Text = value; }
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Resources.MSG_SELECT_CARD_PATH;
            if (Directory.Exists(CardPath)) dlg.SelectedPath = CardPath;
            if (dlg.ShowDialog(this) == DialogResult.OK) CardPath = dlg.SelectedPath;
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            if (CardPath.Length == 0 || !Directory.Exists(CardPath) || !Exporter.IsCardCompatible(CardPath))
            {
                MessageBox.Show(Resources.MSG_SELECT_VALID_PATH, Resources.STR_INVALID_CARD_PATH, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Exporter.VRTEditor == null || Exporter.VRTEditor.VRTLayer == null || Exporter.VRTEditor.VRTLayer.VRT == null)
            {
                lbResult.Text = Resources.STR_NOTHING_TO_UPLOAD;
                return;
            }
            lbResult.Text = Resources.MSG_SAIVING_TO_CARD;
            lbResult.Refresh();
            Cursor = Cursors.WaitCursor;
            try
            {
                lbResult.Text = Upload(Exporter, CardPath) ? Resources.MSG_DATA_UPLOADED : Resources.MSG_DATA_NOT_UPLOADED;
            }
            catch (Exception ex)
            {
                lbResult.Text = Resources.MSG_DATA_NOT_UPLOADED + " " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Connect, Upload and Disconnect of the exporter on the card folder for the project of its
        /// editor; true when upload and disconnect both answer OK.
        /// </summary>
        internal static bool Upload(ISMExporter AnExporter, string ACardPath)
        {
            GenericData Data = new GenericData();
            AnExporter.VRTEditor.VRTLayer.VRT.Save(Data);
            AnExporter.Connect(ACardPath);
            CmdResult r = AnExporter.Upload(Data);
            CmdResult d = AnExporter.Disconnect();
            return r == CmdResult.OK && d == CmdResult.OK;
        }
    }
}
