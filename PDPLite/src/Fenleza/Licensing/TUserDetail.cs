/*
 * A plain record of a licensed customer's contact details, plus a volume serial number, a
 * checksum, a run count and a GUID string.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Fenleza;
using Fenleza.PDP;

namespace Fenleza.Licensing
{
  /// <summary>	
  /// TUserDetail struct
  /// 1. TradingName    string
  /// 2. ContactPerson  string
  /// 3. Address1       string
  /// 4. Address2       string
  /// 5. State          string
  /// 6. PostCode       string
  /// 7. Phone          string
  /// 8. Fax            string
  /// 9. EMail          string
  /// 10.VolSerNo       uint
  /// 11.CheckSum       Int
  /// 12.RunTimes       Int
  /// 13.GUID           string
  /// </summary>

  public struct TUserDetail
  {
    public string TradingName;
    public string ContactPerson;
    public string Address1;
    public string Address2;
    public string State;
    public string PostCode;
    public string Phone;
    public string Fax;
    public string EMail;
    /// <summary>
    /// Unsigned, unlike the signed counters below it.
    /// </summary>
    public uint VolSerNo;

    /// <summary>
    /// The CheckSum property reads and writes this field directly and does not check the value.
    /// </summary>
    private Int32 _CheckSum;
    public Int32 CheckSum
    {
      get { return _CheckSum; }
      set { _CheckSum = value; }
    }

    /// <summary>
    /// As with every field of this struct, a default instance holds zero here and null in the
    /// string fields.
    /// </summary>
    public Int32 RunTimes;
    public string GUID;
  }
}
