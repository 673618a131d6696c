/*
 * Wraps native column definitions and column values in managed classes that each hold one
 * unmanaged pointer. ColumnDefinition keeps an EBDDefinition pointer given to its protected
 * constructor. ChoiceDefinition and DeltaDefinition pass their own native pointer cast to that
 * base type and cast it back when they need their specific fields, and each reports a fixed column
 * type. ColumnValue allocates its own native ColumnVariant when constructed and reads fields
 * straight from that memory at fixed byte offsets. Each accessor checks for a null pointer and
 * falls back to a default instead of dereferencing.
 */
namespace ManagedBinaryProcessor
{
  using System;
  using System.Runtime.InteropServices;

#region ColumnDefinition class
  public abstract class ColumnDefinition
  {
#region SetInfrequentlyChangesFlag
    public void SetInfrequentlyChangesFlag([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInfrequentlyChanges)
    {
      unsafe
      {
        if (!(_pEBDDefinition == null))
        {
          // Stores 1 or 0 in the native byte; nothing happens when no definition is attached.
          _pEBDDefinition->doesChangeInfrequently = (byte)(bInfrequentlyChanges == true ? 1 : 0);
        }
      }
      return ;
    }
#endregion SetInfrequentlyChangesFlag

#region GetInfrequentlyChangesFlag

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool GetInfrequentlyChangesFlag()
    {
      int GetInfrequentlyChangesFlagValue;
      unsafe
      {
        // Any nonzero byte counts as true, so a native value other than 1 still reads back as
        // true; a missing definition reads as false.
        if (!(_pEBDDefinition == null) && _pEBDDefinition->doesChangeInfrequently != 0)
        {
          GetInfrequentlyChangesFlagValue = 1;
        }
        else
        {
          GetInfrequentlyChangesFlagValue = 0;
        }
      }
      return GetInfrequentlyChangesFlagValue == 1;
    }
#endregion GetInfrequentlyChangesFlag

#region Get Column Type

    public abstract ManagedColumnTypes GetColumnType();
#endregion Get Column Type

#region Constructors/Destructor

    /// <summary>
    /// The private parameterless constructor prevents building a definition without a native
    /// pointer, so derived classes must use the protected one.
    /// </summary>
    private ColumnDefinition()
    {
    }
    protected unsafe ColumnDefinition(EBDDefinition* pEBDDefinition)
    {
      _pEBDDefinition = pEBDDefinition;
    }
    /// <summary>
    /// Lets a definition be passed wherever an EBDDefinition* is expected; val must be non-null,
    /// because reading its field would otherwise throw NullReferenceException.
    /// </summary>
    unsafe public static implicit operator EBDDefinition*(ColumnDefinition val)
    {
      return val._pEBDDefinition;
    }
    protected unsafe EBDDefinition* GetEBDDefinition()
    {
      return _pEBDDefinition;
    }
#endregion Constructors/Destructor

#region Private Data
    private unsafe EBDDefinition* _pEBDDefinition;
#endregion Private Data
  }
#endregion ColumnDefinition class

#region ChoiceDefinition class
  public class ChoiceDefinition : ColumnDefinition
  {
    public short GetChoiceCount()
    {
      short GetChoiceCountValue;
      unsafe
      {
        // Casts the base pointer back, which is only valid because the constructor received an
        // EBDChoiceDefinition*.
        EBDChoiceDefinition* pEBDChoiceDefinition = GetEBDChoiceDefinition();
        GetChoiceCountValue = 0;
        if (!(pEBDChoiceDefinition == null))
        {
          GetChoiceCountValue = pEBDChoiceDefinition->GetChoiceCount();
        }
      }
      return (short)GetChoiceCountValue;
    }
    public void Reset()
    {
      unsafe
      {
        EBDChoiceDefinition* pEBDChoiceDefinition = GetEBDChoiceDefinition();
        if (!(pEBDChoiceDefinition == null))
        {
          // Reset is a static native member that takes the choice definition pointer explicitly.
          EBDChoiceDefinition.Reset(pEBDChoiceDefinition);
        }
      }
      return ;
    }
    public override ManagedColumnTypes GetColumnType()
    {
      // Choice columns report MCT_CHARACTER (1) regardless of the native data.
      return ManagedColumnTypes.MCT_CHARACTER;
    }
    /// <summary>
    /// The choice pointer is handed to the base as EBDDefinition*, so the base pointer and the
    /// choice pointer are the same address.
    /// </summary>
    protected internal unsafe ChoiceDefinition(EBDChoiceDefinition* pEBDChoiceDefinition) : base((EBDDefinition*)pEBDChoiceDefinition)
    {
    }

#region Private Functions

