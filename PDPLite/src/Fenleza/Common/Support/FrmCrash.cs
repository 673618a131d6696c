/*
 * The error dialog Log.Err shows when Log_ErrorMode is "Show": the message, and where a caller
 * gives them, the exception's message and stack trace, in a read-only box with an OK button.
 * 011's FrmError, which ErrHnd.Handle shows, is this dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenleza.Common.Support
{
    public class FrmCrash : Form
    {
        private TextBox tbText;
        private Button btOK;
        private string _Message = "", _Exception = "", _StackTrace = "";

        public string Message { get { return _Message; } set { _Message = value ?? ""; ShowText(); } }
        public string Exception { get { return _Exception; } set { _Exception = value ?? ""; ShowText(); } }
        public string StackTrace { get { return _StackTrace; } set { _StackTrace = value ?? ""; ShowText(); } }

        public FrmCrash()
        {
            Text = "Error";
            ClientSize = new Size(520, 300);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            tbText = new TextBox();
            tbText.Multiline = true;
            tbText.ReadOnly = true;
            tbText.ScrollBars = ScrollBars.Both;
            tbText.WordWrap = false;
            tbText.SetBounds(8, 8, 504, 248);
            tbText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(432, 266, 80, 26);
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.Add(tbText);
            Controls.Add(btOK);
            AcceptButton = btOK;
            CancelButton = btOK;
        }

        private void ShowText()
        {
            string s = _Message;
            if (_Exception.Length > 0) s += "\r\n\r\n" + _Exception;
            if (_StackTrace.Length > 0) s += "\r\n\r\n" + _StackTrace;
            tbText.Text = s;
        }
    }
}
