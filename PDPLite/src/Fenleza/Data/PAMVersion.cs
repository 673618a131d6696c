/*
 * Product editions, numbered implicitly from EE at 0 up to Version8 at 11.
 */
namespace Fenleza.Data
{
  using Fenleza.Data;
  
  public enum PAMVersion
  {
    EE=0,
    MTE,
    PAM8,
    PAM8MultiClient,
    PAMAccess,
    PAMAccessMulticlient,
    PAMCentral,
    FSL,
    PDPLite,
    NH,
    PAM2008,
    Version8

  }
}
