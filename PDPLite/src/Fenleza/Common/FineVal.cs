/*
 * Rounds values for display. Round keeps a number of decimals; Fit keeps the value to about
 * 1/APrecision of its size, on a power-of-ten step: Fit(375.123, 100) gives 375,
 * Fit(0.123456, 200) gives 0.1235.
 */
using System;

namespace Fenleza.Common
{
    public static class FineVal
    {
        public static double Round(double AValue, int ADecimals)
        {
            return Math.Round(AValue, ADecimals, MidpointRounding.AwayFromZero);
        }

        public static double Fit(double AValue, double APrecision)
        {
            if (AValue == 0 || double.IsNaN(AValue) || double.IsInfinity(AValue)) return AValue;
            int decimals = -(int)Math.Floor(Math.Log10(Math.Abs(AValue) / APrecision));
            if (decimals >= 0) return Round(AValue, Math.Min(decimals, 15));
            double step = Math.Pow(10, -decimals);
            return Math.Round(AValue / step, MidpointRounding.AwayFromZero) * step;
        }
    }
}
