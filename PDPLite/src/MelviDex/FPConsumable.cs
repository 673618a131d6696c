/*
 * Represents a consumable item that carries a type reference and a class label. It reads these
 * from XML, writes them as semicolon-separated CSV, and registers itself in a model keyed by Erid.
 * If the model lacks the referenced type, that type is added first.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Fenleza.Common;

namespace MelviDex
{
    class FPConsumable : FPDataObject
    {
        public Guid TypeErid;
        public string Class;

        // Constructors
        public FPConsumable() : base()
        {
        }

        public FPConsumable(string name) : base(name)
        {
        }

        public FPConsumable(Guid erid, string name) : base(erid, name)
        {
        }

        public override string Type
        {
            get { return ("Consumable"); }
        }

        static public FPConsumable Nothing
        {
            get
            {
                // Each read builds a new instance with the same fixed Erid, so adding it to a
                // model a second time returns false.
                FPConsumable AConsumable = new FPConsumable(new Guid("{0A55AB0A-870E-4933-9119-1FAE2DD0213D}"), "Nothing");
                AConsumable.TypeErid = FPConType.Other.Erid;
                return (AConsumable);
            }
        }

        public override string CSVHeader
        {
            // The two extra columns follow the same order as CSVString, so values line up with the
            // header.
            get { return base.CSVHeader + ";TypeErid;Class"; }
        }

        public override string CSVString
        {
            get { return (base.CSVString + ";" + TypeErid.ToString () + ";" + Class); }
        }

        public override bool FromXML(XmlNode xn)
        {
            base.FromXML(xn);

            Class = "Undefined";
            string sType = sGet(xn, "Type");
            // When Type reads as empty, TypeErid keeps whatever value it already had.
            if (sType.Length > 0)
            {
                TypeErid = FPConType.StdGUID(sType);
            }
            Class = sGet(xn, "Class");
            return (true);
        }

        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Consumables.ContainsKey(Erid))
            {
                return false; // consumable is already in the dictionary.
            }
            else
            {
                // A missing type is registered first as a new FPConType built from TypeErid, so
                // the model's type dictionary covers this consumable.
                if (!AModel.ConsumableTypes.ContainsKey(TypeErid))
                {
                    FPConType AType = new FPConType(TypeErid);
                    AType.AddSelf(AModel);
                }
                AModel.Consumables.Add(Erid, this);
                return true;
            }
        }
    }
}
