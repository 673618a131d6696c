/*
 * A Delphi PChar over a shared character buffer: Ptr is the position in the buffer, the indexer
 * and Val read and write relative to it. Copies made by Assign or "+" share the buffer but move
 * their own position; Delphi.Inc moves this one.
 */
namespace Fenleza.Compatibility
{
	public class PCHAR
	{
		private readonly char[] FBuffer;

		public int Ptr;

		public PCHAR(char[] ABuffer)
		{
			FBuffer = ABuffer;
		}

		public char this[int Index]
		{
			get { return FBuffer[Ptr + Index]; }
			set { FBuffer[Ptr + Index] = value; }
		}

		// The character at the pointer (P^).
		public char Val
		{
			get { return FBuffer[Ptr]; }
			set { FBuffer[Ptr] = value; }
		}

		public static void Assign(PCHAR Source, out PCHAR Dest)
		{
			Dest = Source + 0;
		}

		public static PCHAR operator +(PCHAR P, int N)
		{
			PCHAR Result = new PCHAR(P.FBuffer);
			Result.Ptr = P.Ptr + N;
			return Result;
		}
	}
}
