using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Fenleza.Map
{
    /// <summary>
    /// An analog of Xml fields of Fenleza Infosystems log format
    /// </summary>
    class NamedValue
    {
        public string Name;
        public double Val;
        public string UOM;

        public NamedValue()
        {
        }
        public NamedValue(XmlNode xn)
        {
            Create(xn);
        }

        public void Create(XmlNode xn)
        {
            Name = xn.Name;
            foreach (XmlNode xs in xn.ChildNodes)
                switch (xs.Name)
                {
                    case "Val": Val = Convert.ToDouble(xs.InnerText, CultureInfo.InvariantCulture); break;
                    case "UOM": UOM = xs.InnerText; break;
                    default: break;
                }
        }
        public override string ToString()
        {
            return Name+": "+Val.ToString()+" "+UOM;
        }

        public string GetPartOfUOM(int n)
        {
            char[] cNum = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            int idx = UOM.IndexOfAny(cNum);
            //-- Partial UOM
            if (idx > 0)
            {
                if (n == 0)
                    return UOM.Substring(0, idx + 1);
                else
                    return UOM.Substring(idx + 1);
            }
            else
                return UOM;
        }

        /// <summary>
        /// Is the content is of a liquid variety?
        /// </summary>
        /// <returns>True if the UOM string corresponds to liquid volume measurements</returns>
        public bool IsLiquid()
        {
            return IsLiquid(UOM);
        }

        /// <summary>
        /// Is the content is of a liquid variety?
        /// </summary>
        /// <param name="uom">UOM string to check: "kg", "l", etc.</param>
        /// <returns>True if the UOM string corresponds to liquid volume measurements</returns>
        public static bool IsLiquid(string uom)
        {
            NamedValue nv = new NamedValue();
            nv.UOM = uom;
            string strUOM = nv.GetPartOfUOM(0);
            if (strUOM.Length > 0)
            {
                if (strUOM != uom)
                    strUOM = strUOM.Remove(strUOM.Length - 1);
                return (strUOM == "l" || strUOM == "ml" || strUOM == "kl" || strUOM == "Ml" || strUOM == "pt" || strUOM == "qt" || strUOM == "gal");
            }
            else
                return false;
        }
    }
}
