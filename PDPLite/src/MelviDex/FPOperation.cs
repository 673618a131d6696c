/*
 * Represents an operation: it links a paddock (PdkErid) with a crop or consumable (ConErid), is
 * classified by Class, and carries named parameters in Params. FromXML reads a Rate element as a
 * NamedValue and attaches units from elements whose names start with "UOM". Before registering,
 * AddSelf checks that the referenced crop or consumable and the paddock exist in the model. For a
 * non-seeding operation with a Rate, it also marks the consumable as Liquid or Dry. Crops,
 * consumables and paddocks must therefore be registered before their operations.
 */
using System;
using System.Xml;
using System.Collections;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPOperation : FPDataObject
    {
        /// <summary>
        /// Keyed by parameter name; FromXML stores NamedValue objects, but AddParam accepts any
        /// object. CSVHeader and CSVString enumerate Keys and Values of the same table, so their
        /// columns line up while the table is unchanged.
        /// </summary>
        public Hashtable Params;
        public Guid ConErid;
        public Guid PdkErid;
        /// <summary>
        /// "Seeding" makes ConErid refer to a crop; any other value makes it refer to a consumable.
        /// </summary>
        public string Class;

        public override string Type
        {
            get { return "Operation"; }
        }


        public override string CSVHeader
        {
            get
            {
                string header = base.CSVHeader 
                    + ";ConErid;PdkErid;Class";
                if (Params != null)
                foreach (string name in Params.Keys)
                    header += ";" + name;
                return header;
            }
        }

        public override string CSVString
        {
            get
            {
                string line = base.CSVString + ";" 
                    + ConErid.ToString() + ";" + PdkErid.ToString()
                    + ";" + Class;
                if (Params != null)
                foreach (object dataset in Params.Values)
                    line += ";" + dataset;
                return line;
            }
        }

        public FPOperation() { }
        public FPOperation(string name) : base(name) { }
        public FPOperation(Guid erid, string name) : base(erid, name) { }
        public FPOperation(int id, string name) : base(id, name) { }

        /// <summary>
        /// Returns null for an unknown name and throws when Params has never been created.
        /// </summary>
        public Object this[string param_name]
        {
            get { return Params[param_name]; }
        }

        public override bool FromXML(XmlNode xn)
        {
            if (!base.FromXML(xn))
                return false;
            foreach (XmlNode xne in xn.ChildNodes)
            {
                switch (xne.Name)
                {
                    // A second Rate element makes Hashtable.Add throw on the duplicate key.
                    case "Rate":
                        if (Params == null) 
                            Params = new Hashtable();
                        NamedValue nv = new NamedValue();
                        nv.Name = "Rate";
                        nv.Val = System.Convert.ToDouble(xne.InnerText);
                        Params.Add(nv.Name, nv);
                        break;
                    case "ConErid": 
                        ConErid = new Guid(xne.InnerText);
                        break;
                    case "PdkErid":
                        PdkErid = new Guid(xne.InnerText);
                        break;
                    case "Class":
                        Class = xne.InnerText;
                        break;
                }
                // For example, "UOMRate" yields "Rate" and sets that entry's unit. A UOM element
                // that comes before its Rate element is ignored, because the key is not there yet.
                if (xne.Name.IndexOf("UOM") == 0)
                {
                    string read_UOM_name = xne.Name.Substring(3);
                    if (Params != null && Params.ContainsKey(read_UOM_name))
                        ((NamedValue)Params[read_UOM_name]).UOM = xne.InnerText;
                }
            }
            return true;
        }

        /// <summary>
        /// Hashtable.Add throws if the name already exists.
        /// </summary>
        public void AddParam(string name, object param)
        {
            if (Params == null)
                Params = new Hashtable();
            Params.Add(name, param);
        }

        /// <summary>
        /// Any failed check logs an error and returns false without registering. The consumable's
        /// Class is set before the paddock check, so it changes even when the operation is rejected
        /// afterwards.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Operations.ContainsKey(this.Erid))
                return false;
            if (Class == "Seeding")
            {
                FPDataObject crop = GetRef(AModel.Crops, ConErid);
                if (crop == null)
                {
                    Log.Err("Operation " + Name + " refers not existing crop "
                        + ConErid.ToString());
                    return false;
                }
            }
            else
            {
                FPConsumable cons = GetRef(AModel.Consumables, ConErid)
                    as FPConsumable;
                if (cons == null)
                {
                    Log.Err("Operation " + Name + " refers not existing consumable "
                         + ConErid.ToString());
                    return false;
                }
                else if (Params != null && Params.ContainsKey("Rate"))
                {
                    NamedValue rate = Params["Rate"] as NamedValue;
                    if (rate.IsLiquid())
                        cons.Class = "Liquid";
                    else
                        cons.Class = "Dry";
                }
            }
            // The paddock must exist for every class, so seeding operations are checked here as
            // well.
            if (GetRef(AModel.Paddocks, PdkErid) == null)
            {
                Log.Err("Operation " + Name + " refers not existing paddock "
                    + PdkErid.ToString());
                return false;
            }
            AModel.Operations.Add(this.Erid, this);
            return true;
        }

        /// <summary>
        /// PdkErid and ConErid are remapped independently; the result is true if the base or either
        /// field changed.
        /// </summary>
        public override bool Teleport(Hashtable AnAstralProjection)
        {
            bool isModified = base.Teleport(AnAstralProjection);
            if (AnAstralProjection.ContainsKey(PdkErid))
            {
                PdkErid = (Guid)AnAstralProjection[PdkErid];
                isModified = true;
            }
            if (AnAstralProjection.ContainsKey(ConErid))
            {
                ConErid = (Guid)AnAstralProjection[ConErid];
                isModified = true;
            }
            return isModified;
        }
    }
}
