using System;
using Fenleza.Map;

namespace MelviDex
{
	/// <summary>
	/// One harvest sample of the FP model: position (lon, lat, elevation), time, wet mass (kg), moisture
	/// (fraction), wet yield (t/ha), harvest rate, swath area (m2), width and distance (m). A value counts as
	/// defined once a reader sets it; Update works out the undefined ones from the previous sample.
	/// </summary>
	internal class FPHarvestRecord : IComparable
	{
		public Pt3 Coords = new Pt3();
		public DateTime Time;
		public double WetMass;
		public double Moisture;
		public double Oil;
		public double Protein;
		public double HWDistance;
		public int LoadNumber;

		double _WetYield, _HarvestRate, _Area, _HWWidth;
		public bool YieldDefined, HarvestRateDefined, AreaDefined, WidthDefined;

		public double WetYield { get { return _WetYield; } set { _WetYield = value; YieldDefined = true; } }
		public double HarvestRate { get { return _HarvestRate; } set { _HarvestRate = value; HarvestRateDefined = true; } }
		public double Area { get { return _Area; } set { _Area = value; AreaDefined = true; } }
		public double HWWidth { get { return _HWWidth; } set { _HWWidth = value; WidthDefined = true; } }

		/// <summary>A position must be a finite longitude/latitude other than 0,0.</summary>
		public bool ValidateCoords()
		{
			if (Coords == null || double.IsNaN(Coords.x) || double.IsNaN(Coords.y)) return false;
			if (Coords.x == 0 && Coords.y == 0) return false;
			return Math.Abs(Coords.x) <= 180 && Math.Abs(Coords.y) <= 90;
		}

		/// <summary>Sets the distance from the previous position when the reader gave none; false when it is not finite.</summary>
		public bool ValidateDistance(Pt3 APrev)
		{
			if (HWDistance <= 0)
				HWDistance = ReferenceEllipsoid.GCDist(APrev, Coords);
			return !double.IsNaN(HWDistance) && !double.IsInfinity(HWDistance);
		}

		/// <summary>Works out area, wet mass, yield and harvest rate that the reader left undefined.</summary>
		public void Update(FPHarvestRecord APrev)
		{
			if (!AreaDefined && HWWidth > 0)
				_Area = HWWidth * HWDistance;
			if (WetMass == 0 && YieldDefined && _Area > 0)
				WetMass = WetYield * _Area / 10;
			if (!YieldDefined && _Area > 0)
				_WetYield = 10 * WetMass / _Area;
			double ms = (Time - APrev.Time).TotalMilliseconds;
			if (!HarvestRateDefined && ms > 0)
				_HarvestRate = 3600 * WetMass / ms;
		}

		public string CSVHeader
		{
			get { return "Longitude;Latitude;Elevation;Time;WetMass;Moisture;WetYield;HarvestRate;Area;Width;Distance;Oil;Protein;Load"; }
		}

		public string CSVString
		{
			get
			{
				return Coords.x + ";" + Coords.y + ";" + Coords.z + ";" + Time.ToString("s") + ";" + WetMass + ";" + Moisture + ";"
					+ WetYield + ";" + HarvestRate + ";" + Area + ";" + HWWidth + ";" + HWDistance + ";" + Oil + ";" + Protein + ";" + LoadNumber;
			}
		}

		public int CompareTo(object o)
		{
			return Time.CompareTo((o as FPHarvestRecord).Time);
		}
	}
}
