/*
 * The Delphi run-time routines the legacy licensing code (Fenleza.Licensing) was translated with,
 * with Delphi's meaning: strings are indexed from 1 (Copy, Delete, SetChar), out-of-range
 * positions and counts are clipped instead of throwing, "$" marks a hexadecimal number, and a
 * null string counts as empty. PChar routines work on PCHAR.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Fenleza.Compatibility
{
	public static class Delphi
	{
		public static int Ord(char C)
		{
			return C;
		}

		public static char Char(int I)
		{
			return (char)I;
		}

		public static int Length(string S)
		{
			return S == null ? 0 : S.Length;
		}

		// Count characters from 1-based Index; Copy("ABCDEF", 2, 3) = "BCD".
		public static string Copy(string S, int Index, int Count)
		{
			int N = Length(S);
			if (Index < 1)
				Index = 1;
			if (Index > N || Count <= 0)
				return "";
			return S.Substring(Index - 1, Math.Min(Count, N - Index + 1));
		}

		// Removes Count characters from 1-based Index; Delete(ref "ABCDEF", 2, 3) leaves "AEF".
		public static void Delete(ref string S, int Index, int Count)
		{
			int N = Length(S);
			if (Index < 1 || Index > N || Count <= 0)
				return;
			S = S.Remove(Index - 1, Math.Min(Count, N - Index + 1));
		}

		// S[Index] := C, 1-based.
		public static void SetChar(ref string S, char C, int Index)
		{
			if (Index < 1 || Index > Length(S))
				return;
			S = S.Substring(0, Index - 1) + C + S.Substring(Index);
		}

		public static void Inc(ref int X)
		{
			X++;
		}

		public static void Inc(ref int X, int N)
		{
			X += N;
		}

		// Moves the pointer to the next character.
		public static void Inc(PCHAR P)
		{
			P.Ptr++;
		}

		public static void GetMem(out PCHAR P, int Size)
		{
			P = new PCHAR(new char[Size]);
		}

		// Copies S and a terminating #0 to Dest.
		public static PCHAR StrPCopy(PCHAR Dest, string S)
		{
			int N = Length(S);
			for (int i = 0; i < N; i++)
				Dest[i] = S[i];
			Dest[N] = '\0';
			return Dest;
		}

		// A pointer to the terminating #0 of Str.
		public static PCHAR StrEnd(PCHAR Str)
		{
			int i = 0;
			while (Str[i] != '\0')
				i++;
			return Str + i;
		}

		// The characters from Str up to its terminating #0.
		public static string StrPas(PCHAR Str)
		{
			int N = StrEnd(Str).Ptr - Str.Ptr;
			char[] chars = new char[N];
			for (int i = 0; i < N; i++)
				chars[i] = Str[i];
			return new string(chars);
		}

		// Decimal, or hexadecimal after "$" or "0x"; anything else throws FormatException.
		public static int StrToInt(string S)
		{
			string T = (S ?? "").Trim();
			bool Negative = T.StartsWith("-");
			if (Negative)
				T = T.Substring(1);
			int Result;
			if (T.StartsWith("$"))
				Result = int.Parse(T.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			else if (T.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				Result = int.Parse(T.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			else
				Result = int.Parse(T, NumberStyles.None, CultureInfo.InvariantCulture);
			return Negative ? -Result : Result;
		}

		public static int StrToIntDef(string S, int Default)
		{
			try
			{
				return StrToInt(S);
			}
			catch (FormatException)
			{
				return Default;
			}
			catch (OverflowException)
			{
				return Default;
			}
		}

		public static string IntToStr(int Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		// Upper-case hex, at least Digits long.
		public static string IntToHex(int Value, int Digits)
		{
			return Value.ToString("X" + Digits, CultureInfo.InvariantCulture);
		}

		public static string UpperCase(string S)
		{
			return (S ?? "").ToUpperInvariant();
		}

		public static int Abs(int X)
		{
			return Math.Abs(X);
		}

		// "C:" of "C:\dir\file", "\\server\share" of a UNC name, else "".
		public static string ExtractFileDrive(string FileName)
		{
			if (Length(FileName) >= 2 && FileName[1] == ':')
				return FileName.Substring(0, 2);
			if (Length(FileName) >= 2 && FileName.StartsWith("\\\\"))
			{
				int Server = FileName.IndexOf('\\', 2);
				if (Server < 0)
					return FileName;
				int Share = FileName.IndexOf('\\', Server + 1);
				return Share < 0 ? FileName : FileName.Substring(0, Share);
			}
			return "";
		}

		public static string Application_ExeName
		{
			get { return Application.ExecutablePath; }
		}

		public static string GetUserName()
		{
			return Environment.UserName;
		}
	}
}
