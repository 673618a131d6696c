/*
 * Converts geographic coordinates between a datum defined by a spheroid and WGS84, and computes
 * distances between points. Create reads the spheroid, shift, rotation and scale from XML and
 * derives the scale factor M and squared eccentricity e2. ToWGS84 and FromWGS84 convert degrees to
 * radians, go to earth-centred XYZ, apply either a plain shift or BursaWolf, then return to
 * geodetic degrees on the other ellipsoid. Pt1, Pt2, V and the sine/cosine fields are scratch
 * state that each conversion overwrites, so one instance should not run two conversions at once.
 */
using System;
using System.Xml;

namespace Fenleza.Map
{
  public class GeoSystem: CoordSystem 
  {
    #region Fields
    private double dX;
    private double dY;
    private double dZ;
    private double rX;
    private double rY;
    private double rZ;
    private double dS;
    private Spheroid S;
    private double M;
    private double e2;
    private double V;
    private double CosLat;
    private double CosLng;
    private double SinLat;
    private double SinLng;
    private Pt3 Pt1;
    private Pt3 Pt2;
    #endregion
    #region Properties

    public override string Signature { get {return _Name;} }
    public Spheroid ReferenceEllipsoid { get {return S; } }
    #endregion

    #region Public Methods
    /// <summary>
    /// MemberwiseClone would leave the clone sharing the scratch points with this instance, so
    /// fresh Pt3 objects are given to it.
    /// </summary>
    public override CoordSystem Clone()
    {
      GeoSystem gs = (GeoSystem)MemberwiseClone();
      gs.Pt1 = new Pt3();
      gs.Pt2 = new Pt3();
      return gs;
    }
    /// <summary>
    /// Create must run before any conversion, because it sets S, e2, M and the scratch points. A
    /// missing element or attribute makes SelectSingleNode return null, so the following access
    /// throws.
    /// </summary>
    public override void Create(XmlNode xn)
    {
      XmlNode xn1 = xn.SelectSingleNode("descendant::Spheroid");
      S = new Spheroid();
      S.Create(xn1);
      _Name = xn.SelectSingleNode("descendant::Name").InnerText;
      _DisplayName = xn.SelectSingleNode("descendant::DisplayName").InnerText;
      _WGS84Compatible = xn.SelectSingleNode("descendant::WGS84Compatible").InnerText == "True";
      
      xn1 = xn.SelectSingleNode("descendant::Shift");
      dX = Convert.ToDouble(xn1.Attributes["dX"].Value,System.Globalization.NumberFormatInfo.InvariantInfo);
      dY = Convert.ToDouble(xn1.Attributes["dY"].Value,System.Globalization.NumberFormatInfo.InvariantInfo);
      dZ = Convert.ToDouble(xn1.Attributes["dZ"].Value,System.Globalization.NumberFormatInfo.InvariantInfo);
      xn1 = xn.SelectSingleNode("descendant::Rotation");
      // Rotations are read in arcseconds and passed through ArcSec2Rad before they are stored.
      rX = ArcSec2Rad(Convert.ToDouble(xn1.Attributes["rX"].Value,System.Globalization.NumberFormatInfo.InvariantInfo));
      rY = ArcSec2Rad(Convert.ToDouble(xn1.Attributes["rY"].Value,System.Globalization.NumberFormatInfo.InvariantInfo));
      rZ = ArcSec2Rad(Convert.ToDouble(xn1.Attributes["rZ"].Value,System.Globalization.NumberFormatInfo.InvariantInfo));
      dS = Convert.ToDouble(xn.SelectSingleNode("descendant::Scale").InnerText,System.Globalization.NumberFormatInfo.InvariantInfo);
      // Scale is in parts per million, so dS = 2 gives M = 1.000002.
      M = 1.0 + (dS/1000000.0);
      // This is the first eccentricity squared, (a² - b²) / a².
      e2 = (Squ(S.SemiMajorAxis) - Squ(S.SemiMinorAxis)) / Squ(S.SemiMajorAxis);
      Pt1 = new Pt3();
      Pt2 = new Pt3();
    }

