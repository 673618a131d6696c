/*
 * Lists the loaded smart machines that can edit VRT projects (their exporters bring a VRT editor)
 * and returns the picked one's exporter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.SmartMachines;
using PDPLite.Properties;

namespace Fenleza.PDP
{
    public class FrmExportDevices : Form
    {
        private ListBox lbDevices;
        private Label lbDescription;
        private Button btOK;
        private Button btCancel;

        /// <summary>List entry of one machine.</summary>
        private class DeviceItem
        {
            public ISMExporter Exporter;
            public string Vendor;
            /// <summary>
            /// The ListBox shows this text, and because Sorted is set the entries are ordered by
            /// vendor first, then device name.
            /// </summary>
            public override string ToString() { return Vendor + " - " + Exporter.DeviceName; }
        }

        public FrmExportDevices()
        {
            Text = "Select the VRT Controller";
            ClientSize = new Size(400, 330);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false; MaximizeBox = false; ShowInTaskbar = false;
            lbDevices = new ListBox();
            lbDevices.Location = new Point(8, 8); lbDevices.Size = new Size(384, 220);
            lbDevices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbDevices.Sorted = true;
            // Keeps the description and the OK button in step with the selection, so OK is
            // disabled whenever nothing is picked and the dialog can only end with OK on a real
            // machine.
            lbDevices.SelectedIndexChanged += delegate { DeviceItem d = lbDevices.SelectedItem as DeviceItem; lbDescription.Text = d == null ? "" : d.Exporter.DeviceDescription; btOK.Enabled = d != null; };
            // Double-clicking with nothing selected does nothing; otherwise it ends the dialog the
            // same way OK does.
            lbDevices.DoubleClick += delegate { if (lbDevices.SelectedItem != null) { DialogResult = DialogResult.OK; Close(); } };
            lbDescription = new Label();
            lbDescription.Location = new Point(8, 234); lbDescription.Size = new Size(384, 54);
            lbDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btOK = new Button(); btOK.Text = "OK"; btOK.Size = new Size(80, 26); btOK.Location = new Point(226, 296);
            // DialogResult on the button closes the modal form with OK without any click handler;
            // it starts disabled until a machine is selected.
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; btOK.DialogResult = DialogResult.OK; btOK.Enabled = false;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Size = new Size(80, 26); btCancel.Location = new Point(312, 296);
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbDevices, lbDescription, btOK, btCancel });
            AcceptButton = btOK; CancelButton = btCancel;

            // When SmartMachines is null or no machine qualifies, the list stays empty and only
            // Cancel can close the form.
            if (PDPGlobals.SmartMachines != null)
                foreach (SmartMachine sm in PDPGlobals.SmartMachines)
                    if (sm.CanEditVRT && sm.Exporter != null && sm.Exporter.VRTEditor != null)
                        lbDevices.Items.Add(new DeviceItem { Exporter = sm.Exporter, Vendor = sm.Vendor });
        }

        /// <summary>The exporter of the picked machine, null when none is picked.</summary>
        public ISMExporter Exporter
        {
            // Read after ShowDialog returns; it reflects whatever entry is still selected then.
            get { DeviceItem d = lbDevices.SelectedItem as DeviceItem; return d == null ? null : d.Exporter; }
        }
    }
}
