/*
 * Translates unit codes stored in the database into the unit symbol strings used elsewhere. This
 * includes rate units written as one unit over another.
 */
using System;
using Fenleza.Common;

namespace Fenleza.Data{
public class DBUnits {

//************************ GET    *******************************************************
     public static String GetUOM (DBUOMType uom){
      // Each enum value maps to a short symbol, and unUndefined or any value without a case gives
      // an empty string. Rate entries use the form unit1per-1, such as mm1ha-1.
      switch(uom){
        case DBUOMType.unUndefined:      return "";
        case DBUOMType.unGrams:          return "g";
        case DBUOMType.unKilograms:      return "kg";
        case DBUOMType.unTonnes:         return "t";
        case DBUOMType.unMilligrams:     return "mg";
        case DBUOMType.unMilliLitres:    return "ml";
        case DBUOMType.unLitres:         return "l";
        case DBUOMType.unSqMetres:       return "m2";
        case DBUOMType.unHectares:       return "ha";
        case DBUOMType.unCentimeters:    return "cm";
        case DBUOMType.unMetres:         return "m";
        case DBUOMType.unKilometres:     return "km";
        case DBUOMType.unEach:           return "ea";
        case DBUOMType.unHead:           return "head";
        case DBUOMType.unPlants:         return "plant";
        case DBUOMType.unPounds:         return "lb";
        case DBUOMType.unTons:           return "ton";
        case DBUOMType.unOunces:         return "oz";
        case DBUOMType.unGallons:        return "gal";
        case DBUOMType.unAcres:          return "ac";
        case DBUOMType.unInches:         return "in";
        case DBUOMType.unFeet:           return "ft";
        case DBUOMType.unYards:          return "yd";
        case DBUOMType.unMiles:          return "mi";
        case DBUOMType.unMM:             return "mm";
        case DBUOMType.unMMPerHa:        return "mm1ha-1";
        case DBUOMType.unInPerAc:        return "in1ac-1";
        case DBUOMType.unKiloLitres:     return "kl";
        case DBUOMType.unMegaLitres:     return "Ml";
        case DBUOMType.unBales:          return "usbale";
        case DBUOMType.unPints:          return "pt";
        case DBUOMType.unQuarts:         return "qt";
        case DBUOMType.un1000Seeds:      return "kSeed";
        case DBUOMType.unCubicMetres:    return "m3";
        case DBUOMType.unFluidOunceUS:   return "usfloz";
        case DBUOMType.unFluidOunceUK:   return "ukfloz";
        case DBUOMType.unBales_Imperial: return "ukbale";
        case DBUOMType.unSqFeet:         return "ft2";
        case DBUOMType.unSqYard:         return "yd2";
        case DBUOMType.unSqInch:         return "in2";
        default:                    return "";
      }
    }

    /// <summary>
    /// Any integer is accepted; a number with no matching enum member falls to the empty default.
    /// </summary>
    public static string GetUOM (int APAMUOM) {
      return GetUOM((DBUOMType)APAMUOM);
    }

    /// <summary>
    /// Splits a combined code into two units. The numerator is the value divided by 100 and rounded
    /// down, and the denominator is the last two digits. Example: 1205 gives units 12 and 5 and
    /// returns GetUOM(12) + "1" + GetUOM(5) + "-1". A part with no unit adds an empty string, but
    /// the 1 and -1 markers stay.
    /// </summary>
    public static string GetComplexUOM (int AComplexUOM) {
      int uper = (int)Math.Floor((double)AComplexUOM/100);
      int u = AComplexUOM-uper*100;
      string sUOM = GetUOM((DBUOMType)uper);
      string sUOMPer = GetUOM((DBUOMType)u);
      return sUOM + "1" + sUOMPer + "-1";
    }

  } // end of class
} // end of namespace
