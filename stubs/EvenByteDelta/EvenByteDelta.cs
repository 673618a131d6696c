// Stands in for the native C++ side of 001 ManagedBinaryProcessor: the "even byte delta" (EBD) codec
// (EBDReader, EBDWriter, EBDDataRow, EBDColumnBuffer, the EBD column definitions, ColumnVariant,
// DataBlockVector) and the C runtime calls it makes (calloc, malloc, free, EBDColumnValue_*).
// The codec itself and its file format are not in the repo: what reads or writes EBD data answers
// MEC_NOT_IMPLEMENTED; memory, flags and column values do their real work.
using System;
using System.Runtime.InteropServices;

namespace ManagedBinaryProcessor
{
  public static unsafe class NativeMethods
  {
    public static void* malloc(uint size)
    {
      return Marshal.AllocHGlobal((IntPtr)size).ToPointer();
    }

    public static void* calloc(uint count, uint size)
    {
      uint bytes = count * size;
      byte* p = (byte*)malloc(bytes);
      for (uint i = 0; i < bytes; i++)
        p[i] = 0;
      return p;
    }

    public static void free(void* p)
    {
      if (p != null)
        Marshal.FreeHGlobal((IntPtr)p);
    }

    // Constructs an empty (null) value in place.
    public static ColumnVariant* EBDColumnValue_new(ColumnVariant* p)
    {
      p->value = 0;
      p->isNull = 1;
      p->type = (int)ManagedColumnTypes.MCT_NUMERIC;
      return p;
    }

    public static void EBDColumnValue_set(ColumnVariant* target, ColumnVariant* source)
    {
      if (source != null)
        *target = *source;
    }

    public static void EBDColumnValue_setObject(ColumnVariant* target, ColumnVariant* source)
    {
      EBDColumnValue_set(target, source);
    }

    public static bool EBDColumnValue_equals(ColumnVariant* a, ColumnVariant* b)
    {
      if (a->isNull != 0 || b->isNull != 0)
        return a->isNull == b->isNull;
      return a->type == b->type && a->value == b->value;
    }
  }

  // ColumnValue reads the null flag at byte 8 and the type at byte 12.
  [StructLayout(LayoutKind.Explicit, Size = 16)]
  public struct ColumnVariant
  {
    [FieldOffset(0)] public double value;
    [FieldOffset(8)] public byte isNull;
    [FieldOffset(12)] public int type;
  }

  public unsafe struct DataBlockVector
  {
    public void* block;
    public int len;
    public int size;
  }

  public struct EBDDefinition
  {
    public byte doesChangeInfrequently;
  }

  // Begins with its EBDDefinition, as the C++ class derives from it.
  public struct EBDChoiceDefinition
  {
    public EBDDefinition definition;
    public short choiceCount;

    public short GetChoiceCount()
    {
      return choiceCount;
    }

    public static unsafe void Reset(EBDChoiceDefinition* p)
    {
      p->choiceCount = 0;
    }
  }

  public struct EBDDeltaDefinition
  {
    public EBDDefinition definition;
    public double maxDelta;
    public double precision;
  }

  public struct EBDDataRow
  {
  }

  public struct EBDColumnBuffer
  {
  }

  public struct EBDReader
  {
    public bool openFlag;
    public bool logFlag;
    public bool externalLogFlag;
    public bool redefinition;
    public short definitionCount;

    public unsafe int Read(EBDDataRow* row)
    {
      return (int)ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }

    public short GetDefinitionCount()
    {
      return definitionCount;
    }

    public static unsafe void @delete(EBDReader* p)
    {
      NativeMethods.free(p);
    }
  }

  public struct EBDWriter
  {
    public bool openFlag;
    public bool logFlag;
    public bool externalLogFlag;

    public int Close()
    {
      openFlag = false;
      return (int)ManagedErrorCodes.MEC_SUCCESS;
    }

    public int Commit()
    {
      return (int)ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }

    public int Write()
    {
      return (int)ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }

    public int LockDefinitions()
    {
      return (int)ManagedErrorCodes.MEC_NOT_IMPLEMENTED;
    }

    // No column is ever defined without the codec.
    public short computeRowSize()
    {
      return 0;
    }
  }
}