    protected unsafe EBDChoiceDefinition* GetEBDChoiceDefinition()
    {
      return (EBDChoiceDefinition*)(GetEBDDefinition());
    }
#endregion Private Functions
  }
#endregion ChoiceDefinition class

#region ColumnValue class
  public class ColumnValue
  {
    public ColumnValue()
    {
      unsafe
      {
        // Allocates a native block the size of ColumnVariant; if malloc returns null,
        // _pColumnValue stays null and each method below falls back to its default.
        ColumnVariant* ColumnValueVal = (ColumnVariant*)NativeMethods.malloc((uint)sizeof(ColumnVariant));
        try
        {
          if (!(ColumnValueVal == null))
          {
            // The raw block is handed to EBDColumnValue_new, and the pointer it returns becomes
            // the value this object wraps.
            _pColumnValue = NativeMethods.EBDColumnValue_new(ColumnValueVal);
          }
          else
          {
            _pColumnValue = null;
          }
        }
        catch
        {
          // If the native constructor throws, the malloc'd block is freed before rethrowing so it
          // is not leaked.
          NativeMethods.free(ColumnValueVal);
          throw ;
        }
      }
    }
    public ManagedColumnTypes GetType()
    {
      int GetTypeValue = 0;
      unsafe
      {
        if (!(_pColumnValue == null))
        {
          // Reads the int stored 12 bytes into the native value and casts it to
          // ManagedColumnTypes; with no native value the result is 0, i.e. MCT_NUMERIC.
          GetTypeValue = *(int*)(((byte*)_pColumnValue) + 12);
        }
      }
      return (ManagedColumnTypes)GetTypeValue;
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsNull()
    {
      int IsNullValue;
      unsafe
      {
        // The value counts as null when the byte 8 bytes in is nonzero; a missing native value
        // reads as not null.
        if (!(_pColumnValue == null) && *(byte*)(((byte*)_pColumnValue) + 8) != 0)
        {
          IsNullValue = 1;
        }
        else
        {
          IsNullValue = 0;
        }
      }
      return IsNullValue == 1;
    }

#region Internal Functions

    protected internal unsafe void SetValue(ColumnVariant* ebdData)
    {
      if (!(_pColumnValue == null))
      {
        // Hands the raw native variant to EBDColumnValue_setObject; the call is skipped when this
        // object has no native value.
        NativeMethods.EBDColumnValue_setObject(_pColumnValue, ebdData);
      }
      return ;
    }

    public void SetValue(ColumnValue rColumnValue)
    {
      unsafe
      {
        if (!(_pColumnValue == null))
        {
          // rColumnValue must be non-null whenever this object has a native value, since its field
          // is read to make the call.
          NativeMethods.EBDColumnValue_set(_pColumnValue, rColumnValue._pColumnValue);
        }
      }
      return ;
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool Equals(ColumnValue rValue)
    {
      int EqualsValue;
      unsafe
      {
        // Returns false if either side lacks a native value, even when both lack one; otherwise
        // the native comparison decides.
        if (!(_pColumnValue == null) && !(rValue._pColumnValue == null) && NativeMethods.EBDColumnValue_equals(_pColumnValue, rValue._pColumnValue))
        {
          EqualsValue = 1;
        }
        else
        {
          EqualsValue = 0;
        }
      }
      return EqualsValue == 1;
    }
    /// <summary>
    /// Exposes the wrapped pointer for native calls; val must be non-null.
    /// </summary>
    unsafe public static implicit operator ColumnVariant*(ColumnValue val)
    {
      return val._pColumnValue;
    }
#endregion Internal Functions

#region Private Data
    private unsafe ColumnVariant* _pColumnValue;
#endregion Private Data
  }
#endregion ColumnValue class

#region DeltaDefinition class
  public class DeltaDefinition : ColumnDefinition
  {
    public void SetMaxDelta(double dMaxDelta)
    {
      unsafe
      {
        EBDDeltaDefinition* pEBDDeltaDefinition = GetEBDDeltaDefinition();
        if (!(pEBDDeltaDefinition == null))
        {
          // Writes maxDelta into the native definition; ignored when none is attached.
          pEBDDeltaDefinition->maxDelta = dMaxDelta;
        }
      }
      return ;
    }
    public double GetPrecision()
    {
      double GetPrecisionValue;
      unsafe
      {
        EBDDeltaDefinition* pEBDDeltaDefinition = GetEBDDeltaDefinition();
        // Defaults to 0.1 when no native definition is attached; otherwise the native precision is
        // returned.
        GetPrecisionValue = 0.10000000000000001;
        if (!(pEBDDeltaDefinition == null))
        {
          GetPrecisionValue = pEBDDeltaDefinition->precision;
        }
      }
      return (double)GetPrecisionValue;
    }
    public double GetMaxDelta()
    {
      double GetMaxDeltaValue;
      unsafe
      {
        EBDDeltaDefinition* pEBDDeltaDefinition = GetEBDDeltaDefinition();
        // Defaults to 0 when no native definition is attached.
        GetMaxDeltaValue = 0;
        if (!(pEBDDeltaDefinition == null))
        {
          GetMaxDeltaValue = pEBDDeltaDefinition->maxDelta;
        }
      }
      return (double)GetMaxDeltaValue;
    }
    public override ManagedColumnTypes GetColumnType()
    {
      // Delta columns report MCT_NUMERIC (0) regardless of the native data.
      return ManagedColumnTypes.MCT_NUMERIC;
    }
    protected internal unsafe DeltaDefinition(EBDDeltaDefinition* pEBDDeltaDefinition) : base((EBDDefinition*)pEBDDeltaDefinition)
    {
    }

#region Private Functions

    protected unsafe EBDDeltaDefinition* GetEBDDeltaDefinition()
    {
      return (EBDDeltaDefinition*)(GetEBDDefinition());
    }
#endregion Private Functions
  }
#endregion DeltaDefinition class
#region Enumerations

  /// <summary>
  /// ColumnValue.GetType casts a native int straight to this enum, so these numbers must stay in
  /// step with the values native code stores.
  /// </summary>
  public enum ManagedColumnTypes : int
  {
      MCT_CHARACTER   = 1,
      MCT_NUMERIC   = 0,
  }
#endregion Enumerations
}
