/*
 * Holds the fields of a product license, writes them as a one-line XML document and encrypts it
 * through SimplerAES, and reverses that to fill the fields back in. Encode reads XMLData, so the
 * element order written there must match the positions Decode checks. Decode clears the properties
 * first and then fills them one child element at a time; any mismatch or parse failure throws. The
 * validity and expiry checks only read the current property values and change nothing.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ZenbeVel
{
  internal class DALNOTIX_License
  {
    #region Constant Fields
    /// <summary>
    /// Both IsLicense_Valid overloads pass only when Signature equals this value.
    /// </summary>
    private const string Default_Signature = "pdplite";
    private const string Default_VersionNumber = "1.0";
    private const string Default_TradingName = "Fenleza";
    private const string Default_EmailAddress = "support@licensing.example";
    private const string Default_ProductCode = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
    /// <summary>
    /// Added to DateTime.Today, so a default license expires at midnight 30 days after the day it
    /// was built.
    /// </summary>
    private const int Default_NumberOfTrialDays = 30;
    private const int Default_LicenseLimit = 0;

    private const string XMLTag_Root = "Root";
    private const string XMLTag_Signature = "Signature";
    private const string XMLTag_VersionNumber = "VersionNumber";
    private const string XMLTag_TradingName = "TradingName";
    private const string XMLTag_EmailAddress = "EmailAddress";
    private const string XMLTag_ProductCode = "ProductNumber";
    private const string XMLTag_LicenseMode = "LicenseMode";
    private const string XMLTag_ExpiryDate = "ExpiryDate";
    private const string XMLTag_LicenseLimit = "LicenseLimit";

    /// <summary>
    /// One child per tag from Signature to LicenseLimit; Decode rejects fewer and ignores any
    /// children after the eighth.
    /// </summary>
    private const int XML_MinimumTagCount = 8;

    private const string XMLError_InvalidLicenseFile = "Invalid License File";
    #endregion

    #region Constructor(s)
    public DALNOTIX_License()
      : this(Default_Signature, Default_VersionNumber, Default_TradingName, Default_EmailAddress, Default_ProductCode, DALNOTIXLicenseMode.Trial, DateTime.Today.AddDays(Default_NumberOfTrialDays), Default_LicenseLimit) { }

    public DALNOTIX_License(string Signature, string VersionNumber, string TradingName, string EmailAddress, string ProductCode, DALNOTIXLicenseMode LicenseMode, DateTime ExpiryDate, int LicenseLimit)
    {
      this.Signature = Signature;
      this.VersionNumber = VersionNumber;
      this.TradingName = TradingName;
      this.EmailAddress = EmailAddress;
      this.ProductCode = ProductCode;
      this.LicenseMode = LicenseMode;
      this.ExpiryDate = ExpiryDate;
      this.LicenseLimit = LicenseLimit;
    }
    #endregion

    #region Property
    public string Signature { get; set; }
    public string VersionNumber { get; set; }
    public string TradingName { get; set; }
    public string EmailAddress { get; set; }
    public string ProductCode { get; set; }
    public DALNOTIXLicenseMode LicenseMode { get; set; }
    public bool IsTrial
    {
      get { return (LicenseMode == DALNOTIXLicenseMode.Trial); }
    }
    public bool IsPaid
    {
      get { return (LicenseMode == DALNOTIXLicenseMode.Paid); }
    }
    public DateTime ExpiryDate { get; set; }
    public int LicenseLimit { get; set; }
    /// <summary>
    /// Rebuilt from the current properties on every read, and its element order is the order Decode
    /// requires. LicenseMode is written as its enum name and ExpiryDate in XML's round-trip date
    /// form.
    /// </summary>
    public string XMLData
    {
      get
      {
        XDocument xDoc = new XDocument(
          new XElement(
            new XElement(XMLTag_Root,
              new XElement(XMLTag_Signature, Signature),
              new XElement(XMLTag_VersionNumber, VersionNumber),
              new XElement(XMLTag_TradingName, TradingName),
              new XElement(XMLTag_EmailAddress, EmailAddress),
              new XElement(XMLTag_ProductCode, ProductCode),
              new XElement(XMLTag_LicenseMode, LicenseMode),
              new XElement(XMLTag_ExpiryDate, ExpiryDate),
              new XElement(XMLTag_LicenseLimit, LicenseLimit)
            )
          )
        );

        return xDoc.ToString(SaveOptions.DisableFormatting);
      }
      set { }
    }
    #endregion

    #region Method(s)
    /// <summary>
    /// Returns whatever SimplerAES.Encrypt produces for the XMLData string; exceptions reach the
    /// caller.
    /// </summary>
    public string Encode()
    {
      try
      {
        SimplerAES AES_Obj = new SimplerAES();

        return AES_Obj.Encrypt(XMLData);
      }
      catch (Exception Ex)
      {
        throw;
      }
    }

    public void Decode(string EncodedString)
    {
      try
      {
        SimplerAES AES_Obj = new SimplerAES();

        // If decryption throws, it does so here, before any property has been cleared.
        string XMLString = AES_Obj.Decrypt(EncodedString);

        // Cleared after decryption, so if parsing later throws, the properties hold the cleared
        // values plus any fields already read.
        ClearObjectProperties();

        XmlDocument xDoc = new XmlDocument();
        // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
        // decrypted text.
        xDoc.XmlResolver = null;

        xDoc.LoadXml(XMLString);

        // The document element must be named Root.
        if (xDoc.SelectSingleNode("/" + XMLTag_Root) == null)
          throw new Exception(XMLError_InvalidLicenseFile);

        XmlNode Node;

        if (xDoc.DocumentElement.ChildNodes.Count < XML_MinimumTagCount)
          throw new Exception(XMLError_InvalidLicenseFile);

        // Children are matched by position, not looked up by name, so a complete but reordered
        // document is rejected.
        Node = xDoc.DocumentElement.ChildNodes.Item(0);
        if (Node.Name != XMLTag_Signature)
          throw new Exception(XMLError_InvalidLicenseFile);
        Signature = Node.InnerText;

        Node = xDoc.DocumentElement.ChildNodes.Item(1);
        if (Node.Name != XMLTag_VersionNumber)
          throw new Exception(XMLError_InvalidLicenseFile);
        VersionNumber = Node.InnerText;

        Node = xDoc.DocumentElement.ChildNodes.Item(2);
        if (Node.Name != XMLTag_TradingName)
          throw new Exception(XMLError_InvalidLicenseFile);
        TradingName = Node.InnerText;

        Node = xDoc.DocumentElement.ChildNodes.Item(3);
        if (Node.Name != XMLTag_EmailAddress)
          throw new Exception(XMLError_InvalidLicenseFile);
        EmailAddress = Node.InnerText;

        Node = xDoc.DocumentElement.ChildNodes.Item(4);
        if (Node.Name != XMLTag_ProductCode)
          throw new Exception(XMLError_InvalidLicenseFile);
        ProductCode = Node.InnerText;

        Node = xDoc.DocumentElement.ChildNodes.Item(5);
        if (Node.Name != XMLTag_LicenseMode)
          throw new Exception(XMLError_InvalidLicenseFile);
        // ignoreCase accepts the name in any casing; an unknown name makes Enum.Parse throw.
        LicenseMode = (DALNOTIXLicenseMode)Enum.Parse(typeof(DALNOTIXLicenseMode), Node.InnerText, true);

        Node = xDoc.DocumentElement.ChildNodes.Item(6);
        if (Node.Name != XMLTag_ExpiryDate)
          throw new Exception(XMLError_InvalidLicenseFile);
        // Reads back the round-trip form that XMLData writes; unparseable text throws.
        ExpiryDate = DateTime.Parse(Node.InnerText);

        Node = xDoc.DocumentElement.ChildNodes.Item(7);
        if (Node.Name != XMLTag_LicenseLimit)
          throw new Exception(XMLError_InvalidLicenseFile);
        // Non-numeric or out-of-range text throws here and ends the decode.
        LicenseLimit = Int32.Parse(Node.InnerText);
      }
      catch (Exception Ex)
      {
        throw;
      }
    }

    /// <summary>
    /// The empty strings make both IsLicense_Valid overloads return false until the fields are set
    /// again.
    /// </summary>
    public void ClearObjectProperties()
    {
      Signature = "";
      VersionNumber = "";
      TradingName = "";
      EmailAddress = "";
      ProductCode = "";
      LicenseMode = DALNOTIXLicenseMode.Trial;
      ExpiryDate = new DateTime(1900, 1, 1);
      LicenseLimit = 0;
    }

    public void AssignDefaultValues()
    {
      Signature = Default_Signature;
      VersionNumber = Default_VersionNumber;
      TradingName = Default_TradingName;
      EmailAddress = Default_EmailAddress;
      ProductCode = Default_ProductCode;
      LicenseMode = DALNOTIXLicenseMode.Trial;
      ExpiryDate = DateTime.Today.AddDays(Default_NumberOfTrialDays);
      LicenseLimit = Default_LicenseLimit;
    }

    /// <summary>
    /// Checks only the loaded fields: the signature must equal Default_Signature, the other strings
    /// must be non-empty and LicenseLimit must be at least 1. Whether the date has passed is left
    /// to IsLicense_Expired.
    /// </summary>
    public bool IsLicense_Valid()
    {
      return ((Signature != "")
        && (Signature == Default_Signature)
        && (VersionNumber != "")
        && (TradingName != "")
        && (EmailAddress != "")
        && (ProductCode != "")
        && (Enum.IsDefined(typeof(DALNOTIXLicenseMode), LicenseMode))
        && ((ExpiryDate >= DateTime.MinValue) && (ExpiryDate <= DateTime.MaxValue))
        && (LicenseLimit > 0));
    }

    /// <summary>
    /// Runs the same checks plus an exact, case-sensitive match between ProductCode and
    /// AProductCode.
    /// </summary>
    public bool IsLicense_Valid(string AProductCode)
    {
      return ((Signature != "")
        && (Signature == Default_Signature)
        && (VersionNumber != "")
        && (TradingName != "")
        && (EmailAddress != "")
        && (ProductCode != "")
        && (ProductCode == AProductCode)
        && (Enum.IsDefined(typeof(DALNOTIXLicenseMode), LicenseMode))
        && ((ExpiryDate >= DateTime.MinValue) && (ExpiryDate <= DateTime.MaxValue))
        && (LicenseLimit > 0));
    }

    /// <summary>
    /// True only when ExpiryDate is strictly earlier than CompareDate. With an expiry at midnight
    /// on a given day, comparing against that same instant gives false, and against any later
    /// moment gives true.
    /// </summary>
    public bool IsLicense_Expired(DateTime CompareDate)
    {
      return ExpiryDate.CompareTo(CompareDate) < 0;
    }
    #endregion
  }
}
