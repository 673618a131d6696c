/*
 * Represents a machine type with no data beyond the base object. It reads XML through the base
 * class and registers itself in the model's MachineTypes dictionary keyed by Erid.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using Fenleza.Common;

namespace MelviDex
{
    class FPMachineType : FPDataObject
    {
        // constructors
        public FPMachineType() : base()
        {
        }

        public FPMachineType(string name) : base(name)
        {
        }

        public FPMachineType(Guid erid, string name) : base(erid, name)
        {
        }

        public FPMachineType(int id, string name) : base(id, name)
        {
        }

        public override string Type
        {
            get { return "MachineType"; }
        }

        public override bool FromXML(XmlNode xn)
        {
            return (base.FromXML(xn));
        }

        /// <summary>
        /// Returns false and leaves the model unchanged when an entry with the same Erid exists, so
        /// the first instance added stays in place.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.MachineTypes.ContainsKey(Erid))
            {
                return false; // machine type is already in the dictionary.
            }
            AModel.MachineTypes.Add(Erid, this);
            return true;
        }
    }
}
