/*
 * Stands in for the Licenser classes of Xceed Editors, Xceed Grid and Xceed SmartUI: each takes the
 * key the program sets at start-up and keeps it; the stand-in controls check nothing.
 */
namespace Xceed.Editors
{
  public static class Licenser
  {
    public static string LicenseKey { get; set; }
  }
}

namespace Xceed.Grid
{
  public static class Licenser
  {
    public static string LicenseKey { get; set; }
  }
}

namespace Xceed.SmartUI
{
  public static class Licenser
  {
    public static string LicenseKey { get; set; }
  }
}
