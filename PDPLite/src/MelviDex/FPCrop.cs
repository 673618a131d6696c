/*
 * Represents a crop record whose XML loading defers entirely to the base parser; AddSelf registers
 * it in the model's Crops dictionary under its Erid.
 */
using System;
using System.Xml;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPCrop : FPDataObject
    {
        public override string Type
        {
            get { return "Crop"; }
        }

        public FPCrop() { }
        public FPCrop(Guid erid, string name) : base(erid, name) { }
        public FPCrop(int id, string name) : base(id, name) { }

        /// <summary>
        /// The base parser's result is ignored, so this always reports success.
        /// </summary>
        public override bool FromXML(XmlNode xn)
        {
            base.FromXML(xn);
            return true;
        }

        /// <summary>
        /// An existing entry with the same Erid is kept, and false is returned.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Crops.ContainsKey(this.Erid))
                return false;
            AModel.Crops.Add(this.Erid, this);
            return true;
        }

    }
}
