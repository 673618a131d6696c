/*
 * Seeds a new Random from a counter raised on every call, so each run yields the same color
 * sequence; channels span 0–254.
 */
using System;
using System.Drawing;

namespace PDPLite.Common
{
	internal static class RandomColor
	{
		private static int Seed;

		public static Color Next()
		{
			Random Rnd = new Random(Seed++);
			int Red = Rnd.Next(255);
			int Green = Rnd.Next(255);
			int Blue = Rnd.Next(255);
			return Color.FromArgb(Red, Green, Blue);
		}
	}
}
