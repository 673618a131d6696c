using System;
using System.Drawing;
using System.Windows.Forms;
using PDPLite.Properties;

namespace PDPLite {
  /// <summary>
  /// The About box of the main menu: the program's name, its version and the copyright line.
  /// </summary>
  public class FrmAbout : Form {
    private PictureBox pbLogo;
    private Label lbProduct;
    private Label lbVersion;
    private Label lbCopyright;
    private Button btOK;

    public FrmAbout() {
      InitializeComponent();
      lbVersion.Text = "Version " + typeof(FrmAbout).Assembly.GetName().Version;
      lbCopyright.Text = string.Format(Resources.MSG_APPLICATION_COPYRIGHT, DateTime.Now.Year);
    }

    /// <summary>
    /// btOK is both the accept and the cancel button, so Enter and Escape both close the dialog
    /// with OK.
    /// </summary>
    private void InitializeComponent() {
      this.pbLogo = new PictureBox();
      this.lbProduct = new Label();
      this.lbVersion = new Label();
      this.lbCopyright = new Label();
      this.btOK = new Button();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
      this.SuspendLayout();
      //
      // pbLogo
      //
      this.pbLogo.Image = Resources.FenlezaLogo;
      this.pbLogo.Location = new Point(12, 12);
      this.pbLogo.Name = "pbLogo";
      this.pbLogo.Size = new Size(48, 48);
      this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
      //
      // lbProduct
      //
      this.lbProduct.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
      this.lbProduct.Location = new Point(72, 12);
      this.lbProduct.Name = "lbProduct";
      this.lbProduct.Size = new Size(260, 22);
      this.lbProduct.Text = "PDP Lite";
      //
      // lbVersion
      //
      this.lbVersion.Location = new Point(72, 40);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new Size(260, 18);
      //
      // lbCopyright
      //
      this.lbCopyright.Location = new Point(72, 62);
      this.lbCopyright.Name = "lbCopyright";
      this.lbCopyright.Size = new Size(260, 18);
      //
      // btOK
      //
      this.btOK.DialogResult = DialogResult.OK;
      this.btOK.Location = new Point(257, 92);
      this.btOK.Name = "btOK";
      this.btOK.Size = new Size(75, 23);
      this.btOK.Text = "OK";
      this.btOK.UseVisualStyleBackColor = true;
      //
      // FrmAbout
      //
      this.AcceptButton = this.btOK;
      this.CancelButton = this.btOK;
      this.ClientSize = new Size(344, 127);
      this.Controls.Add(this.pbLogo);
      this.Controls.Add(this.lbProduct);
      this.Controls.Add(this.lbVersion);
      this.Controls.Add(this.lbCopyright);
      this.Controls.Add(this.btOK);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmAbout";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "About PDP Lite";
      ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
