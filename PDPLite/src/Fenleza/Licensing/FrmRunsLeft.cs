/*
 * Tells how many runs are left (fpProtect1.Execute sets laRuns). Continue closes it with Cancel,
 * and Execute counts the run; Unlock asks for an unlock code (fpUnlock) and closes it with OK only
 * when the code was right, so that Execute keeps the runs the code set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenleza.Licensing
{
    public class FrmRunsLeft : Form
    {
        private fpProtect1 FProtect;
        private Label lbRuns;
        private Button btUnlock;
        private Button btContinue;

        public FrmRunsLeft(fpProtect1 AProtect)
        {
            FProtect = AProtect;
            Text = AProtect.Product;
            ClientSize = new Size(340, 100);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false; MaximizeBox = false;
            lbRuns = new Label(); lbRuns.Location = new Point(8, 10); lbRuns.Size = new Size(324, 44);
            btUnlock = new Button(); btUnlock.Text = "Unlock..."; btUnlock.Location = new Point(166, 64); btUnlock.Size = new Size(80, 26);
            btUnlock.Click += btUnlock_Click;
            btContinue = new Button(); btContinue.Text = "Continue"; btContinue.Location = new Point(252, 64); btContinue.Size = new Size(80, 26);
            btContinue.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbRuns, btUnlock, btContinue });
            AcceptButton = btContinue; CancelButton = btContinue;
        }

        public string laRuns
        {
            get { return lbRuns.Text; }
            set { lbRuns.Text = value; }
        }

        private void btUnlock_Click(object sender, EventArgs e)
        {
            if (fpUnlock.GetUnlockNumberFromUser(ref FProtect))
                DialogResult = DialogResult.OK;
        }
    }
}
