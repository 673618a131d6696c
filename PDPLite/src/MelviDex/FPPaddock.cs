/*
 * Represents a paddock, adding a FarmErid link to its farm and an arable area on top of the base
 * data object. Both values are carried through XML load and save, CSV output and Teleport
 * remapping, and AddSelf registers the paddock in the model's Paddocks dictionary keyed by Erid.
 */
using System;
using System.Xml;
using System.Collections;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPPaddock : FPDataObject
    {
    
        /// <summary>
        /// Stays Guid.Empty unless FromXML finds a FarmErid element or Teleport remaps it.
        /// </summary>
        public System.Guid FarmErid;
    
        /// <summary>
        /// Written to CSV with double.ToString, which uses the current culture's decimal separator.
        /// </summary>
        public double ArableArea;

        public override string Type
        {
            get { return "Paddock"; }
        }


        public override string CSVHeader
        {
            get
            {
                // Two columns, matching the two values that CSVString appends in the same order.
                return base.CSVHeader + ";FarmErid;ArableArea";
            }
        }

        public override string CSVString
        {
            get
            {
                return base.CSVString + ";" + FarmErid.ToString() + ";"
                    + ArableArea.ToString();
            }
        }

        public FPPaddock() { }
        public FPPaddock(string name) : base(name) { }
        public FPPaddock(Guid erid, string name) : base(erid, name) { }
        public FPPaddock(int id, string name) : base(id, name) { }

        public override bool FromXML(XmlNode xn)
        {
            // The base result is ignored, and each field is overwritten only when its element is
            // present.
            base.FromXML(xn);
            if (xCheck(xn, "FarmErid"))
                FarmErid = guGet(xn, "FarmErid");
            if (xCheck(xn, "ArableArea"))
                ArableArea = fGet(xn, "ArableArea");
            return true;
        }

        public override bool AddSelf(FPGeneric AModel)
        {
            // A duplicate Erid leaves the existing entry in place and returns false.
            if (AModel.Paddocks.ContainsKey(this.Erid))
                return false;
            AModel.Paddocks.Add(this.Erid, this);
            return true;
        }

        /// <summary>
        /// When FarmErid is a key in the old-to-new Guid table, it is replaced and true is returned
        /// whatever the base reported; otherwise the base result is passed on.
        /// </summary>
        public override bool Teleport(Hashtable AnAstralProjection)
        {
            bool isModified = base.Teleport(AnAstralProjection);
            if (AnAstralProjection.ContainsKey(FarmErid))
            {
                FarmErid = (Guid)AnAstralProjection[FarmErid];
                return true;
            }
            return isModified;
        }

        /// <summary>
        /// Writes under the same element names FromXML checks, so both fields survive a save and
        /// reload.
        /// </summary>
        public override XmlNode ToXML(XmlDocument doc)
        {
            XmlNode node = base.ToXML(doc);
            xIns(doc, node, "FarmErid", FarmErid);
            xIns(doc, node, "ArableArea", ArableArea);
            return node;
        }

    }// end of class FPPaddock
}
