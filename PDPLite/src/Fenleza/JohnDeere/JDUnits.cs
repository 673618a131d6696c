/*
 * Looks up the meter, square meter and kilogram units once, in a static constructor, so other code
 * can read them as shared static fields.
 */
using JohnDeere.UnitSystem;

namespace Fenleza.JohnDeere
{
    static class JDUnits
    {
        public static UnitOfMeasure uomMeter;
        public static UnitOfMeasure uomSquareMeter;
        public static UnitOfMeasure uomKg;
        static JDUnits()
        {
            uomMeter = UnitSystemManager.Instance.UnitOfMeasures["m"];
            uomSquareMeter = UnitSystemManager.Instance.UnitOfMeasures["m2"];
            uomKg = UnitSystemManager.Instance.UnitOfMeasures["kg"];
        }
    }
}
