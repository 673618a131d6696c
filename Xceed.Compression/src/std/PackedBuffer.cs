/*
 * Gives two native buffer structs an assignment that copies one instance's contents into another
 * through native copy routines.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct PackedBuffer
	{
		/// <summary>
		/// Both pointers refer to existing instances; this method allocates and frees nothing.
		/// </summary>
		[SpecialName]
		public unsafe static void AssignFrom( PackedBuffer* target, PackedBuffer* source )
		{
			ModuleGlobals.CopyPackedBuffer( target, source );
		}
	}
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct BufferView
	{
		[SpecialName]
		public unsafe static void AssignFrom( BufferView* target, BufferView* source )
		{
			ModuleGlobals.CopyBufferView( target, source );
		}
	}
}
