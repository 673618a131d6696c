/*
 * Builds a fixed table of units and converts values between them. UnitsList fills a Hashtable,
 * keyed by unit ID, with FPUOM entries; each entry holds a scale relative to the base unit of its
 * kind. FPUnits owns one shared table, built when the type initialises, and converts by looking up
 * both IDs and applying the ratio of their scales.
 */
namespace MelviDex
{
	using System;
  using System.Collections;
  using System.Windows.Forms;

  using Fenleza.Common;
  using Fenleza.Map;

  internal class FPUOM
  {
    public UType Type;
    public string ID;
    public string Label;
    public double Scale;
    public double Offset;

    /// <summary>
    /// Only the two scales take part in the conversion. For example, 2 ft to m is 2 * 0.3048 / 1 =
    /// 0.6096.
    /// </summary>
    public double Convert(double val, FPUOM target)
    {
      return val * Scale / target.Scale;
    }
  }

  internal class UnitsList : Hashtable
  {
    /// <summary>
    /// Each scale is the size of the unit measured in the base unit of its kind. The base units are
    /// metres, grams, hectares and litres, which have scale 1; kg is 1000 and t is 1,000,000.
    /// </summary>
    public UnitsList()
    {
      CreateUnit(UType.Distance, "m", 1);
      CreateUnit(UType.Distance, "cm", 100.0 / 10000.0);
      CreateUnit(UType.Distance, "yd", 9144.0 / 10000.0);
      CreateUnit(UType.Distance, "Nmi", 1852 * 10000.0 / 10000.0);
      CreateUnit(UType.Distance, "mi", 16093440.0 / 10000.0);
      CreateUnit(UType.Distance, "in", 254.0 / 10000.0);
      CreateUnit(UType.Distance, "ft", 3048.0 / 10000.0);
      CreateUnit(UType.Distance, "mm", 10.0 / 10000.0);
      CreateUnit(UType.Distance, "km", 10000000.0 / 10000.0);
      CreateUnit(UType.Distance, "dm", 1000.0 / 10000.0);

      CreateUnit(UType.Mass, "kg", 10000.0 / 10.0);
      CreateUnit(UType.Mass, "g", 10000.0 / 10000.0);
      CreateUnit(UType.Mass, "lb", 45359237.0 / 100000.0);
      CreateUnit(UType.Mass, "ton", 907184740.0 / 1000.0);
      CreateUnit(UType.Mass, "ozm", 28349523125.0 / 1000000000.0);
      CreateUnit(UType.Mass, "t", 10000.0 * 1000000.0 / 10000.0);
      CreateUnit(UType.Mass, "mg", 10000.0 / 10000000.0);

      CreateUnit(UType.Area, "ha", 1);
      CreateUnit(UType.Area, "ac", 0.40468564224);

      CreateUnit(UType.Volume, "l", 10000.0 / 10000.0);
      CreateUnit(UType.Volume, "floz", 29573.5295625 / 1000000.0);
      CreateUnit(UType.Volume, "gal", 37854117.83999999 / 10000000.0);
      CreateUnit(UType.Volume, "qt", 9463529.46 / 10000000.0);
      CreateUnit(UType.Volume, "pt", 4731764.73 / 10000000.0);
      CreateUnit(UType.Volume, "ml", 10.0 / 10000.0);
      CreateUnit(UType.Volume, "bu", 352390701.6687999 / 10000000.0);
    }

    private void CreateUnit(UType type, string ID, double scale)
    {
      FPUOM unit = new FPUOM();
      unit.Type = type;
      unit.ID = ID;
      unit.Scale = scale;
      // Hashtable.Add throws when an ID is already present, so each ID can be created only once.
      Add(ID, unit);
    }
  }

  internal static class FPUnits
  {
    static UnitsList Units = new UnitsList();

    /// <summary>
    /// Convert(1, "kg", "lb") gives 1 * 1000 / 453.59237 ≈ 2.2046. An unknown ID makes the indexer
    /// return null, and the call then throws, so check both IDs with IsKnown first.
    /// </summary>
    public static double Convert(double srcval, string src, string dst)
    {
      FPUOM s = Units[src] as FPUOM;
      FPUOM d = Units[dst] as FPUOM;
      return s.Convert(srcval, d);
    }

    /// <summary>
    /// Lookup is case-sensitive, so "M" is not known even though "m" is.
    /// </summary>
    public static bool IsKnown(string uom)
    {
      return Units.ContainsKey(uom);
    }
  }
}
