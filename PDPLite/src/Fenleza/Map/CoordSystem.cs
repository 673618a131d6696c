/*
 * Converts between WGS84 and a zoned transverse Mercator grid, built on an abstract base that
 * supplies shared trigonometric and longitude-wrapping helpers. Create reads the grid definition
 * from XML, resolves a GeoSystem base through CSMan, and precomputes the ellipsoid constants that
 * every conversion needs, so it must run before any conversion. FromWGS84 first converts to the
 * base system's longitude and latitude in degrees, then projects with Deg2M. ToWGS84 runs the
 * reverse path: M2Deg, then the base system. The current zone is shared state: the first
 * projection after Create picks it from longitude and stores it, and later projections reuse it.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Fenleza.Map
{
	public abstract class CoordSystem
	{
		/// <summary>
		/// Equals int.MaxValue; AdjustLon uses it as a bound on truncated quotients.
		/// </summary>
		protected const double prjMAXLONG = 2147483647;
		protected const double DBLLONG = 4.61168601E+18;
		protected const int MAX_VAL = 4;
		protected const double TWO_PI = Math.PI * 2;
		/// <summary>
		/// Convergence threshold for the latitude iteration in M2Deg.
		/// </summary>
		protected const double EPSLN = 1.0e-10;
		protected const double HALF_PI = Math.PI / 2;
		protected const double Pi = Math.PI;

		protected string _Name;
		protected string _DisplayName;
		protected bool _WGS84Compatible;

		public abstract string Signature { get; }
		public abstract void Create(System.Xml.XmlNode xn);
		public abstract Pt3 ToWGS84(Pt3 p);
		public abstract Pt3 FromWGS84(Pt3 p);
		public abstract CoordSystem Clone();

		public string Name { get { return _Name; } }
		public string DisplayName { get { return _DisplayName; } }
		public bool WGS84Compatible { get { return _WGS84Compatible; } }

		public override string ToString()
		{
			return Signature;
		}

		protected double Squ(double x)
		{
			return x * x;
		}

		protected double Sin2(double x)
		{
			double r;

			r = Math.Sin(x);
			return r * r;
		}
		/// <summary>
		/// Zero maps to +1, so only strictly negative input gives -1.
		/// </summary>
		protected double Sign(double x)
		{
			if (x < 0) return -1;
			else return 1;
		}

		protected void SinCos(double val, out double sin_val, out double cos_val)
		{
			sin_val = Math.Sin(val);
			cos_val = Math.Cos(val);
		}

		/// <summary>
		/// Wraps a radian angle into [-π, π] in at most five passes, each removing whole turns. For
		/// example, 10 becomes 10 − 2π ≈ 3.717, then 3.717 − 2π ≈ −2.566, which is returned. A
		/// value still out of range after the fifth pass is returned as is.
		/// </summary>
		protected double AdjustLon(double x)
		{
			for (int i = 0; i <= 4; i++)
			{
				if (x <= Math.PI && x >= -Math.PI) return x;
				else if (Math.Truncate(Math.Abs(x / Math.PI)) < 2)
					x = x - (Sign(x) * TWO_PI);
				else if (Math.Truncate(Math.Abs(x / TWO_PI)) < prjMAXLONG)
					x = x - (Math.Truncate(x / TWO_PI) * TWO_PI);
				else if (Math.Truncate(Math.Abs(x / (TWO_PI * prjMAXLONG))) < prjMAXLONG)
					x = x - (Math.Truncate(x / (TWO_PI * prjMAXLONG)) * (TWO_PI *
											 prjMAXLONG));
				else if (Math.Truncate(Math.Abs(x / (TWO_PI * DBLLONG))) < prjMAXLONG)
					x = x - (Math.Truncate(x / (TWO_PI * DBLLONG)) * (TWO_PI * DBLLONG));
				else x = x - (Sign(x) * TWO_PI);
			}
			return x;
		}

		/// <summary>
		/// Series in phi (radians) whose coefficients come from Create; callers multiply it by the
		/// semi-major axis to get meridian distance from the equator.
		/// </summary>
		protected double mlfn(double e0, double e1, double e2, double e3, double phi)
		{
			return e0 * phi - e1 * Math.Sin(2 * phi) + e2 * Math.Sin(4 * phi) - e3 * Math.Sin(6 * phi);
		}

		/// <summary>
		/// For example, 3600 seconds gives π/180, one degree.
		/// </summary>
		protected double ArcSec2Rad(double sec)
		{
			return (Math.PI * sec) / (180 * 3600);
		}
	}

	public class ProjectedSystem : CoordSystem
	{
		/// <summary>
		/// Longitudes here are in degrees.
		/// </summary>
		private class ZoneData
		{
			public int Number;
			public double CenterLng;
			public double MinLng;
			public double MaxLng;
		}

		public override string Signature
		{
			get
			{
				// Create sets _Zone to -1, so the suffix appears only after a zone has been chosen
				// or set.
				if (_Zone > 0) return _Name + "-" + _Zone.ToString();
				else return _Name;
			}
		}
		public GeoSystem BaseCS { get { return _BaseCS; } }

		// Zones
		public int FirstZoneNumber { get { return _FirstZoneNumber; } }

		private GeoSystem _BaseCS;
		private int _FirstZoneNumber;
		private int ZoneCount;
		private double OriginLat;
		private double OriginLng;
		private double OriginLngOffset;
		private double MinLng;
		private double ZoneWidth;
		private double OriginScale;
		private double FalseEast;
		private double FalseNorth_SH;
		private double FalseNorth_NH;
		/// <summary>
		/// Create sets the northern value to 0; the southern value comes from the XML North
		/// attribute.
		/// </summary>
		private double FalseNorth {
			get
			{
				if (Hemi == Hemisphere.North) return FalseNorth_NH;
				else return FalseNorth_SH;
			}
		}
		private ZoneData[] Zones;
		private int _Zone;
		public int Zone
		{
			get { return _Zone; }
			// Clamps into [FirstZoneNumber, FirstZoneNumber+ZoneCount−1]; with first 34 and count
			// 3, 40 becomes 36. A stored value of 0 or more makes FromWGS84 force that zone.
			set
			{
				if (value < FirstZoneNumber) _Zone = FirstZoneNumber;
				else if (value >= FirstZoneNumber + ZoneCount)
					_Zone = FirstZoneNumber + ZoneCount - 1;
				else _Zone = value;
			}
		}

		/// <summary>
		/// Selects the false northing; Create resets it to South.
		/// </summary>
		public Hemisphere Hemi;

		// intermedia variables
		private double OLatRad;		// in radian
		private double OLngRad;		// in radian
		private double es;
		private double e;
		private double ee0, ee1, ee2, ee3;
		private double esp;
		private double ml0;
		private double r_major;
		private double scale_factor;

		/// <summary>
		/// Each queried element and attribute must exist, or a null dereference throws. The base
		/// must be a GeoSystem, because its ellipsoid feeds the derived constants.
		/// </summary>
		public override void Create(XmlNode xn)
		{
			Hemi = Hemisphere.South;
			// A negative zone makes the first FromWGS84 choose the zone from longitude.
			_Zone = -1;

			_Name = xn.SelectSingleNode("descendant::Name").InnerText;
			_DisplayName = xn.SelectSingleNode("descendant::DisplayName").InnerText;
			string s = xn.SelectSingleNode("descendant::BaseCS").InnerText;
			_BaseCS = CSMan.GetCS(s) as GeoSystem;
			XmlNode xe = xn.SelectSingleNode("descendant::Origin");
			OriginLat = Convert.ToDouble(xe.Attributes["Latitude"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			OriginLng = Convert.ToDouble(xe.Attributes["Longitude"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			OriginLngOffset = Convert.ToDouble(xe.Attributes["Offset"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			OriginScale = Convert.ToDouble(xe.Attributes["Scale"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			xe = xn.SelectSingleNode("descendant::FalseOrigin");
			FalseEast = Convert.ToDouble(xe.Attributes["East"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			FalseNorth_SH = Convert.ToDouble(xe.Attributes["North"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			FalseNorth_NH = 0;

			// calculate intermedia variables
			r_major = _BaseCS.ReferenceEllipsoid.SemiMajorAxis;
			scale_factor = OriginScale;

			OLatRad = OriginLat * Math.PI / 180;

			// es is the first eccentricity squared, 1 − (b/a)²; esp, set below, is es/(1−es).
			double t = _BaseCS.ReferenceEllipsoid.SemiMinorAxis / _BaseCS.ReferenceEllipsoid.SemiMajorAxis;
			es = 1 - Squ(t);
			e = Math.Sqrt(es);

			// Coefficients of the mlfn series. ml0 is the meridian distance at the origin
			// latitude, so projected y is measured from the origin.
			ee0 = 1 - 0.25 * es * (1 + es / 16 * (3 + 1.25 * es));
			ee1 = 0.375 * es * (1 + 0.25 * es * (1 + 0.46875 * es));
			ee2 = 0.05859375 * es * es * (1 + 0.75 * es);
			ee3 = es * es * es * (35.0 / 3072.0);

			ml0 = r_major * mlfn(ee0, ee1, ee2, ee3, OLatRad);
			esp = es / (1 - es);

			xe = xn.SelectSingleNode("descendant::Zones");
			ZoneCount = Convert.ToInt32(xe.Attributes["Count"].Value);
			MinLng = Convert.ToDouble(xe.Attributes["MinLng"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			ZoneWidth = Convert.ToDouble(xe.Attributes["Width"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			_FirstZoneNumber = Convert.ToInt32(xe.Attributes["FirstNumber"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			Zones = new ZoneData[ZoneCount];
			// With a single zone, its number is 1 and its central meridian is OriginLng. Otherwise
			// each central meridian is the zone's MinLng plus Offset. For example, MinLng 102,
			// Width 3, Offset 1.5 and Count 3 give centres 103.5, 106.5 and 109.5.
			if (ZoneCount == 1)
			{
				Zones[0] = new ZoneData();
				Zones[0].Number = 1;
				Zones[0].CenterLng = OriginLng;
				Zones[0].MinLng = MinLng;
				Zones[0].MaxLng = MinLng + ZoneWidth;
				return;
			}
			else
				for (int i = 0; i < ZoneCount; i++)
				{
					Zones[i] = new ZoneData();
					Zones[i].Number = FirstZoneNumber + i;
					Zones[i].MinLng = MinLng + i * ZoneWidth;
					Zones[i].MaxLng = Zones[i].MinLng + ZoneWidth;
					Zones[i].CenterLng = Zones[i].MinLng + OriginLngOffset;
				}
		}

		public override Pt3 FromWGS84(Pt3 p)
		{
			// The base result carries longitude in x and latitude in y, in degrees. z is taken
			// from the input unchanged.
			Pt3 t = _BaseCS.FromWGS84(p);
			Pt3 r = new Pt3();

			// Deg2M writes the zone it used back into _Zone, so after the first call every later
			// call forces that zone.
			Deg2M(t.x, t.y, ref r.x, ref r.y, ref _Zone, _Zone >= 0);
			r.z = p.z;
			
			return r;
		}

		public override Pt3 ToWGS84(Pt3 p)
		{
			Pt3 t = new Pt3();
			// M2Deg clamps an out-of-range zone to the nearest valid one.
			M2Deg(p.x, p.y, _Zone, out t.x, out t.y);
			return BaseCS.ToWGS84(t);
		}

		public override string ToString()
		{
			return Name + ", zone " + Zone.ToString();
		}

		/// <summary>
		/// Treats p.x as longitude in degrees and clamps it to the edge zones. With one zone it
		/// returns FirstZoneNumber, whereas Deg2M reports 1.
		/// </summary>
		public int ZoneOf(Pt p)
		{
			int r;
			bool b = false;

			r = GetZoneIdx(p.x, out b);
			return r + _FirstZoneNumber;
		}

		public override CoordSystem Clone()
		{
			ProjectedSystem P = new ProjectedSystem();

			P._Name = _Name;
			P._DisplayName = _DisplayName;
			P._WGS84Compatible = _WGS84Compatible;
			P._BaseCS = _BaseCS.Clone() as GeoSystem;
			P._FirstZoneNumber = _FirstZoneNumber;
			P.ZoneCount = ZoneCount;
			P.OriginLat = OriginLat;
			P.OriginLng = OriginLng;
			P.OriginLngOffset = OriginLngOffset;
			P.MinLng = MinLng;
			P.ZoneWidth = ZoneWidth;
			P.OriginScale = OriginScale;
			P.FalseEast = FalseEast;
			P.FalseNorth_NH = FalseNorth_NH;
			P.FalseNorth_SH = FalseNorth_SH;
			P.Hemi = Hemi;

			// The clone and the original share the same zone array, because only the reference is
			// assigned.
			P.Zones = this.Zones;
			P._Zone = _Zone;
			CloneIntermediaVariables(P);

			return P;
		}

		/// <summary>
		/// Copies the derived constants so the clone works without calling Create.
		/// </summary>
		private void CloneIntermediaVariables(ProjectedSystem Dst)
		{
			Dst.OLatRad = OLatRad;
			Dst.OLngRad = OLngRad;
			Dst.es = es;
			Dst.e = e;
			Dst.ee0 = ee0;
			Dst.ee1 = ee1;
			Dst.ee2 = ee2;
			Dst.ee3 = ee3;
			Dst.esp = esp;
			Dst.ml0 = ml0;
			Dst.r_major = r_major;
			Dst.scale_factor = scale_factor;
		}

		/// <summary>
		/// Index is floor((Lng − first MinLng)/Width), clamped to the valid range. With MinLng 102
		/// and Width 3, 107 gives 1, while 100 gives −1, which is clamped to 0 with the flag set to
		/// false.
		/// </summary>
		private int GetZoneIdx(double Lng, out bool IsInsideCoverage)
		{
			IsInsideCoverage = true;
			if (ZoneCount == 1)
				return 0;
			else
			{
				int r = (int)Math.Floor((Lng - Zones[0].MinLng) / ZoneWidth);
				if (r < 0)
				{
					r = 0;
					IsInsideCoverage = false;
				}
				if (r >= ZoneCount)
				{
					r = ZoneCount - 1;
					IsInsideCoverage = false;
				}
				return r;
			}
		}

		/// <summary>
		/// Convert geographic coordinates to traverse mercator projected coordinates
		/// </summary>
		/// <param name="force_zone">Force to use the assgined zone.</param>
		/// <returns>true if (Lng,Lat) is in the coverage of given zone</returns>
		private bool Deg2M(double Lng, double Lat, ref double x, ref double y, ref int Zone, bool force_zone)
		{
			double lam, phi;
			double delta_lam;

			double sin_phi = 0;
			double cos_phi = 0;
			double t;
			double al;
			double c;
			double t2;
			double n;
			double m;
			double tmp;
			double con;

			double lam0;
			int zi;
			bool IsInsideCoverage = true;

			lam = Lng * Math.PI / 180;
			phi = Lat * Math.PI / 180;

			// A forced zone index is used unchecked; the Zone setter and earlier Deg2M results
			// keep it in range.
			if (force_zone)
				zi = Zone - FirstZoneNumber;
			else
				zi = GetZoneIdx(Lng, out IsInsideCoverage);

			if (ZoneCount == 1)
			{
				Zone = 1;
				lam0 = OriginLng;
			}
			else
			{
				lam0 = Zones[zi].MinLng + OriginLngOffset;
				Zone = zi + FirstZoneNumber;
			}
			lam0 = lam0 * Math.PI / 180;

			// Delta Longitude
			delta_lam = AdjustLon(lam - lam0);

			SinCos(phi, out sin_phi, out cos_phi);
			// al is the longitude offset times cos φ, n is the prime-vertical radius of curvature,
			// and m is the meridian distance to φ.
			al = cos_phi * delta_lam;
			c = Squ(al);
			tmp = esp * Squ(cos_phi);
			t = Math.Tan(phi);
			t2 = Squ(t);
			con = 1.0 - es * Squ(sin_phi);
			n = r_major / Math.Sqrt(con);
			m = r_major * mlfn(ee0, ee1, ee2, ee3, phi);

			// Series terms are scaled by the origin scale. y adds the hemisphere's false northing,
			// so Hemi changes only y.
			x = scale_factor * n * al * (1.0 + c / 6.0 * (1.0 - t2 + tmp + c / 20.0 * (5.0 - 18.0 * t2 + Squ(t2) + 72.0 * tmp - 58.0 * esp))) + FalseEast;
			y = scale_factor * (m - ml0 + n * t * (c * (0.5 + c / 24.0 * (5.0 - t2 + 9.0 * tmp + 4.0 * Squ(tmp) + c / 30.0 * (61.0 - 58.0 * t2 + Squ(t2) + 600.0 * tmp - 330.0 * esp))))) + FalseNorth;

			// Stays true when the zone is forced; FromWGS84 ignores it.
			return IsInsideCoverage;
		}

		/// <summary>
		/// Inverse of Deg2M: it recovers latitude from northing, then longitude from easting,
		/// relative to the zone's central meridian.
		/// </summary>
		private bool M2Deg(double x, double y, int Zone, out double Lng, out double Lat)
		{
			double con, phi;                        /* temporary angles     */
			double delta_phi;               /* difference between latitudes        */
			int i, ei;
			double sin_phi, cos_phi, tan_phi;       /* sin cos and tangent values   */
			double c, cs, t, ts;               /* temporary variables          */
			double n, r, d, ds;             /* temporary variables          */
			int max_iter;
			double lam0;
			double lam;
			double rtn;
			double lat, lon;
			bool IsInsideCoverage = true;

			if (ZoneCount == 1)
			{
				lam0 = OriginLng;
				ei = 0;
			}
			else
			{
				ei = Zone - FirstZoneNumber;
				if (ei < 0)
				{
					ei = 0;
					IsInsideCoverage = false;
				}
				if (ei >= ZoneCount)
				{
					ei = ZoneCount - 1;
					IsInsideCoverage = false;
				}
				lam0 = Zones[ei].MinLng + OriginLngOffset;
			}
			lam0 = lam0 * Math.PI / 180;

			max_iter = 6;

			x -= FalseEast;
			y -= FalseNorth;
			// Starts from the meridian distance divided by the semi-major axis and iterates φ
			// until the step is at most EPSLN. It throws if the eighth update is needed, so the
			// 100-step bound is never reached.
			con = (ml0 + y / scale_factor) / r_major;
			phi = con;
			for (i = 0; i <= 100; i++)
			{
				delta_phi = (con + ee1 * Math.Sin(2.0 * phi) - ee2 * Math.Sin(4.0 * phi) + ee3 * Math.Sin(6.0 * phi)) / ee0 - phi;
				phi += delta_phi;
				if (Math.Abs(delta_phi) <= EPSLN)
					break;

				if (i >= max_iter)
					throw new Exception("Latitude failed to converge");
			}

			// At or beyond a pole, latitude becomes ±90° by the sign of y and longitude the
			// central meridian.
			if (Math.Abs(phi) < HALF_PI)
			{
				SinCos(phi, out sin_phi, out cos_phi);
				tan_phi = Math.Tan(phi);
				c = esp * Squ(cos_phi);
				cs = Squ(c);
				t = Squ(tan_phi);
				ts = Squ(t);
				con = 1.0 - es * Squ(sin_phi);
				n = r_major / Math.Sqrt(con);
				r = n * (1.0 - es) / con;
				// d is the easting in units of the scaled prime-vertical radius.
				d = x / (n * scale_factor);
				ds = Squ(d);
				rtn = ds / 30.0 * (61.0 + 90.0 * t + 298.0 * c + 45.0 * ts - 252.0 * esp - 3.0 * cs);
				lat = phi - n * tan_phi * ds / r * (0.5 - ds / 24.0 * (5.0 + 3.0 * t + 10.0 * c - 4.0 * cs - 9.0 * esp - rtn));
				lam = lam0 + d * (1.0 - ds / 6.0 * (1.0 + 2.0 * t + c - ds / 20.0 * (5.0 - 2.0 * c + 28.0 * t - 3.0 * cs +
	8.0 * esp + 24.0 * ts))) / cos_phi;
				if (lam > Math.PI || lam < -Math.PI)
					lon = AdjustLon(lam);
				else
					lon = lam;
			}
			else
			{
				lat = HALF_PI * Sign(y);
				lon = lam0;
			}

			Lng = lon * 180 / Math.PI;
			Lat = lat * 180 / Math.PI;

			return IsInsideCoverage;
		}
	}
}
