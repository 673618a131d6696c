using System;
using System.Globalization;

namespace Fenleza.Common
{
	/// <summary>
	/// Enabled conversion of locale-specific currency and numbers to floating-point values
	/// </summary>
	public static class SafeConvert
	{
		/// <summary> Plus sign identificator. </summary>
		private static readonly string cPlus = "+";

		/// <summary> Minus sign identificator. </summary>
		private static readonly string cMinus = "-";

		/// <summary> Exponential sign identificator. </summary>
		private static readonly string cE = "E";

		/// <summary> Separator sign (dot or comma in the most cases). </summary>
		private static readonly string cSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

		/// <summary> Digits for exponential numbers. </summary>
		private static readonly string SciDigits = "0123456789" + cPlus + cMinus + cE + cSep;

		/// <summary> Digits for plain numbers. </summary>
		private static readonly string Digits = "0123456789" + cPlus + cMinus + cSep;

		/// <summary>
		/// If the string contains trailing digits will repair it and convert to real format,
		/// otherwise will return the same string.
		/// </summary>
		/// <param name="str">String to repair</param>
		/// <returns>Repaired str.</returns>
		public static string FixReal(string str)
		{
			if ( str.Length == 0 ) {
				return str;
			} else {
				return GetDigits(str);
			}
		}

		/// <summary>
		/// Convert string to double.
		/// </summary>
        /// <param name="str">String to repair, if the string contains trailing digits, str will be repaired,
        /// otherwise the same string will be returned.</param>
        /// <returns>Double value.</returns>
        public static double ToDouble(string str)
        {
            string Res = SafeConvert.GetDigits(str);
            if ( Res.Length == 0 ) {
                return 0;
            } else {
                double Val;
                return double.TryParse(Res, out Val) ? Val : 0;
            }
        }

        /// <summary>
        /// Internal implementation of FixReal.
        /// </summary>
        private static string GetDigits(string AString)
        {
			// Uppercase input AString and create empty output string.
			string Str = AString.ToUpper();
			string Res = "";

			// Skip leading trash: spaces, signs and brackets.
			int idx = 0;
			while ( idx < Str.Length && Digits.IndexOf(Str[idx]) < 0 ) {
				idx ++;
			}

			// Extract all digits and valid Exp digits. 
			int cnt = idx;
			while ( cnt < Str.Length && SciDigits.IndexOf(Str[cnt]) >= 0 ) {
				Res += Str[cnt];
				cnt ++;
			}

			// Return empty string if there is no any convertable digits.
			if ( Res.Length == 0 ) {
				return "";
			}

			// Check for Exp format.
			int ExpIdx = Res.IndexOf(cE);
			if ( ExpIdx < 0 ) {
				return FixNum(Res);
			} else {
				string aRes = FixNum(Res.Substring(0, ExpIdx));
				if ( ExpIdx < Res.Length - 1 ) {
					aRes += cE + FixNum(Res.Substring(ExpIdx+1));
				}
				return aRes;
			}
        }

        private static string FixNum(string str)
        {
            string Res = str;

            int LastMinusIdx = Res.LastIndexOf(cMinus);
            while ( LastMinusIdx > 0 ) {
                Res = Res.Remove(LastMinusIdx);
                LastMinusIdx = Res.LastIndexOf(cMinus);
            }

            int LastPlusIdx = Res.LastIndexOf(cPlus);
            while ( LastPlusIdx > 0 ) {
                Res = Res.Remove(LastPlusIdx);
                LastPlusIdx = Res.LastIndexOf(cPlus);
            }

            int ExpIdx = Res.IndexOf(cE);
            if ( ExpIdx >= 0 ) {
                Res = Res.Remove(ExpIdx);
            }

            if ( Res.Length == 0 ) {
                return "";
            } else {
                int FirstSepIdx = Res.IndexOf(cSep);
                if ( FirstSepIdx >= 0 ) {
                    int cnt1 = Res.LastIndexOf(cSep);
                    while ( cnt1 > FirstSepIdx ) {
                        Res = Res.Remove(cnt1);
                        cnt1 = Res.LastIndexOf(cSep);
                    }
                }
                return Res;
            }
        }
    }
}
