/*
 * Shows one modal licence dialog in one of four modes and, when a code is activated, returns the
 * cleaned activation code to the caller. ShowLicenseDetailsDialog builds the controls, stores the
 * mode and calls SetFormModeLayout, which fills in the text from the shared PDPGlobals.lc licence
 * record and shows either the message panel or the code-entry panel. The Enter Code button opens a
 * second instance in subscribe mode. When that instance's Activate succeeds, both dialogs close
 * with OK and the code passes back out through _ProductActivationCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PDPLite.Properties;
using Fenleza.PDP;

namespace PDPLite.Licensing
{
  /// <summary>
  /// The product activation form is made visible when the License information should be displayed.
  /// </summary>
  public class FrmProductActivation : Form
  {
    /// <summary>
    /// Holds the code set by btnActivate_Click, or written through the out argument of the nested
    /// dialog; it is copied out only when the dialog ends with OK.
    /// </summary>
    public string _ProductActivationCode = "";
    /// <summary>
    /// The code is expected to sit between two copies of this token.
    /// </summary>
    private const string ProductActivationCodeStartEndToken = "DALNOTIX!";
    public enum LicenseDetailsDisplayMode // Used to determine which mode to set the form layout when displaying.
    {
      lddm_LicenseDateExpiryMessage,
      lddm_LicenseExpired,
      lddm_Subscribe,
      lddm_SubscribeSuccess
    }
    /// <summary>
    /// Chosen before layout; only the subscribe mode shows the code-entry panel, and every other
    /// mode shows the message panel.
    /// </summary>
    private LicenseDetailsDisplayMode _LicenseDetailsDisplayMode;
    #region Form Layout Handling

    private void SetFormModeLayout()
    {
      try
      {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        lblCopyrightInfo.Text = string.Format(Resources.MSG_APPLICATION_COPYRIGHT, DateTime.Now.Year);
        // SetFormModeLayout runs twice per showing, once from ShowLicenseDetailsDialog and once
        // from Load, so this stops the link added at the end from being added a second time.
        llSubscribe.Links.Clear();

        // Both panels share one spot and only one is visible and enabled, so the hidden panel's
        // buttons cannot take clicks.
        pnlLicenseSubscribe.Location = pnlLicenseMessage.Location;
        pnlLicenseSubscribe.Visible = _LicenseDetailsDisplayMode == LicenseDetailsDisplayMode.lddm_Subscribe;
        pnlLicenseSubscribe.Enabled = pnlLicenseSubscribe.Visible;
        pnlLicenseMessage.Visible = !pnlLicenseSubscribe.Visible;
        pnlLicenseMessage.Enabled = pnlLicenseMessage.Visible;

        switch (_LicenseDetailsDisplayMode)
        {
          case LicenseDetailsDisplayMode.lddm_LicenseDateExpiryMessage:
            // The day count truncates the gap between expiry and today, so an expiry 10 days away
            // shows 10, and a gap of 3.5 days shows 3.
            lblLicenseText.Text = Environment.NewLine + Environment.NewLine +
                                  string.Format(Resources.MSG_PRODUCT_ACTIVATION_EXPIRY_DAYS_REMAINING, Math.Truncate((PDPGlobals.lc.ExpiryDate - DateTime.Today).TotalDays)) + Environment.NewLine + Environment.NewLine + Resources.MSG_PRODUCT_ACTIVATION_EXPIRY_DATE +
                                  Environment.NewLine + Environment.NewLine +
                                  PDPGlobals.lc.ExpiryDate.ToLongDateString();
            if (PDPGlobals.lc.IsTrial)
            {
              lblLicenseText.Text = lblLicenseText.Text + Environment.NewLine + Environment.NewLine +
                                    Resources.MSG_PRODUCT_ACTIVATION_SUBSCRIBE_NOW_LINK;
              llSubscribe.Visible = true;
            }
            else if (PDPGlobals.lc.IsPaid)
            {
              llSubscribe.Text = Resources.MSG_PRODUCT_ACTIVATION_RENEW_NOW;
              // Renewal, and with it the Enter Code button, is offered only in the last 14 days.
              // An expiry 14 days away shows them; one 15 days away hides them.
              bool lDisplay = PDPGlobals.lc.ExpiryDate.AddDays(-14) <= DateTime.Today;
              llSubscribe.Visible = lDisplay;
              btnEnterProductActivationCode.Enabled = lDisplay;
              if (lDisplay)
              {
                lblLicenseText.Text = lblLicenseText.Text + Environment.NewLine + Environment.NewLine +
                                      Resources.MSG_PRODUCT_ACTIVATION_RENEW_NOW_LINK;
              }
            }
            // The designer gives Close the result OK, so it is switched to Cancel here and an
            // information mode never hands a code out.
            btnClose.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnClose;
            break;

          case LicenseDetailsDisplayMode.lddm_LicenseExpired:
            lblLicenseText.Text = Environment.NewLine + Environment.NewLine +
                                  Resources.MSG_PRODUCT_ACTIVATION_PRODUCT_EXPIRED + Environment.NewLine + Environment.NewLine + Resources.MSG_PRODUCT_ACTIVATION_PRODUCT_EXPIRED_ON + Environment.NewLine + Environment.NewLine +
                                  PDPGlobals.lc.ExpiryDate.ToLongDateString();
            // An expired licence always shows the link, whether the licence is a trial or paid.
            llSubscribe.Visible = true;
            if (PDPGlobals.lc.IsTrial)
            {
              lblLicenseText.Text = lblLicenseText.Text + Environment.NewLine + Environment.NewLine +
                                    Resources.MSG_PRODUCT_ACTIVATION_SUBSCRIBE_NOW_LINK;
            }
            else if (PDPGlobals.lc.IsPaid)
            {
              llSubscribe.Text = Resources.MSG_PRODUCT_ACTIVATION_RENEW_NOW;
              lblLicenseText.Text = lblLicenseText.Text + Environment.NewLine + Environment.NewLine +
                                    Resources.MSG_PRODUCT_ACTIVATION_RENEW_NOW_LINK;
            }
            btnClose.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnClose;
            break;

          // Code-entry mode keeps Close's result OK, but Close sits on the hidden panel; Activate
          // and Cancel end this mode.
          case LicenseDetailsDisplayMode.lddm_Subscribe:
            this.Height = 350;
            tbActivationCode.Focus();
            break;

          case LicenseDetailsDisplayMode.lddm_SubscribeSuccess:
            // Reports a just-activated licence with the same day count and date as the expiry
            // message. The link is hidden.
            lblLicenseText.Text = Environment.NewLine +
                                  Resources.MSG_PRODUCT_ACTIVATION_SUCCESS + Environment.NewLine + Environment.NewLine + string.Format(Resources.MSG_PRODUCT_ACTIVATION_EXPIRY_DAYS_REMAINING, Math.Truncate((PDPGlobals.lc.ExpiryDate - DateTime.Today).TotalDays)) + Environment.NewLine + Environment.NewLine +
                                  Resources.MSG_PRODUCT_ACTIVATION_EXPIRY_DATE + Environment.NewLine + Environment.NewLine + PDPGlobals.lc.ExpiryDate.ToLongDateString();
            llSubscribe.Visible = false;
            btnClose.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnClose;
            break;
        }
        // The link covers the whole link text, so any click on it launches this data, which
        // carries the licence's product code.
        llSubscribe.Links.Add(0, llSubscribe.Text.Length, "www.subscribe.vendor.example/?guid=" + PDPGlobals.lc.ProductCode + "&productname=pdplite");
      }
      finally
      {
        // Repaints even if building the layout throws.
        this.Update();
      }
    }
    #endregion Form Layout Handling

    /// <summary>
    /// Shows the product activation form as a modal dialog.
    /// Use the DialogResult to determine success/failure.
    /// Retrieve the product activation code via the AProductActivationCode out parameter  
    /// </summary>
    /// <param name="ALicenseDetailsDisplayMode"></param>
    /// <param name="AProductActivationCode"></param>
    /// <returns></returns>
    public DialogResult ShowLicenseDetailsDialog(LicenseDetailsDisplayMode ALicenseDetailsDisplayMode, out string AProductActivationCode)
    {
      // Controls are created only here, so the form must be shown through this method; the Load
      // event then runs the layout a second time.
      InitializeComponent();
      _LicenseDetailsDisplayMode = ALicenseDetailsDisplayMode;
      // An out value must be set on every path, so the caller gets an empty code unless the dialog
      // ends with OK.
      AProductActivationCode = "";
      SetFormModeLayout();

      // Blocks until an event handler sets DialogResult or a button with a DialogResult is
      // pressed.
      ShowDialog();
      if (DialogResult == DialogResult.OK)
      {
        AProductActivationCode = _ProductActivationCode;
      }
      return DialogResult;
    }

    private void FrmLicenseDetails_Load(object sender, EventArgs e)
    {
         SetFormModeLayout();     
    }

    private void ShowNoInternetConnectionMessage()
    {
      MessageBox.Show(Resources.MSG_APPLICATION_NO_INTERNET,
                      Resources.MSG_PRODUCT_ACTIVATION,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
    }

    private void llSubscribe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Checks the connection before launching anything and only shows a message when it fails.
      if (!PDPGlobals.CheckForInternetConnection())
      {
        ShowNoInternetConnectionMessage();
        return;
      }
      this.llSubscribe.Links[this.llSubscribe.Links.IndexOf(e.Link)].Visited = true;
      // Process.Start hands the link data to the shell to open.
      System.Diagnostics.Process.Start(this.llSubscribe.Links[0].LinkData.ToString());
    }

    private void pbLogo_Click(object sender, EventArgs e)
    {
      if (!PDPGlobals.CheckForInternetConnection())
      {
        ShowNoInternetConnectionMessage();
        return;
      }
      System.Diagnostics.Process.Start("www.vendor.example");
    }

    private void btnEnterProductActivationCode_Click(object sender, EventArgs e)
    {
      // A separate instance in subscribe mode collects the code, and this dialog stays open behind
      // it.
      FrmProductActivation PADialog = new FrmProductActivation();
      try
      {
        // The out argument is this form's own field, so it is reset to empty and then receives the
        // nested dialog's code on OK.
        if (PADialog.ShowLicenseDetailsDialog(LicenseDetailsDisplayMode.lddm_Subscribe, out _ProductActivationCode) == DialogResult.OK)
        {
          // Closes this dialog with OK, so its own ShowLicenseDetailsDialog returns the code the
          // nested dialog wrote.
          DialogResult = DialogResult.OK;
        }
      }
      finally
      {
        // Disposes the nested form whatever its result.
        PADialog.Dispose();
      }
    }

    private void btnActivate_Click(object sender, EventArgs e)
    {
      try
      {
        // Example: "===== LICENSE BEGIN ===== DALNOTIX!ABC123DALNOTIX! ===== LICENSE END =====" loses its
        // markers to give "DALNOTIX!ABC123DALNOTIX!". The first cut gives "ABC123DALNOTIX!" and the second gives
        // "ABC123".
        string lProductActivationCode = tbActivationCode.Text;
        // remove the LICENSE BEGIN/END
        lProductActivationCode = lProductActivationCode.Replace("===== LICENSE BEGIN =====", "").Trim();
        lProductActivationCode = lProductActivationCode.Replace("===== LICENSE END =====", "").Trim();

        // remove the start of text before the activation key start token
        if (lProductActivationCode.Contains(ProductActivationCodeStartEndToken))
        {
          // Drops everything up to and including the first token. If only one token is present,
          // the text after it is kept.
          lProductActivationCode = lProductActivationCode.Substring(lProductActivationCode.IndexOf(ProductActivationCodeStartEndToken) + ProductActivationCodeStartEndToken.Length).Trim();
        }
        // remove text after the activation key end token
        if (lProductActivationCode.Contains(ProductActivationCodeStartEndToken))
        {
          lProductActivationCode = lProductActivationCode.Substring(0, lProductActivationCode.IndexOf(ProductActivationCodeStartEndToken)).Trim();
        }
          
        // An empty result leaves the dialog open and puts the cursor back in the text box.
        if ((lProductActivationCode == "") || (String.IsNullOrEmpty(lProductActivationCode)) || 
            (lProductActivationCode.Length <= 0))
        {
          tbActivationCode.Focus();
          return;
        }
        _ProductActivationCode = lProductActivationCode;
        // Setting DialogResult on the modal form closes it with OK.
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        // On any exception the code is cleared and the dialog closes with Cancel, so no partial
        // code is returned.
        _ProductActivationCode = "";
        MessageBox.Show(
          Resources.
            MSG_PRODUCT_ACTIVATION_INVALID_CODE
          + Environment.NewLine + Environment.NewLine + ex.Message,
                        Resources.MSG_PRODUCT_ACTIVATION,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        DialogResult = DialogResult.Cancel;
      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Label lblCopyrightInfo;
    private PictureBox pbFenlezaLogo;
    private Panel pnlLicenseMessage;
    private LinkLabel llSubscribe;
    private Label lblLicenseText;
    private Button btnClose;
    private Panel pnlLicenseSubscribe;
    private Button btnCancel;
    private Button btnActivate;
    private TextBox tbActivationCode;
    private Label lblActivateInfo;
    private Button btnEnterProductActivationCode;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblCopyrightInfo = new System.Windows.Forms.Label();
      this.pbFenlezaLogo = new System.Windows.Forms.PictureBox();
      this.pnlLicenseMessage = new System.Windows.Forms.Panel();
      this.btnEnterProductActivationCode = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.llSubscribe = new System.Windows.Forms.LinkLabel();
      this.lblLicenseText = new System.Windows.Forms.Label();
      this.pnlLicenseSubscribe = new System.Windows.Forms.Panel();
      this.lblActivateInfo = new System.Windows.Forms.Label();
      this.tbActivationCode = new System.Windows.Forms.TextBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnActivate = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pbFenlezaLogo)).BeginInit();
      this.pnlLicenseMessage.SuspendLayout();
      this.pnlLicenseSubscribe.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblCopyrightInfo
      // 
      this.lblCopyrightInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.lblCopyrightInfo.AutoSize = true;
      this.lblCopyrightInfo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblCopyrightInfo.Location = new System.Drawing.Point(50, 231);
      this.lblCopyrightInfo.Name = "lblCopyrightInfo";
      this.lblCopyrightInfo.Size = new System.Drawing.Size(71, 13);
      this.lblCopyrightInfo.TabIndex = 1;
      this.lblCopyrightInfo.Text = "Copyright info";
      this.lblCopyrightInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCopyrightInfo.Click += new System.EventHandler(this.pbLogo_Click);
      // 
      // pbFenlezaLogo
      // 
      this.pbFenlezaLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pbFenlezaLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pbFenlezaLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pbFenlezaLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pbFenlezaLogo.Image = global::PDPLite.Properties.Resources.FenlezaLogo;
      this.pbFenlezaLogo.Location = new System.Drawing.Point(12, 221);
      this.pbFenlezaLogo.Name = "pbFenlezaLogo";
      this.pbFenlezaLogo.Size = new System.Drawing.Size(32, 32);
      this.pbFenlezaLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pbFenlezaLogo.TabIndex = 5;
      this.pbFenlezaLogo.TabStop = false;
      this.pbFenlezaLogo.Click += new System.EventHandler(this.pbLogo_Click);
      // 
      // pnlLicenseMessage
      // 
      this.pnlLicenseMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlLicenseMessage.Controls.Add(this.btnEnterProductActivationCode);
      this.pnlLicenseMessage.Controls.Add(this.btnClose);
      this.pnlLicenseMessage.Controls.Add(this.llSubscribe);
      this.pnlLicenseMessage.Controls.Add(this.lblLicenseText);
      this.pnlLicenseMessage.Location = new System.Drawing.Point(12, 12);
      this.pnlLicenseMessage.Name = "pnlLicenseMessage";
      this.pnlLicenseMessage.Size = new System.Drawing.Size(461, 195);
      this.pnlLicenseMessage.TabIndex = 6;
      // 
      // btnEnterProductActivationCode
      // 
      this.btnEnterProductActivationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnEnterProductActivationCode.Location = new System.Drawing.Point(379, 29);
      this.btnEnterProductActivationCode.Name = "btnEnterProductActivationCode";
      this.btnEnterProductActivationCode.Size = new System.Drawing.Size(75, 23);
      this.btnEnterProductActivationCode.TabIndex = 8;
      this.btnEnterProductActivationCode.Text = "&Enter Code";
      this.btnEnterProductActivationCode.UseVisualStyleBackColor = true;
      this.btnEnterProductActivationCode.Click += new System.EventHandler(this.btnEnterProductActivationCode_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnClose.Location = new System.Drawing.Point(379, 0);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 7;
      this.btnClose.Text = "&Close";
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // llSubscribe
      // 
      this.llSubscribe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.llSubscribe.AutoSize = true;
      this.llSubscribe.BackColor = System.Drawing.SystemColors.Window;
      this.llSubscribe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.llSubscribe.ForeColor = System.Drawing.SystemColors.WindowText;
      this.llSubscribe.Location = new System.Drawing.Point(143, 165);
      this.llSubscribe.Name = "llSubscribe";
      this.llSubscribe.Size = new System.Drawing.Size(105, 17);
      this.llSubscribe.TabIndex = 6;
      this.llSubscribe.TabStop = true;
      this.llSubscribe.Text = "Subscribe Now!";
      this.llSubscribe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.llSubscribe.Visible = false;
      this.llSubscribe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSubscribe_LinkClicked);
      // 
      // lblLicenseText
      // 
      this.lblLicenseText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLicenseText.BackColor = System.Drawing.SystemColors.Window;
      this.lblLicenseText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblLicenseText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicenseText.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblLicenseText.ImageAlign = System.Drawing.ContentAlignment.TopRight;
      this.lblLicenseText.Location = new System.Drawing.Point(0, 0);
      this.lblLicenseText.Name = "lblLicenseText";
      this.lblLicenseText.Size = new System.Drawing.Size(373, 195);
      this.lblLicenseText.TabIndex = 5;
      this.lblLicenseText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // pnlLicenseSubscribe
      // 
      this.pnlLicenseSubscribe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlLicenseSubscribe.BackColor = System.Drawing.SystemColors.Control;
      this.pnlLicenseSubscribe.Controls.Add(this.lblActivateInfo);
      this.pnlLicenseSubscribe.Controls.Add(this.tbActivationCode);
      this.pnlLicenseSubscribe.Controls.Add(this.btnCancel);
      this.pnlLicenseSubscribe.Controls.Add(this.btnActivate);
      this.pnlLicenseSubscribe.Location = new System.Drawing.Point(8, 34);
      this.pnlLicenseSubscribe.Name = "pnlLicenseSubscribe";
      this.pnlLicenseSubscribe.Size = new System.Drawing.Size(461, 195);
      this.pnlLicenseSubscribe.TabIndex = 9;
      // 
      // lblActivateInfo
      // 
      this.lblActivateInfo.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblActivateInfo.Location = new System.Drawing.Point(-3, 0);
      this.lblActivateInfo.Name = "lblActivateInfo";
      this.lblActivateInfo.Size = new System.Drawing.Size(376, 52);
      this.lblActivateInfo.TabIndex = 10;
      this.lblActivateInfo.Text = "When you have received your Product Activation Code, Copy and Paste the Product A" +
          "ctivation Code into the edit box below and then select the Activate button.";
      this.lblActivateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbActivationCode
      // 
      this.tbActivationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbActivationCode.Location = new System.Drawing.Point(0, 55);
      this.tbActivationCode.Multiline = true;
      this.tbActivationCode.Name = "tbActivationCode";
      this.tbActivationCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.tbActivationCode.Size = new System.Drawing.Size(373, 140);
      this.tbActivationCode.TabIndex = 9;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(379, 29);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnActivate
      // 
      this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnActivate.Location = new System.Drawing.Point(379, 0);
      this.btnActivate.Name = "btnActivate";
      this.btnActivate.Size = new System.Drawing.Size(75, 23);
      this.btnActivate.TabIndex = 7;
      this.btnActivate.Text = "&Activate";
      this.btnActivate.UseVisualStyleBackColor = true;
      this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
      // 
      // FrmProductActivation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(476, 263);
      this.Controls.Add(this.pnlLicenseSubscribe);
      this.Controls.Add(this.pnlLicenseMessage);
      this.Controls.Add(this.lblCopyrightInfo);
      this.Controls.Add(this.pbFenlezaLogo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FrmProductActivation";
      this.Text = "Product Activation";
      this.Load += new System.EventHandler(this.FrmLicenseDetails_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pbFenlezaLogo)).EndInit();
      this.pnlLicenseMessage.ResumeLayout(false);
      this.pnlLicenseMessage.PerformLayout();
      this.pnlLicenseSubscribe.ResumeLayout(false);
      this.pnlLicenseSubscribe.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion Windows Form Designer generated code
  }
}
