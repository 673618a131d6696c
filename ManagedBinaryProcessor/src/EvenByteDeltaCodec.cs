/*
 * Answers the codec reader's and writer's calls without any native work: each of these members
 * returns at once, keeps no state, and leaves its ref arguments exactly as the caller passed them.
 * A caller that goes on past Open's result code still gets an error code from every column, header
 * and definition call here rather than an exception.
 */
namespace ManagedBinaryProcessor
{
  using System.Runtime.InteropServices;

  // The rest of EvenByteDeltaReader and EvenByteDeltaWriter (BinaryReader.cs): the members of the
  // abstract reader/writer that need the native EBD codec. Nothing opens a native reader or writer
  // here, so Open answers MEC_NOT_IMPLEMENTED and the rest, like Read, MEC_INVALID_REQUEST.
  public partial class EvenByteDeltaReader
  {
    /// <summary>
    /// Both arguments are ignored, so the result is the same for any folder or connection text.
    /// </summary>
    public override ManagedErrorCodes Open(string strWorkingFolder, string strConnectionInfo)
    {
      return ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }
    /// <summary>
    /// strColumnID is not written; a caller must test the returned code before using it, and the
    /// same holds for the ColumnValue, ColumnDefinition and header getters below.
    /// </summary>
    public override ManagedErrorCodes GetColumnID(short nPosition, ref string strColumnID)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetColumn(string rColumnID, ref ColumnValue pColumnValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetColumn(short nPosition, ref ColumnValue pColumnValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetOriginalValue(short nPosition, ref ColumnValue pOriginalValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetEncodedValue(short nPosition, ref ColumnValue pEncodedValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetBaseValue(short nPosition, ref ColumnValue pBaseValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetColumnDefinition(short nPosition, ref ColumnDefinition pColumnDef)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetHeader(ref string strHeader)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    /// <summary>
    /// rMajor and rMinor are left as passed in, and no code is returned to tell the caller so.
    /// </summary>
    public override void GetVersionInfo(ref short rMajor, ref short rMinor)
    {
    }
    /// <summary>
    /// U1 marshals the result as a one-byte bool for native callers instead of the four-byte Win32
    /// BOOL.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsOpenWithProblems()
    {
      return false;
    }
    /// <summary>
    /// dataBlockArray keeps whatever the caller put in it.
    /// </summary>
    public override void DetermineAllDataBlocks(ref DataBlockArray dataBlockArray)
    {
    }
  }

  public partial class EvenByteDeltaWriter
  {
    public override ManagedErrorCodes Open(string strConnectionInfo)
    {
      return ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }
    public override ManagedErrorCodes SetColumn(string strColumnID, ColumnValue rColumnValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes SetColumn(short nPosition, ColumnValue rColumnValue)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    /// <summary>
    /// pPosition is left unchanged, so the caller gets no column position back.
    /// </summary>
    public override ManagedErrorCodes DefineColumn(ref short pPosition, ColumnDefinition rColumnDef)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetBinaryInfo(ref string pszBuffer)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
    public override ManagedErrorCodes GetHeader(ref string strHeader)
    {
      return ManagedErrorCodes.MEC_INVALID_REQUEST;
    }
  }
}
