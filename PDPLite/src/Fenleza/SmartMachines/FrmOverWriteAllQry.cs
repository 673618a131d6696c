/*
 * Asks what to do about a file that already exists and names it in the message. Each of the three
 * buttons stores its choice, sets DialogResult to OK and closes, so a caller reads Choice after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

using Fenleza.Common;
using Xceed.SmartUI;


namespace Fenleza.SmartMachines
{
    public partial class FrmOverWriteAllQry : Form
    {

        public FrmOverWriteAllQry(string AFileName)
        {
            InitializeComponent();
            lbMessage.Text = Fenleza.SmartMachines.Properties.Resources.STR_FILE + " " + AFileName + " " + Fenleza.SmartMachines.Properties.Resources.STR_EXISTS;
            RegMan.ApplayColorScheme(this);

        }
        #region variables

        /// <summary>
        /// Holds the enum's default value until a button is clicked.
        /// </summary>
        OverWriteChoice _Choice;
        public OverWriteChoice Choice
        {
            get { return _Choice; }
        }
        #endregion
        private void btSkip_Click(object sender, EventArgs e)
        {
            _Choice = OverWriteChoice.Skip;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btOwerWrite_Click(object sender, EventArgs e)
        {
            _Choice = OverWriteChoice.OverWrite;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btOverWriteAll_Click(object sender, EventArgs e)
        {
            _Choice = OverWriteChoice.OverWriteAll;
            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