    public override Pt3 ToWGS84(Pt3 p)
    {
      Pt3 result = new Pt3();
      ToWGS84(p.x,p.y,p.z,ref result.x,ref result.y, ref result.z);
      return result;
    }

    public override Pt3	FromWGS84(Pt3 p)
    {
      Pt3 result = new Pt3(); 
      FromWGS84(p.x,p.y,p.z,ref result.x,ref result.y, ref result.z);
      return result;
    }

    public void ToWGS84(double Lng, double Lat, double H, ref double OutLng, ref double OutLat, ref double OutH)
    {
      // When the datum is flagged WGS84-compatible, values pass through unchanged.
      if (_WGS84Compatible) 
      {
        OutLng = Lng;
        OutLat = Lat;
        OutH = H;
      }
      else 
      {
        Pt1.x = Lng * Pi / 180.0;
        Pt1.y = Lat * Pi / 180.0;
        Pt1.z = H;
        // Pt2 is replaced by a new object here, not filled in place.
        Pt2 = ToGeoCentric(Pt1);
        // With no rotation, only the three-parameter translation is applied, and M is ignored.
        if (rX == 0.0 && rY == 0.0 && rZ == 0.0)
        {
          Pt2.x = Pt2.x + dX;
          Pt2.y = Pt2.y + dY;
          Pt2.z = Pt2.z + dZ;
        }
        else 
        {
          Pt2 = BursaWolf(Pt2, false);
        }
        // The return trip uses the WGS84 system's own ellipsoid.
        Pt1 = CSMan.WGS84.FromGeoCentric(Pt2);
        OutLng = Pt1.x * 180.0 / Pi;
        OutLat = Pt1.y * 180.0 / Pi;
        OutH = Pt1.z;
      }
    }

    public void FromWGS84(double Lng, double Lat, double H, ref double OutLng, ref double OutLat, ref double OutH)
    {

      if (_WGS84Compatible) 
      {
        OutLng = Lng;
        OutLat = Lat;
        OutH = H;
      }
      else
      {
        Pt1.x = Lng * Pi / 180.0;
        Pt1.y = Lat * Pi / 180.0;
        Pt1.z = H;
        // This path mirrors ToWGS84: WGS84 to XYZ, then the inverse shift, then geodetic on this
        // datum's spheroid.
        Pt2 = CSMan.WGS84.ToGeoCentric(Pt1);
        if (rX == 0.0 && rY == 0.0 && rZ == 0.0)
        {
          Pt2.x = Pt2.x - dX;
          Pt2.y = Pt2.y - dY;
          Pt2.z = Pt2.z - dZ;
        }
        else 
        {
          Pt2 = BursaWolf(Pt2, true);
        }
        Pt1 = FromGeoCentric(Pt2);
        OutLng = Pt1.x * 180.0 / Pi;
        OutLat = Pt1.y * 180.0 / Pi;
        OutH = Pt1.z;
      }
    }
    public double GCDistance(double Lng1,double Lat1,double Lng2,double Lat2)
    {
      double _Lat1 = Lat1 * Pi / 180.0;
      double _Lat2 = Lat2 * Pi / 180.0;
      double _dLon = (Lng2 - Lng1) * Pi / 180.0;
      if (_dLon > 180.0) 
        _dLon = 360.0 - _dLon;
      // k is half of a 40003.2 km circumference in metres, so k * angle / Pi is the arc length on
      // a sphere of that circumference.
      double k = 40003.20 * 1000.0 / 2.0;
      // Math.Min clamps rounding above 1, which would otherwise make Acos return NaN.
      return k * Math.Acos(Math.Min(1, Math.Sin(_Lat1) * Math.Sin(_Lat2) 
        + Math.Cos(_Lat1) * Math.Cos(_Lat2) * Math.Cos(_dLon)))/ Pi;

    }
    #endregion

