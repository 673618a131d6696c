/*
 * The units manager. Load reads UnitSystem.xml: the domains (Length, Mass, ... and the composed
 * ones such as Area = Length2 or Density = Mass1Volume-1), the units with their domain, label and
 * factor to the base unit of their domain, the standard unit of each StdVar and the named lists.
 * A unit code is the code's own form read by SMUOM: units and their powers, such as kg1ha-1;
 * a composed code is translated through its parts.
 */
using System;
using System.Collections;
using System.Xml;

namespace Fenleza.Common
{
    public static class UnitMan
    {
        private class UnitDef
        {
            public string Domain;
            public string Label;
            public double Factor;
        }

        private static Hashtable Units;        // code -> UnitDef
        private static Hashtable Domains;      // name -> Hashtable(domain -> power) for composed domains, null for base ones
        private static ArrayList DomainOrder;
        private static Hashtable StdUOMs;      // StdVar name -> code
        private static Hashtable Lists;        // list name -> string[]

        public static bool IsLoaded { get { return Units != null; } }

        public static void Load(string AFileName)
        {
            Log.Msg("UnitMan is loading units from " + AFileName);
            XmlDocument xd = new XmlDocument();
            xd.Load(AFileName);
            XmlNode root = xd.DocumentElement;

            Hashtable units = new Hashtable();
            Domains = new Hashtable();
            DomainOrder = new ArrayList();
            StdUOMs = new Hashtable();
            Lists = new Hashtable();

            foreach (XmlNode n in root.SelectNodes("Domains/Domain"))
            {
                string name = n.Attributes["Name"].Value;
                XmlAttribute parts = n.Attributes["Parts"];
                Domains[name] = parts == null ? null : PowersOf(new SMUOM(parts.Value));
                DomainOrder.Add(name);
            }
            foreach (XmlNode n in root.SelectNodes("Units/Unit"))
            {
                UnitDef u = new UnitDef();
                u.Domain = n.Attributes["Domain"].Value;
                u.Label = n.Attributes["Label"].Value;
                u.Factor = Convert.ToDouble(n.Attributes["Factor"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                units[n.Attributes["Code"].Value] = u;
            }
            foreach (XmlNode n in root.SelectNodes("StdUOMs/Std"))
                StdUOMs[n.Attributes["Var"].Value] = n.Attributes["UOM"].Value;
            foreach (XmlNode n in root.SelectNodes("Lists/List"))
                Lists[n.Attributes["Name"].Value] = n.Attributes["Units"].Value.Split(';');

            Units = units;
            Log.Msg("... " + Units.Count + " units loaded");
        }

        /// <summary>
        /// True when every part of the code is a known unit (kg, m2, kg1ha-1).
        /// </summary>
        public static bool Contains(string AnUOM)
        {
            if (AnUOM == null || AnUOM.Length == 0) return false;
            try
            {
                SMUOM uom = new SMUOM(AnUOM);
                for (int i = 0; i < uom.Order; i++)
                    if (!Units.ContainsKey(uom.GetUnit(i))) return false;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The domain of a unit: "Mass" for kg, "Area" for m2 or ha, and "Mass" for the rate kg1ha-1 too.
        /// A composition no named domain matches is returned as its parts, e.g. Mass1Length-1;
        /// an unknown unit gives "".
        /// </summary>
        public static string DomainOf(string AnUOM)
        {
            if (!Contains(AnUOM)) return "";
            SMUOM uom = new SMUOM(AnUOM);
            if (uom.Order == 1 && uom.GetPower(0) == 1) return UnitOf(uom.GetUnit(0)).Domain;

            Hashtable sig = new Hashtable();
            for (int i = 0; i < uom.Order; i++)
                AddPower(sig, UnitOf(uom.GetUnit(i)).Domain, uom.GetPower(i));
            // A rate per area is of the domain of its amount: kg1ha-1 is Mass, l1ha-1 is Volume.
            if (sig.Count == 2 && sig["Area"] is int && (int)sig["Area"] == -1)
                foreach (DictionaryEntry de in sig)
                    if ((string)de.Key != "Area" && (int)de.Value == 1) return (string)de.Key;
            foreach (string name in DomainOrder)
            {
                Hashtable parts = Domains[name] as Hashtable;
                if (parts != null && SamePowers(parts, sig)) return name;
            }
            string res = "";
            foreach (DictionaryEntry de in sig) res += (string)de.Key + de.Value.ToString();
            return res;
        }

        /// <summary>
        /// The readable label: kg1ha-1 gives kg/ha, l1ha-1 gives L/ha. UnitParser.Parse reads it back.
        /// An unknown code is its own label.
        /// </summary>
        public static string LabelOf(string AnUOM)
        {
            if (AnUOM == null || AnUOM.Length == 0) return "";
            if (Units.ContainsKey(AnUOM)) return ((UnitDef)Units[AnUOM]).Label;
            if (!Contains(AnUOM)) return AnUOM;
            SMUOM uom = new SMUOM(AnUOM);
            string num = "", den = "";
            for (int i = 0; i < uom.Order; i++)
            {
                int p = uom.GetPower(i);
                string s = UnitOf(uom.GetUnit(i)).Label + (Math.Abs(p) == 1 ? "" : Math.Abs(p).ToString());
                if (p > 0) num += (num.Length > 0 ? "·" : "") + s;
                else den += (den.Length > 0 ? "·" : "") + s;
            }
            if (num.Length == 0) num = "1";
            return den.Length == 0 ? num : num + "/" + den;
        }

        public static string GetStdUOM(StdVar AVar)
        {
            return (string)StdUOMs[AVar.ToString()];
        }

        public static string[] GetList(string AName)
        {
            return (string[])Lists[AName];
        }

        /// <summary>
        /// Converts AValue from one unit to another of the same kind, e.g. 100 kg1ha-1 to 89.2 lb1ac-1.
        /// </summary>
        public static double Translate(double AValue, string AFromUOM, string AToUOM)
        {
            if (AFromUOM == AToUOM) return AValue;
            Hashtable dimFrom, dimTo;
            double fFrom = Analyse(AFromUOM, out dimFrom);
            double fTo = Analyse(AToUOM, out dimTo);
            if (!SamePowers(dimFrom, dimTo))
                throw new ArgumentException("UnitMan can't translate " + AFromUOM + " to " + AToUOM);
            return AValue * fFrom / fTo;
        }

        /// <summary>
        /// Splits a rate into its upper and lower part: t1ha-1 gives t and ha.
        /// </summary>
        public static void DecomposeFractionalUOM(string AnUOM, out string AUOM, out string AnUOMPer)
        {
            SMUOM uom = new SMUOM(AnUOM);
            AUOM = "";
            AnUOMPer = "";
            for (int i = 0; i < uom.Order; i++)
            {
                int p = uom.GetPower(i);
                string s = uom.GetUnit(i) + (Math.Abs(p) == 1 ? "" : Math.Abs(p).ToString());
                if (p > 0) AUOM += s;
                else AnUOMPer += s;
            }
        }

        private static UnitDef UnitOf(string ACode)
        {
            UnitDef u = Units[ACode] as UnitDef;
            if (u == null) throw new ArgumentException("Unknown unit of measure: " + ACode);
            return u;
        }

        // Factor to the base units and the powers of the base domains (Length, Mass, Count ...).
        private static double Analyse(string AnUOM, out Hashtable ADims)
        {
            ADims = new Hashtable();
            SMUOM uom = new SMUOM(AnUOM);
            double f = 1;
            for (int i = 0; i < uom.Order; i++)
            {
                UnitDef u = UnitOf(uom.GetUnit(i));
                int p = uom.GetPower(i);
                f *= Math.Pow(u.Factor, p);
                AddDomain(ADims, u.Domain, p);
            }
            return f;
        }

        private static void AddDomain(Hashtable ADims, string ADomain, int APower)
        {
            Hashtable parts = Domains[ADomain] as Hashtable;
            if (parts == null)
            {
                AddPower(ADims, ADomain, APower);
                return;
            }
            foreach (DictionaryEntry de in parts)
                AddDomain(ADims, (string)de.Key, (int)de.Value * APower);
        }

        private static Hashtable PowersOf(SMUOM AnUOM)
        {
            Hashtable h = new Hashtable();
            for (int i = 0; i < AnUOM.Order; i++) AddPower(h, AnUOM.GetUnit(i), AnUOM.GetPower(i));
            return h;
        }

        private static void AddPower(Hashtable h, string AKey, int APower)
        {
            int p = (h.ContainsKey(AKey) ? (int)h[AKey] : 0) + APower;
            if (p == 0) h.Remove(AKey);
            else h[AKey] = p;
        }

        private static bool SamePowers(Hashtable a, Hashtable b)
        {
            if (a.Count != b.Count) return false;
            foreach (DictionaryEntry de in a)
                if (!b.ContainsKey(de.Key) || (int)b[de.Key] != (int)de.Value) return false;
            return true;
        }
    }
}
