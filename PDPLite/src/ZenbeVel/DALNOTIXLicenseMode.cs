namespace ZenbeVel
{
  /// <summary>
  /// The kind of licence a DALNOTIX_License record holds; read by name from the licence XML.
  /// </summary>
  public enum DALNOTIXLicenseMode
  {
    Trial,
    Paid
  }
}
