/*
 * Asks for the customer's details when the run-count protection (fpProtect1) finds no registered
 * user, or when the trading name is being changed. User gives the record passed in with the typed
 * details; tbxCountry holds its State and tbxZIPCode its PostCode.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenleza.Licensing
{
    /// <summary>
    /// Lays out ten captioned text boxes in fixed rows above OK and Cancel. The User property
    /// copies the typed text back into the record given to the constructor.
    /// </summary>
    public class FrmRegistration : Form
    {
        /// <summary>
        /// The record whose fields User overwrites; fields the form does not show keep their values
        /// from here.
        /// </summary>
        private TUserDetail FUser;
        public TextBox tbxTradingName;
        public TextBox tbxContact;
        public TextBox tbxAddress1;
        public TextBox tbxAddress2;
        public TextBox tbxCountry;
        public TextBox tbxZIPCode;
        public TextBox tbxPhone;
        public TextBox tbxFax;
        public TextBox tbxEMail;
        public TextBox tbxFCM;
        private Button btOK;
        private Button btCancel;

        public FrmRegistration(TUserDetail AUser)
        {
            FUser = AUser;
            Text = "Registration";
            ClientSize = new Size(380, 330);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false; MaximizeBox = false;
            tbxTradingName = AddField("Trading name", 0);
            tbxContact = AddField("Contact", 1);
            tbxAddress1 = AddField("Address", 2);
            // Second address line, with an empty caption so it reads as a continuation of the row
            // above.
            tbxAddress2 = AddField("", 3);
            tbxCountry = AddField("State / country", 4);
            tbxZIPCode = AddField("ZIP code", 5);
            tbxPhone = AddField("Phone", 6);
            tbxFax = AddField("Fax", 7);
            tbxEMail = AddField("E-mail", 8);
            tbxFCM = AddField("FCM number", 9);
            btOK = new Button(); btOK.Text = "OK"; btOK.Location = new Point(206, 294); btOK.Size = new Size(80, 26);
            // Because the buttons set DialogResult, they close the form when it is shown modally.
            // AcceptButton and CancelButton map Enter and Esc to them.
            btOK.DialogResult = DialogResult.OK;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Location = new Point(292, 294); btCancel.Size = new Size(80, 26);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btOK, btCancel });
            AcceptButton = btOK; CancelButton = btCancel;
        }

        /// <summary>
        /// Rows are 28 px apart, with the label 3 px below the box top so the text lines up. Row 9
        /// puts the last box at y 260, ending at 282, above the buttons at 294.
        /// </summary>
        private TextBox AddField(string ACaption, int ARow)
        {
            Label lb = new Label(); lb.Text = ACaption; lb.Location = new Point(8, 11 + ARow * 28); lb.AutoSize = true;
            TextBox tbx = new TextBox(); tbx.Location = new Point(120, 8 + ARow * 28); tbx.Size = new Size(252, 22);
            Controls.AddRange(new Control[] { lb, tbx });
            return tbx;
        }

        public TUserDetail User
        {
            get
            {
                // Each box is trimmed, so surrounding spaces are not stored, and a blank box sets
                // its field to an empty string.
                TUserDetail Result = FUser;
                Result.TradingName = tbxTradingName.Text.Trim();
                Result.ContactPerson = tbxContact.Text.Trim();
                Result.Address1 = tbxAddress1.Text.Trim();
                Result.Address2 = tbxAddress2.Text.Trim();
                Result.State = tbxCountry.Text.Trim();
                Result.PostCode = tbxZIPCode.Text.Trim();
                Result.Phone = tbxPhone.Text.Trim();
                Result.Fax = tbxFax.Text.Trim();
                Result.EMail = tbxEMail.Text.Trim();
                return Result;
            }
        }
    }
}
