/*
 * Declares the abstract writer contract: opening with a connection string, defining columns and
 * locking the definitions, setting column values by id or position, writing, committing and
 * closing. Most operations report through ManagedErrorCodes, and boolean results and arguments are
 * marshalled as one byte.
 */
namespace ManagedBinaryProcessor
{
  using System.Runtime.InteropServices;

#region BinaryWriter class
  public abstract class BinaryWriter
  {
    public BinaryWriter()
    {
    }
#region Open

    public abstract ManagedErrorCodes Open(string strConnectionInfo);
#endregion Open

#region Close

    public abstract ManagedErrorCodes Close();
#endregion Close

#region Commit

    public abstract ManagedErrorCodes Commit();
#endregion Commit

#region Write

    public abstract ManagedErrorCodes Write();
#endregion Write

#region SetColumn

    /// <summary>
    /// Two overloads let a value be addressed either by column id or by its numeric position.
    /// </summary>
    public abstract ManagedErrorCodes SetColumn(string strColumnID, ColumnValue rColumnValue);

    public abstract ManagedErrorCodes SetColumn(short nPosition, ColumnValue rColumnValue);
#endregion SetColumn

#region DefineColumn

    /// <summary>
    /// pPosition is passed by ref, so the implementation may write a position back to the caller.
    /// </summary>
    public abstract ManagedErrorCodes DefineColumn(ref short pPosition, ColumnDefinition rColumnDef);
#endregion DefineColumn

#region LockDefinitions

    public abstract ManagedErrorCodes LockDefinitions();
#endregion LockDefinitions

#region GetBinaryInfo

    /// <summary>
    /// The buffer is passed by ref so the implementation can hand back a new string.
    /// </summary>
    public abstract ManagedErrorCodes GetBinaryInfo(ref string pszBuffer);
#endregion GetBinaryInfo

#region IsOpen

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsOpen();
#endregion IsOpen

#region GetHeader

    public abstract ManagedErrorCodes GetHeader(ref string strHeader);
#endregion GetHeader

#region ActivateLogging

    public abstract void ActivateLogging([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLog);
#endregion ActivateLogging

#region ActivateExternalLogging

    public abstract void ActivateExternalLogging([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLog);
#endregion ActivateExternalLogging

#region IsLoggingOn

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsLoggingOn();
#endregion IsLoggingOn

#region IsExternalLoggingOn

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsExternalLoggingOn();
#endregion IsExternalLoggingOn

#region IsRedefinition

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsRedefinition();
#endregion IsRedefinition

#region EstimatedRowSize

    /// <summary>
    /// Returned as a short, so an implementation's estimate has to fit in that range.
    /// </summary>
    public abstract short EstimatedRowSize();
#endregion EstimatedRowSize
  }
#endregion BinaryWriter class
}
