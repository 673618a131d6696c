using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDPLite {
  /// <summary>
  /// The dialog ErrHnd.Handle shows for a handled failure: what was being done, the exception's
  /// message and, below them, its stack trace.
  /// </summary>
  public class FrmError : Form {
    private Label lbMessage;
    private Label lbException;
    private TextBox tbxStackTrace;
    private Button btClose;

    public FrmError() {
      InitializeComponent();
    }

    public string Message {
      get { return lbMessage.Text; }
      set { lbMessage.Text = value; }
    }

    public string Exception {
      get { return lbException.Text; }
      set { lbException.Text = value; }
    }

    public string StackTrace {
      get { return tbxStackTrace.Text; }
      set { tbxStackTrace.Text = value; }
    }

    private void InitializeComponent() {
      this.lbMessage = new Label();
      this.lbException = new Label();
      this.tbxStackTrace = new TextBox();
      this.btClose = new Button();
      this.SuspendLayout();
      //
      // lbMessage
      //
      this.lbMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lbMessage.Font = new Font(this.Font, FontStyle.Bold);
      this.lbMessage.Location = new Point(12, 9);
      this.lbMessage.Name = "lbMessage";
      this.lbMessage.Size = new Size(468, 20);
      //
      // lbException
      //
      this.lbException.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lbException.Location = new Point(12, 33);
      this.lbException.Name = "lbException";
      this.lbException.Size = new Size(468, 44);
      //
      // tbxStackTrace
      //
      this.tbxStackTrace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tbxStackTrace.Location = new Point(12, 80);
      this.tbxStackTrace.Multiline = true;
      this.tbxStackTrace.Name = "tbxStackTrace";
      this.tbxStackTrace.ReadOnly = true;
      this.tbxStackTrace.ScrollBars = ScrollBars.Both;
      this.tbxStackTrace.Size = new Size(468, 160);
      this.tbxStackTrace.WordWrap = false;
      //
      // btClose
      //
      this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btClose.DialogResult = DialogResult.OK;
      this.btClose.Location = new Point(405, 248);
      this.btClose.Name = "btClose";
      this.btClose.Size = new Size(75, 23);
      this.btClose.Text = "&Close";
      this.btClose.UseVisualStyleBackColor = true;
      //
      // FrmError
      //
      this.AcceptButton = this.btClose;
      this.CancelButton = this.btClose;
      this.ClientSize = new Size(492, 283);
      this.Controls.Add(this.lbMessage);
      this.Controls.Add(this.lbException);
      this.Controls.Add(this.tbxStackTrace);
      this.Controls.Add(this.btClose);
      this.MinimizeBox = false;
      this.Name = "FrmError";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Error";
      this.ResumeLayout(false);
    }
  }
}