    #region Implementation
    private Pt3	ToGeoCentric(Pt3 p)
    {
      Pt3 result = new Pt3();
      // V is the prime vertical radius of curvature, a / sqrt(1 - e2 sin²φ). It and the
      // sine/cosine fields are left set after the call.
      V = S.SemiMajorAxis / Math.Sqrt(1.0 - e2 * Sin2(p.y));
      SinLng = Math.Sin(p.x); SinLat = Math.Sin(p.y);  
      CosLng = Math.Cos(p.x); CosLat = Math.Cos(p.y);
      //X
      result.x = (V + p.z) *  CosLat*CosLng;
      //Y
      result.y = (V + p.z) *  CosLat*SinLng;
      //Z
      result.z = (V - V * e2 + p.z) *  SinLat;
      return result;
    }
    /// <summary>
    /// Inverts ToGeoCentric by iteration. I1 holds the tangent of the latitude estimate and starts
    /// at z/p, the geocentric latitude.
    /// </summary>
    private Pt3	FromGeoCentric(Pt3 p)
    {

      double p1 = Math.Sqrt(Squ(p.x) + Squ(p.y));
      double I1 = p.z / p1;
      double I0 = 0;
      double I = Math.Atan(I1);
      double Tmp2 = e2 * S.SemiMinorAxis / (1.0 - e2);
      double Tmp3 = e2 * S.SemiMajorAxis;
      double H1;
      // The loop repeats until the latitude changes by no more than 1e-8 radians between passes.
      while(Math.Abs(I0 - I) > 1.0E-8)
      {
        I0 = I;
        H1 = Math.Sqrt(1.0 + (1.0 - e2) * Squ(I1));
        //set global vars
        SinLat = S.SemiMinorAxis/S.SemiMajorAxis*I1/H1;
        CosLat = 1/H1;
        double Tmp1 = SinLat*SinLat*SinLat;
        double H2 = CosLat*CosLat*CosLat;
        I1 = (p.z + Tmp2 * Tmp1)/ (p1 - Tmp3 *H2);
        I = Math.Atan(I1);
      }

      SinLat = Math.Sin(I);
      CosLat = Math.Cos(I);
      double W = S.SemiMajorAxis / Math.Sqrt(1.0 - e2 * SinLat * SinLat); 
      Pt3 result = new Pt3();      
      result.y = I;
      // The height is the distance along the normal, p / cos φ minus the prime vertical radius W.
      result.z = p1/CosLat - W;
      //now longitude
      if (Math.Abs(p.x) > Math.Abs(p.y))
      { 
        result.x = Math.Atan(p.y/p.x);
        if (p.x < 0) 
          result.x += Pi;
        if (result.x > Pi) 
          result.x -= TWO_PI;
      }
      else
      {
        // For y = -1 and x = 0, this gives Pi/2 - 0 - Pi = -Pi/2.
        result.x = HALF_PI - Math.Atan(p.x/p.y);
        if (p.y < 0) 
          result.x -= Pi;
      }
      return result;
    }
    /// <summary>
    /// Forward applies scale times a small-angle rotation, then adds the shift. Inverse divides the
    /// oppositely rotated vector by M, then subtracts the shift.
    /// </summary>
    private Pt3	BursaWolf(Pt3 p, bool Inverse)
    {
      Pt3 result = new Pt3();
      if (Inverse) 
      {
        result.x = (p.x - rZ * p.y + rY * p.z) / M - dX;
        result.y = (rZ * p.x + p.y - rX * p.z) / M - dY;
        result.z = (-rY * p.x + rX * p.y + p.z) / M - dZ;
      }
      else
      {
        result.x = M * (p.x + rZ * p.y - rY * p.z) + dX;
        result.y = M * (-rZ * p.x + p.y + rX * p.z) + dY;
        result.z = M * (rY * p.x - rX * p.y + p.z) + dZ;
      } 
      return result;
    }

