using System;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.PDP;
using PDPLite.Properties;
using ZenbeVel;

namespace PDPLite.Licensing
{
  /// <summary>
  /// The activation check run at start and from the menu. The licence record lives encrypted in the
  /// user's registry, outside the install folder, so that neither a later start nor a new install
  /// begins the trial again; a record that can't be read or stored counts as expired.
  /// </summary>
  public static class ProductActivation
  {
    private const string LicenseValueName = "ProductLicense";

    /// <summary>
    /// Loads (or, on the first start, begins) the licence into PDPGlobals.lc and shows its state.
    /// Returns false when the licence has expired and no valid code was entered.
    /// </summary>
    public static bool CheckActivation(bool AShowDetails)
    {
      try {
        string stored = RegMan.GetVal(LicenseValueName) as string;
        if (String.IsNullOrEmpty(stored)) {
          PDPGlobals.lc.AssignDefaultValues();
          RegMan.SetVal(LicenseValueName, PDPGlobals.lc.Encode());
        } else {
          PDPGlobals.lc.Decode(stored);
        }
      } catch (Exception) {
        PDPGlobals.lc.ClearObjectProperties();
      }

      string code;
      if (PDPGlobals.lc.IsLicense_Expired(DateTime.Today)) {
        if (ShowDialog(FrmProductActivation.LicenseDetailsDisplayMode.lddm_LicenseExpired, out code) == DialogResult.OK && Activate(code))
          return true;
        MessageBox.Show(Resources.MSG_APPLICATION_TERMINATE, Resources.MSG_PRODUCT_ACTIVATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }
      if ((AShowDetails || PDPGlobals.lc.IsTrial)
          && ShowDialog(FrmProductActivation.LicenseDetailsDisplayMode.lddm_LicenseDateExpiryMessage, out code) == DialogResult.OK)
        Activate(code);
      return true;
    }

    /// <summary>
    /// Takes a code only when it decodes to a valid, unexpired licence of this product.
    /// </summary>
    public static bool Activate(string ACode)
    {
      DALNOTIX_License license = new DALNOTIX_License();
      string productCode = license.ProductCode;
      string reason = "";
      bool valid;
      try {
        license.Decode(ACode);
        valid = license.IsLicense_Valid(productCode) && !license.IsLicense_Expired(DateTime.Today);
      } catch (Exception ex) {
        valid = false;
        reason = Environment.NewLine + Environment.NewLine + ex.Message;
      }
      if (!valid) {
        MessageBox.Show(Resources.MSG_PRODUCT_ACTIVATION_INVALID_CODE + reason, Resources.MSG_PRODUCT_ACTIVATION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      RegMan.SetVal(LicenseValueName, ACode);
      PDPGlobals.lc = license;
      string none;
      ShowDialog(FrmProductActivation.LicenseDetailsDisplayMode.lddm_SubscribeSuccess, out none);
      return true;
    }

    private static DialogResult ShowDialog(FrmProductActivation.LicenseDetailsDisplayMode AMode, out string ACode)
    {
      using (FrmProductActivation frm = new FrmProductActivation())
        return frm.ShowLicenseDetailsDialog(AMode, out ACode);
    }
  }
}
