/*
 * Declares the abstract reader contract, then part of EvenByteDeltaReader, which forwards each
 * call to a native EBDReader through an unmanaged pointer, and part of EvenByteDeltaWriter, which
 * forwards to a native EBDWriter. Each forwarding method first checks its native pointer and
 * returns a fixed fallback when it is null, so calls on an object with no native counterpart never
 * dereference it. Native int results are cast straight to ManagedErrorCodes. Reading needs both
 * the reader and a data row pointer. Once the reader's Close frees the native object, later calls
 * return their fallbacks.
 */
namespace ManagedBinaryProcessor
{
  using System.Runtime.InteropServices;

#region BinaryReader class
  /// <summary>
  /// Lists what a reader must provide: opening against a folder and connection string, stepping
  /// through rows with Read, and fetching column ids, values, definitions and the header by name or
  /// position.
  /// </summary>
  public abstract class BinaryReader
  {
    public BinaryReader()
    {
    }
#region Open

    public abstract ManagedErrorCodes Open(string strWorkingFolder, string strConnectionInfo);
#endregion Open

#region Close

    public abstract void Close();
#endregion Close

#region Read

    public abstract ManagedErrorCodes Read();
#endregion Read

#region GetDefinitionCount

    public abstract short GetDefinitionCount();
#endregion GetDefinitionCount

#region GetColumnID

    public abstract ManagedErrorCodes GetColumnID(short nPosition, ref string strColumnID);
#endregion GetColumnID

#region GetColumn

    // Gets the denormalized image of the specified column
    public abstract ManagedErrorCodes GetColumn(string rColumnID, ref ColumnValue pColumnValue);

    // Gets the denormalized image of the specified column
    public abstract ManagedErrorCodes GetColumn(short nPosition, ref ColumnValue pColumnValue);
#endregion GetColumn

#region GetOriginalValue

    // Gets the original value of the specified column
    public abstract ManagedErrorCodes GetOriginalValue(short nPosition, ref ColumnValue pOriginalValue);
#endregion GetOriginalValue

#region GetEncodedValue

    // Gets the encoded value of the specified column
    public abstract ManagedErrorCodes GetEncodedValue(short nPosition, ref ColumnValue pEncodedValue);
#endregion GetEncodedValue

#region GetBaseValue

    // Gets the based value of the specified column
    public abstract ManagedErrorCodes GetBaseValue(short nPosition, ref ColumnValue pBaseValue);
#endregion GetBaseValue

#region GetColumnDefinition

    // Gets the the definition information for a column
    public abstract ManagedErrorCodes GetColumnDefinition(short nPosition, ref ColumnDefinition pColumnDef);
#endregion GetColumnDefinition

#region GetVersionInfo

    public abstract void GetVersionInfo(ref short rMajor, ref short rMinor);
#endregion GetVersionInfo

#region IsOpen

    /// <summary>
    /// The U1 attribute marshals the result as a single byte rather than the four-byte default
    /// boolean.
    /// </summary>
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsOpen();
#endregion IsOpen

#region IsOpenWithProblems

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsOpenWithProblems();
#endregion IsOpenWithProblems

#region GetHeader

    public abstract ManagedErrorCodes GetHeader(ref string strHeader);
#endregion GetHeader

#region IsLoggingOn

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsLoggingOn();
#endregion IsLoggingOn

#region IsRedefinition

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public abstract bool IsRedefinition();
#endregion IsRedefinition

#region DetermineAllDataBlocks

