/*
 * Shows the product, the product number to quote and the trading name (fpUnlock fills the three
 * labels) and takes the unlock code typed; fpUnlock checks it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenleza.Licensing
{
    /// <summary>
    /// Does no checking of its own: UnlockCode only returns the trimmed text for the caller to
    /// test.
    /// </summary>
    public class FrmUnlock : Form
    {
        public Label lbProduct;
        public Label lbProductNumber;
        public Label lbTradingName;
        private TextBox tbxUnlockCode;
        private Button btOK;
        private Button btCancel;

        /// <summary>
        /// AProtect is used only for the title.
        /// </summary>
        public FrmUnlock(fpProtect1 AProtect)
        {
            Text = "Unlock " + AProtect.Product;
            ClientSize = new Size(340, 160);
            // CenterParent centres the dialog on the owner passed to ShowDialog, and ShowInTaskbar
            // false keeps this child dialog off the taskbar.
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false; MaximizeBox = false; ShowInTaskbar = false;
            lbProduct = AddRow("Product", 0);
            lbProductNumber = AddRow("Product number", 1);
            lbTradingName = AddRow("Trading name", 2);
            // The code row sits at y 95 for the caption and 92 for the box, below the three rows
            // AddRow places at 10, 36 and 62.
            Label lb = new Label(); lb.Text = "Unlock code"; lb.Location = new Point(8, 95); lb.AutoSize = true;
            tbxUnlockCode = new TextBox(); tbxUnlockCode.Location = new Point(120, 92); tbxUnlockCode.Size = new Size(212, 22);
            btOK = new Button(); btOK.Text = "OK"; btOK.Location = new Point(166, 124); btOK.Size = new Size(80, 26);
            btOK.DialogResult = DialogResult.OK;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Location = new Point(252, 124); btCancel.Size = new Size(80, 26);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lb, tbxUnlockCode, btOK, btCancel });
            AcceptButton = btOK; CancelButton = btCancel;
        }

        /// <summary>
        /// Returns the empty value label for the caller to fill. Caption and value share one y, 26
        /// px per row.
        /// </summary>
        private Label AddRow(string ACaption, int ARow)
        {
            Label lbCaption = new Label(); lbCaption.Text = ACaption; lbCaption.Location = new Point(8, 10 + ARow * 26); lbCaption.AutoSize = true;
            Label lbValue = new Label(); lbValue.Location = new Point(120, 10 + ARow * 26); lbValue.Size = new Size(212, 20);
            Controls.AddRange(new Control[] { lbCaption, lbValue });
            return lbValue;
        }

        public string UnlockCode
        {
            // Trimmed, so stray spaces around a pasted code do not count.
            get { return tbxUnlockCode.Text.Trim(); }
        }
    }
}
