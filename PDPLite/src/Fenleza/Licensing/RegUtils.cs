/*
 * Converts strings to and from a "0x"-prefixed hex form, and shifts character buffers by a
 * repeating digit key, where Decrypt undoes Encrypt for the same key and length. FetchStr reads
 * zero-terminated strings from a buffer one after another, and CheckSum gives a weighted sum of
 * character codes.
 */
namespace Fenleza.Licensing
{
	using Fenleza.Compatibility;

	public static class RegUtils
	{
		public static string HexStringToString(string AHexString)
		{
			int i, N;
			string result = AHexString;
		
			if (Fenleza.Compatibility.Delphi.Length(result) <= 0)
				return result;
		
			// Input without the "0x" prefix is returned as it is, so plain text passes through
			// unchanged.
			if (Fenleza.Compatibility.Delphi.Copy(result, 1, 2) != "0x")
				return result;
		
			result = "";
			N = Fenleza.Compatibility.Delphi.Length(AHexString);
		
			if (Fenleza.Compatibility.Delphi.Copy(AHexString, 1, 2) == "0x")
				AHexString = Fenleza.Compatibility.Delphi.Copy(AHexString, 3, N);
		
			N = Fenleza.Compatibility.Delphi.Length(AHexString);

			if (N <= 0)
				return result;
		
			// Each pair of hex digits becomes one character, so "0x4142" yields "AB"; with an odd
			// digit count the last digit is ignored.
			for (i = 1; i <= (N / 2); ++i)
			{
				var _x = Fenleza.Compatibility.Delphi.Copy(AHexString, ((i - 1) * 2) + 1, 2);
		
				Fenleza.Compatibility.Delphi.StrToInt("$" + _x);
				result += Fenleza.Compatibility.Delphi.Char(Fenleza.Compatibility.Delphi.StrToInt(
					"$" + Fenleza.Compatibility.Delphi.Copy(AHexString, ((i - 1) * 2) + 1, 2)));
			}
		
			return result;
		}

		public static string StringToHexString(string AString)
		{
			int i,	N;
			string result = AString;
		
			if (Fenleza.Compatibility.Delphi.Copy(result, 1, 2) == "0x")
				return result;
		
			result = "0x";
			N = Fenleza.Compatibility.Delphi.Length(AString);

			// Each character code is appended in lowercase hex with no padding, so "AB" gives
			// "0x4142".
			for (i = 1; i <= N; ++i) 
				result += Fenleza.Compatibility.Delphi.Ord(AString[i - 1]).ToString("x");

			return result;
		}

		public static void Decrypt(Fenleza.Compatibility.PCHAR pBuffer, string sEncrypt, int nLength)
		{
			int i;
			int j = 0;
			int z;
			int Char;
		
			// Each key character counts as its digit value, which is subtracted from the buffer
			// character, and the key repeats cyclically; with key "12", "BC" decrypts to "AA".
			for (i = 0; i < nLength; ++i)
			{
				z = Fenleza.Compatibility.Delphi.Ord(pBuffer.Val);
				Char = Fenleza.Compatibility.Delphi.Ord(sEncrypt[j]);
		
				z -= (Char - Fenleza.Compatibility.Delphi.Ord('0'));
				Fenleza.Compatibility.Delphi.Char(z);
		
				pBuffer.Val = Fenleza.Compatibility.Delphi.Char(Fenleza.Compatibility.Delphi.Ord(pBuffer.Val) - (Fenleza.Compatibility.Delphi.Ord(sEncrypt[j]) - '0'));
				Fenleza.Compatibility.Delphi.Inc(pBuffer);
		
				++j;
		
				if (j >= Fenleza.Compatibility.Delphi.Length(sEncrypt))
					j = 0;
			}
		}

		public static void Encrypt(Fenleza.Compatibility.PCHAR pBuffer, string sEncrypt, int nLength)
		{
			int i;
			int j = 0;
			int z;
			int Char;
			char l;
			int startIdx = pBuffer.Ptr;
		
			for (i = 0; i < nLength; ++i)
			{
				z = Fenleza.Compatibility.Delphi.Ord(pBuffer.Val);
				Char = Fenleza.Compatibility.Delphi.Ord(sEncrypt[j]);
		
				z += (Char - '0');
		
				l = Fenleza.Compatibility.Delphi.Char(z);
				Fenleza.Compatibility.Delphi.Ord(l);
		
				pBuffer.Val = Fenleza.Compatibility.Delphi.Char(Fenleza.Compatibility.Delphi.Ord(pBuffer.Val) + (Fenleza.Compatibility.Delphi.Ord(sEncrypt[j]) - '0'));
				Fenleza.Compatibility.Delphi.Inc(pBuffer);
		
				++j;
		
				if (j >= Fenleza.Compatibility.Delphi.Length(sEncrypt))
					j = 0;
			}
			// Unlike Decrypt, the pointer is put back where it started, so the caller can read the
			// encrypted block straight away.
			pBuffer.Ptr = startIdx;
		}

		public static string FetchStr(Fenleza.Compatibility.PCHAR p)
		{
			string result;
		
			result = Fenleza.Compatibility.Delphi.StrPas(p);
		
			// After copying, p is stepped past the terminating zero so that the next call reads
			// the string that follows.
			while (p.Val != 0) 
				Fenleza.Compatibility.Delphi.Inc(p);
		
			Fenleza.Compatibility.Delphi.Inc(p);
		
			return result;
		}

		public static int CheckSum(string s)
		{
			int i;
			// Starts at 24 and adds twice each character code, so "AB" gives 24 + 130 + 132 = 286.
			int result = 24;
		
			for (i = 0; i < s.Length; ++i) 
				result += Fenleza.Compatibility.Delphi.Ord(s[i]) * 2;
		
			return result;
		}
	}
}