    /// <summary>
    /// The array is passed by ref, so an implementation may fill it or replace the instance the
    /// caller holds.
    /// </summary>
    public abstract void DetermineAllDataBlocks(ref DataBlockArray dataBlockArray);
#endregion DetermineAllDataBlocks
  }
#endregion BinaryReader class

#region EvenByteDeltaReader class
  public partial class EvenByteDeltaReader : BinaryReader
  {
    /// <summary>
    /// Frees the native reader and nulls the pointer, so a second Close finds null and does
    /// nothing, and every later call returns its fallback; the data row pointer is not touched.
    /// </summary>
    public override void Close()
    {
      unsafe
      {
        if (!(_pEBDReader == null))
        {
          EBDReader.@delete(_pEBDReader);
          _pEBDReader = null;
        }
      }
      return ;
    }
    public override ManagedErrorCodes Read()
    {
      // 101 is returned when the native reader or the data row is missing, cast to
      // ManagedErrorCodes like any native result.
      int ReadValue = 101;
      unsafe
      {
        if (!(_pEBDReader == null) && !(_pEBDDataRow == null))
        {
          // The native reader reads into the row held in _pEBDDataRow, and its int result is
          // passed through unchanged.
          ReadValue = _pEBDReader->Read(_pEBDDataRow);
        }
      }
      return (ManagedErrorCodes)ReadValue;
    }
    public override short GetDefinitionCount()
    {
      // Stays 0 when no reader is attached, so a caller looping over positions sees no columns.
      short GetDefinitionCountValue = 0;
      unsafe
      {
        if (!(_pEBDReader == null))
        {
          GetDefinitionCountValue = _pEBDReader->GetDefinitionCount();
        }
      }
      return (short)GetDefinitionCountValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override unsafe bool IsOpen()
    {
      bool IsOpenValue;
      // The && short-circuits, so openFlag is read only through a non-null pointer; after Close
      // the reader reports not open.
      if (!(_pEBDReader == null) && _pEBDReader->openFlag != false)
      {
        IsOpenValue = true;
      }
      else
      {
        IsOpenValue = false;
      }
      return (bool)IsOpenValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsLoggingOn()
    {
      bool IsLoggingOnValue = false;
      unsafe
      {
        if (!(_pEBDReader == null))
        {
          // Read straight from the native struct; false when no reader is attached.
          IsLoggingOnValue = _pEBDReader->logFlag;
        }
      }
      return (bool)IsLoggingOnValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool IsExternalLoggingOn()
    {
      bool IsExternalLoggingOnValue = false;
      unsafe
      {
        if (!(_pEBDReader == null))
        {
          IsExternalLoggingOnValue = _pEBDReader->externalLogFlag;
        }
      }
      return (bool)IsExternalLoggingOnValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsRedefinition()
    {
      bool IsRedefinitionValue = false;
      unsafe
      {
        if (!(_pEBDReader == null))
        {
          IsRedefinitionValue = _pEBDReader->redefinition;
        }
      }
      return (bool)IsRedefinitionValue;
    }
#region Private Data
    /// <summary>
    /// Owned by this object: Close releases it with EBDReader.delete and resets it to null.
    /// </summary>
    private unsafe EBDReader* _pEBDReader;

    /// <summary>
    /// Row buffer handed to the native Read; Read returns 101 while it is null.
    /// </summary>
    private unsafe EBDDataRow* _pEBDDataRow;
#endregion Private Data
  }
#endregion EvenByteDeltaReader class

#region EvenByteDeltaWriter class
  public partial class EvenByteDeltaWriter : BinaryWriter
  {
    /// <summary>
    /// Unlike the reader's Close, this asks the native writer to close and returns its code but
    /// keeps the pointer, so IsOpen afterwards depends on the native openFlag.
    /// </summary>
    public override ManagedErrorCodes Close()
    {
      int CloseValue = 101;
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          CloseValue = _pEBDWriter->Close();
        }
      }
      return (ManagedErrorCodes)CloseValue;
    }
    /// <summary>
    /// Returns 101 when no native writer is attached; otherwise the native commit result.
    /// </summary>
    public override ManagedErrorCodes Commit()
    {
      int CommitValue = 101;
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          CommitValue = _pEBDWriter->Commit();
        }
      }
      return (ManagedErrorCodes)CommitValue;
    }
    public override ManagedErrorCodes Write()
    {
      int WriteValue = 101;
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          WriteValue = _pEBDWriter->Write();
        }
      }
      return (ManagedErrorCodes)WriteValue;
    }
    public override ManagedErrorCodes LockDefinitions()
    {
      int LockDefinitionsValue = 101;
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          LockDefinitionsValue = _pEBDWriter->LockDefinitions();
        }
      }
      return (ManagedErrorCodes)LockDefinitionsValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override unsafe bool IsOpen()
    {
      bool IsOpenValue;
      if (!(_pEBDWriter == null) && _pEBDWriter->openFlag != false)
      {
        IsOpenValue = true;
      }
      else
      {
        IsOpenValue = false;
      }
      return (bool)IsOpenValue;
    }
    public override void ActivateLogging([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLog)
    {
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          // Sets the native flag that IsLoggingOn reads back; the call is ignored without a
          // writer.
          _pEBDWriter->logFlag = bLog;
        }
      }
      return ;
    }
    public override void ActivateExternalLogging([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLog)
    {
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          _pEBDWriter->externalLogFlag = bLog;
        }
      }
      return ;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsLoggingOn()
    {
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          return _pEBDWriter->logFlag;
        }
      }
      return false;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsExternalLoggingOn()
    {
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          return _pEBDWriter->externalLogFlag;
        }
      }
      return false;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool IsRedefinition()
    {
      // Returns false for this writer without any native call.
      return false;
    }
    public override short EstimatedRowSize()
    {
      short EstimatedRowSizeValue = 0;
      unsafe
      {
        if (!(_pEBDWriter == null))
        {
          // The native row size computation is returned as the estimate; 0 when no writer is
          // attached.
          EstimatedRowSizeValue = _pEBDWriter->computeRowSize();
        }
      }
      return (short)EstimatedRowSizeValue;
    }
#region Private Data
    /// <summary>
    /// Native writer every method forwards to; while it is null each method returns its fallback.
    /// </summary>
    private unsafe EBDWriter* _pEBDWriter;

    private unsafe EBDColumnBuffer* _pColVal;
#endregion Private Data
  }
#endregion EvenByteDeltaWriter class
}
