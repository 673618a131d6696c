// Stands in for the native C++ types that 005's mixed-mode ModuleGlobals and PPMd classes name (the PPMd
// model, its contexts and states, the sub-allocator, the sub-range coders, the stream encoder and
// decoder, the stream they read, and the CRT's exception record). ModuleGlobals reaches their fields only
// through pointers at fixed 32-bit offsets, so they are sized blocks without named fields; the
// stream encoder and decoder hold what the stand-in constructors in ModuleGlobals.Native.cs set.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PPM_CONTEXT
{
	// One 6-byte record: symbol, frequency, successor.
	[StructLayout(LayoutKind.Sequential, Size = 6)]
	internal struct STATE
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SEE2_CONTEXT
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BLK_NODE
{
}

[StructLayout(LayoutKind.Sequential, Size = 504)]
internal struct SubAllocator
{
}

[StructLayout(LayoutKind.Sequential, Size = 3888)]
internal struct PPMdModelBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct PPMdSubRangeCoderBase
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct PPMdSubRangeEncoder
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct XceedStream
{
}

// PPMdEncoder and PPMdDecoder allocate 40 bytes for each.
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct PPMdStreamEncoder
{
	internal PPMdModelBase* model;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct PPMdStreamDecoder
{
	internal PPMdModelBase* model;
	internal XceedStream* inputStream;
}

internal struct _EXCEPTION_POINTERS
{
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

// The per-domain exit list slot (a GCHandle value kept as a 32-bit int).
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ExitTable
{
}

namespace b
{
	// The C++/CLI runtime's bookkeeping types.
	internal static class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Finished
		}
	}

	// Its first four bytes hold the NativeHandle.
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport
	{
	}

	// A GCHandle value kept as a 32-bit int.
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NativeHandle
	{
	}

	internal class ThisModule
	{
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct exception
	{
	}

	// The message StdString sits at offset 12.
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct logic_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct runtime_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct StdString
	{
	}
}