    /// <summary>
    /// Computes the ellipsoidal distance with Vincenty's inverse formula. Inputs are degrees, and
    /// the result is in the units of the semi-axes.
    /// </summary>
    public double GetDistance(Pt p1,Pt p2)
    {
      double a = S.SemiMajorAxis;
      double b = S.SemiMinorAxis;
      double f = (a - b)/a;

      double U1 = Pi * p1.y /180.0;
      double U2 = Pi * p2.y /180.0;
      double L1 = Pi * p1.x /180.0;
      double L2 = Pi * p2.x /180.0;    

      // These are reduced latitudes, from tan u = (1 - f) tan φ.
      double u1 = Math.Atan((1-f) * Math.Tan(U1));
      double u2 = Math.Atan((1-f) * Math.Tan(U2));

      double L = L2 - L1;
      double Lambda = L; 
      // Starting one radian away forces at least one pass through the loop.
      double oLambda = Lambda - 1;
      double  sin_lam;
      double  cos_lam;
      double cosusq;
      double sinusq;
      double cu1s2  = Math.Cos(u1);
      double su1    = Math.Sin(u1);
      double cu2s1  = Math.Cos(u2);
      double su2    = Math.Sin(u2);
      double cos2sm = 0.0;
      double usq    = 0.0;
      double sig    = 0.0;
      double sinsig = 0.0;
      double cossig = 0.0;
      double psi    = 0.0;

      // Lambda, the longitude difference on the auxiliary sphere, is refined until it moves by
      // less than 1e-12.
      while(Math.Abs(Lambda-oLambda) > 1E-12)
      {
        oLambda = Lambda;

        sin_lam = Math.Sin(Lambda);	
        cos_lam = Math.Cos(Lambda);	    
        sinsig = Math.Sqrt(Squ(cu2s1 * sin_lam) + Squ((cu1s2 * su2) - (su1 * cu2s1 * cos_lam))); 
        if (sinsig == 0.0) return 0.0;  // coincident points
        cossig = (su1 * su2) + (cu1s2 * cu2s1 * cos_lam);
        if (cossig==0.0) sig = HALF_PI;  // atan(infinite)
        else sig = Math.Atan2(sinsig,cossig);   

        double sin_alph = cu1s2 * cu2s1 * sin_lam / sinsig;
        // usq holds cos²α. It is zero for lines along the equator, so it is nudged above zero
        // before the division on the next lines.
        usq = 1 - Squ(sin_alph);

        if (usq == 0) usq = 0.000000000000000000000000000001;
        cos2sm = cossig - ((2.0 * su1 * su2) / usq);
        // psi is Vincenty's C coefficient.
        psi = (f/16.0) * usq * (4 + f * (4 - (3*usq)));

        Lambda = L + (1-psi) * f * sin_alph * ((sig) + (psi * sinsig *
                     (cos2sm + psi * cossig * ((-1.0) + (2 * Squ(cos2sm)) ))));
      }


      // This local e2 hides the field. It is u² = cos²α (a² - b²) / b², not the eccentricity.
      double  e2   = usq * (a * a - b * b) / (b * b);
      double  A    = 1 + e2/16384.0 * (4096 + (e2 * (-768 + e2 * (320 - 175 *e2))));
      double  B    = e2/1024.0 * (256.0 + (e2 * (-128.0 + (e2 * (74.0 - (47.0 * e2))))));
      double  dsig = B * sinsig * (cos2sm + 0.25 * B * (cossig * ((-1.0) + 2.0 * Squ(cos2sm)) 
                     -0.16666666666666666 * B * cos2sm * ((-3.0) + 4 * Squ(sinsig)) * ((-3.0) + 4.0 * Squ(cos2sm))));

      // The distance is b·A·(σ - Δσ).
      return b * A * (sig - dsig);
    }

    #endregion

  }


}
