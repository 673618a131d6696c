/*
 * Represents an operator with no data beyond the base object. It reads XML through the base class
 * and registers itself in the model's Operators dictionary keyed by Erid.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using Fenleza.Common;

namespace MelviDex
{
    class FPOperator : FPDataObject
    {

        // constructors

        public FPOperator() : base()
        {
        }

        public FPOperator(string name) : base(name)
        {
        }

        public FPOperator(Guid erid, string name) : base(erid, name)
        {
        }

        public FPOperator(int id, string name) : base(id, name)
        {
        }

        public override string Type
        {
            get { return "Operator"; }
        }

        public override bool FromXML(XmlNode xn)
        {
            return (base.FromXML(xn));
        }

        /// <summary>
        /// A duplicate Erid returns false before Add runs, so the first operator registered under
        /// that Erid stays in the dictionary.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Operators.ContainsKey(Erid))
            {
                return false; // Operator is in the dictionary, can't add
            }
            else
            {
                AModel.Operators.Add(Erid, this);
            }
            return true;
        }
    }
}
