/*
 * Represents a farm, adding a ClientErid link to its owning client on top of the base data object.
 * The link is carried through XML load and save, CSV output and Teleport remapping, and AddSelf
 * registers the farm in the model's Farms dictionary keyed by Erid.
 */
using System;
using System.Xml;
using System.Collections;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPFarm : FPDataObject
    {
        /// <summary>
        /// Stays Guid.Empty unless FromXML finds a ClientErid element or Teleport remaps it.
        /// </summary>
        public System.Guid ClientErid;

        public override string Type
        {
            get {return "Farm";}
        }


        public override string CSVHeader
        {
            get
            {
                // Adds exactly one column, matching the single value that CSVString appends with
                // the same ';' separator.
                return base.CSVHeader + ";ClientErid";
            }
        }

        public override string CSVString
        {
            get
            {
                return base.CSVString + ";" + ClientErid.ToString();
            }
        }

        public FPFarm() { }
        public FPFarm(string name) : base(name) { }
        public FPFarm(Guid erid, string name) : base(erid, name) { }
        public FPFarm(int id, string name) : base(id, name) { }

        public override bool FromXML(XmlNode xn)
        {
            // The base result is ignored, and ClientErid is overwritten only when the element
            // exists.
            base.FromXML(xn);
            if (xCheck(xn, "ClientErid"))
                ClientErid = guGet(xn, "ClientErid");
            return true;
        }

        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Farms.ContainsKey(this.Erid))
                return false;
            AModel.Farms.Add(this.Erid, this);
            return true;
        }

        /// <summary>
        /// The hashtable maps old Guids to new ones. When ClientErid is a key, it is replaced and
        /// true is returned whatever the base reported; otherwise the base result is passed on.
        /// </summary>
        public override bool Teleport(Hashtable AnAstralProjection)
        {
            bool isModified = base.Teleport(AnAstralProjection);

            if (AnAstralProjection.ContainsKey(ClientErid))
            {
                ClientErid = (Guid)AnAstralProjection[ClientErid];
                return true;
            }
            return isModified;
        }

        public override XmlNode ToXML(XmlDocument doc)
        {
            XmlNode node = base.ToXML(doc);
            xIns(doc, node, "ClientErid", ClientErid);
            return node;
        }

    }// end of class FPFarm
}
