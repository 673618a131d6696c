using System;

namespace Fenleza.Common
{
    /// <summary>
    /// Validates and normalizes unit strings.
    /// </summary>
    public static class UnitParser
    {
        /// <summary> Digit Characters. </summary>
        private static readonly char[] Digits = new char[]{'0','1','2','3','4','5','6','7','8','9'};

        /// <summary>
        /// Validate AUnit for presence in UnitsManager and returns the right if it's necessary.
        /// </summary>
        /// <param name="AUnit">Unit string.</param>
        /// <returns>valid unit string</returns>
        private static string ParsePrimaryUnit(string AUnit)
        {
            if ( AUnit.Length == 0 ) {
                return "";
            }

            // Convert to all lowercase string and return if AUnit present in UnitsManager.
            string sUnit = AUnit.ToLower();
            if ( UnitMan.Contains(sUnit) ) {
                return sUnit;
            }

            string fUnit = AUnit.Substring(0,1).ToUpper();
            if ( sUnit.Length > 1 ) {
                fUnit += sUnit.Substring(1, sUnit.Length-1);
            }
            if ( UnitMan.Contains(fUnit) ) {
                return fUnit;
            } else {
                return "";
            }
        }

        /// <summary>
        /// Validate rational AUnit and returns the right if it's necessary.
        /// </summary>
        /// <param name="AUnit">Rational unit string.</param>
        /// <returns>valid rational unit string</returns>
        private static string ParseRationalUnit(string AUnit)
        {
            if ( AUnit.Length < 3 ) {
                return "";
            }

            int SlashIdx = AUnit.IndexOf("/");
            if ( SlashIdx < 1 ) {
                return "";
            }

            string bUnit = AUnit.Substring(0, SlashIdx);
            string tUnit = AUnit.Substring(SlashIdx + 1);

            bUnit = ParsePrimaryUnit(bUnit);
            tUnit = ParsePrimaryUnit(tUnit);

            if ( bUnit.Length == 0 || tUnit.Length == 0 ) {
                return "";
            }

            int DigitIdx = tUnit.IndexOfAny(Digits);
            if ( DigitIdx > 0 ) {
                tUnit = tUnit.Substring(0, DigitIdx) + "-" + tUnit.Substring(DigitIdx);
            }

            if ( bUnit.IndexOfAny(Digits) < 0 ) {
                bUnit = bUnit + "1";
            }
            if ( DigitIdx < 0 ) {
                tUnit = tUnit + "-1";
            }
            return bUnit + tUnit;
        }

        /// <summary>
        /// Validate AUnit and returns the right if it's necessary.
        /// </summary>
        /// <param name="AUnit">Unit or rational</param>
        /// <returns>Valid unit or rational</returns>
        public static string Parse(string AUnit)
        {
            if ( AUnit.IndexOf("/") < 0 ) {
                return ParsePrimaryUnit(AUnit);
            } else {
                return ParseRationalUnit(AUnit);
            }
        }
    }
}
