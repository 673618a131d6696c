/*
 * Shows what each VRT-capable controller found in a project: one branch per result (its Caption)
 * with its errors and warnings, or a note that the controller takes the project as it is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.SmartMachines;

namespace Fenleza.PDP
{
    public class FrmVRTValidationReport : Form
    {
        public VRTValidationResult[] Report;
        private TreeView tvReport;
        private Button btClose;

        public FrmVRTValidationReport()
        {
            Text = "VRT Project Validation";
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false; ShowInTaskbar = false;
            tvReport = new TreeView();
            tvReport.Location = new Point(8, 8); tvReport.Size = new Size(504, 370);
            tvReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btClose = new Button(); btClose.Text = "Close"; btClose.Location = new Point(432, 386); btClose.Size = new Size(80, 26);
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; btClose.DialogResult = DialogResult.Cancel;
            Controls.Add(tvReport); Controls.Add(btClose);
            CancelButton = btClose; AcceptButton = btClose;
        }

        /// <summary>Fills the tree from Report; controllers with errors come expanded.</summary>
        public void Populate()
        {
            tvReport.Nodes.Clear();
            if (Report == null) return;
            foreach (VRTValidationResult r in Report)
            {
                r.Sort();
                TreeNode n = tvReport.Nodes.Add(r.Caption + (r.IsValid ? (r.IsClear ? ": OK" : ": OK with warnings") : ": cannot take this project"));
                n.ForeColor = r.IsValid ? Color.DarkGreen : Color.DarkRed;
                for (int i = 0; i < r.Errors.Count; i++) n.Nodes.Add("Error: " + r.Errors[i]).ForeColor = Color.DarkRed;
                for (int i = 0; i < r.Warnings.Count; i++) n.Nodes.Add("Warning: " + r.Warnings[i]);
                if (!r.IsClear) n.Expand();
            }
        }
    }
}
