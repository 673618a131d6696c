/*
 * Holds one image's farm, paddock, season and name, and orders such records by those fields joined
 * into one text key.
 */
using System;
using System.Collections;

namespace Fenleza.Data
{
  internal class ImageRef
	{
		public int ID;
		public int FarmID;
		public int PdkID;
		public int Season;
		public string Farm;
		public string Pdk;
		public string Name;
    public string StrSeason { get { return Season.ToString(); } }

		public override string ToString()
		{
			return Farm + "-" + Pdk + "-" + Season + "-" + Name;
		}
	}

	internal class ImageRefComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			ImageRef r1 = x as ImageRef;
			ImageRef r2 = y as ImageRef;
			// The fields are joined with no separator, so Farm "A" with Pdk "B1" and Farm "AB"
			// with Pdk "1" share the prefix "AB1". The season also compares as text.
			string s1 = r1.Farm + r1.Pdk + r1.Season + r1.Name;
			string s2 = r2.Farm + r2.Pdk + r2.Season + r2.Name;
			return s1.CompareTo(s2);
		}
	}
}
