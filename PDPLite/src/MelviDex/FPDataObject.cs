/*
 * Base type for named data entities such as clients, farms, paddocks, crops and machines, each
 * carrying a Guid (Erid), an integer ID and an optional string ID. Equals, == and != all go
 * through CompareTo: two objects whose Erid was explicitly assigned compare by Erid, and other
 * objects are equal when their Name, ID and StrID match. Create builds the matching subclass from
 * an XML root element name and fills it through FromXML, while ToXML and the xIns helpers write
 * the same child elements. Teleport remaps Erids through a Guid-to-Guid table.
 */
using System;
using System.Collections;
using System.Xml;
using Fenleza.Common;
using Fenleza.Map;


namespace MelviDex
{
	/// <summary>
	/// Generic base class for Farm, Client, Paddock and Materials objects
	/// </summary>
	internal abstract class FPDataObject : IComparable, ICSVExportable
	{
		// Public members
		// Exernal entity reference
		private Guid _Erid;
		/// <summary>
		/// A value of -1 marks an entity with no numeric ID, which HaveID tests for.
		/// </summary>
		public int ID = -1;
		public string StrID;
		public string Name;

		// Internal entity reference and unique :) flag
		private bool _Uniq;

		// Entity Type
		abstract public string Type { get; }

		// Add content of the FenlezaModelExtension object that's different from
		// simple FenlezaModel here. Return true if no errors.
		abstract public bool AddSelf(FPGeneric AModel);

		/// <summary>
		/// Assigning Erid through this property, rather than the field, sets Uniq, which switches
		/// CompareTo to comparing Erids only.
		/// </summary>
		public Guid Erid
		{
			get { return _Erid; }
			set { _Erid = value; _Uniq = true; }
		}

		public bool Uniq
		{
			get { return _Uniq; }
		}
		private const string UnknownName = "Unknown";

		/// <summary>
		/// Every constructor except the Guid one generates a fresh Erid through the field, so Uniq
		/// stays false.
		/// </summary>
		public FPDataObject()
		{
			_Erid = Guid.NewGuid();
			Name = UnknownName;
			ID = -1;
		}

		public bool HaveID()
		{
			return !(ID == -1);
		}

		public bool HaveStrID()
		{
			return !(StrID == null);
		}

		public FPDataObject(string name)
		{
			_Erid = Guid.NewGuid();
			if (name == null)
				Name = UnknownName;
			else
				Name = name;
			ID = -1;
		}

		public FPDataObject(Guid erid, string name)
		{
			// Uses the Erid property, so an object built here counts as uniquely identified.
			Erid = erid;
			if (name == null)
				Name = UnknownName;
			else
				Name = name;
			ID = -1;
		}

		public FPDataObject(int id, string name)
		{
			ID = id;
			_Erid = Guid.NewGuid();
			if (name == null)
				Name = UnknownName;
			else
				Name = name;
		}

		// Copy constructor
		public FPDataObject(FPDataObject fo)
		{
			_Erid = fo._Erid;
			ID = fo.ID;
			Name = fo.Name;
			_Uniq = fo._Uniq;
		}

		#region IComparable Members

		//NOTE If both FPDataObjects have an assigned erid, the erids are compared,
		//NOTE otherwise their Name, ID and StrID are compared.
		public int CompareTo(object obj)
		{
			// Two non-unique objects both named North, with ID -1 and no StrID, compare as 0 even
			// though their Erids differ. When objects are not equal, the ordering falls back to
			// their Erids.
			FPDataObject other = obj as FPDataObject;
			if (this.Uniq && other.Uniq)
				return Erid.CompareTo(other.Erid);
			else
				{
					bool isequal = (this.Name == other.Name && this.ID == other.ID);
					// StrID counts only when at least one side has one, so null against null still
					// matches.
					if (this.StrID != null || other.StrID != null)
						isequal = isequal && this.StrID == other.StrID;
					if (isequal)
						return 0;
				}
			return Erid.CompareTo(other.Erid);
		}

		#endregion

		/// <summary>
		/// Fill the object with data from the XML node
		/// </summary>
		/// <param name="xn"></param>
		/// <returns></returns>
		public virtual bool FromXML(XmlNode xn)
		{
			// A missing element reads as an empty string and leaves the current value unchanged. A
			// present Erid goes through the property and so marks the object as unique.
			string s = sGet(xn, "Erid");
			if (s.Length > 0) Erid = new Guid(s);

			s = sGet(xn, "Name");
			if (s.Length > 0) Name = s;

			s = sGet(xn, "ID");
			if (s.Length > 0) ID = Convert.ToInt32(s);

			s = sGet(xn, "StrID");
			if (s.Length > 0) StrID = s;

			return true;
		}

		// *************************************************************
		public static FPDataObject Create(string strXML)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(strXML);
			XmlNode xn = doc.DocumentElement;
			FPDataObject fo;

			// An unrecognised root element is logged and yields null instead of an object.
			switch (xn.Name)
			{
				case "Client":
					fo = new FPClient();
					break;
				case "Farm":
					fo = new FPFarm();
					break;
				case "Paddock":
					fo = new FPPaddock();
					break;

				case "Consumable":
					fo = new FPConsumable();
					break;
				case "Crop":
					fo = new FPCrop();
					break;
				case "Operator":
					fo = new FPOperator();
					break;

				case "Job":
					fo = new FPJob();
					break;
				case "Operation":
					fo = new FPOperation();
					break;
				case "Machine":
					fo = new FPMachine();
					break;
				default:
					Log.Err("FPDataObject: Invalid source XML: " + strXML);
					return null;
			}
			fo.FromXML(xn);
			return fo;
		}

		// Store object in the XML node
		public virtual XmlNode ToXML(XmlDocument doc)
		{
			// The element is named after Type, which is the name Create switches on when the XML
			// is read back.
			XmlNode xnode = doc.CreateNode(XmlNodeType.Element, Type, "");
			xIns(doc, xnode, "Name", Name);
			xIns(doc, xnode, "ID", ID);
			xIns(doc, xnode, "Erid", _Erid);
			xIns(doc, xnode, "StrID", StrID);
			return xnode;
		}

		// Add XML child node. Easyer approach is simply return node as string,
		// but that may create uncontrolable stack overflow
		protected void xIns(XmlDocument doc, XmlNode parent, string name, string text)
		{
			XmlNode newnode = doc.CreateNode(XmlNodeType.Element, name, "");
			newnode.InnerText = text;
			parent.AppendChild(newnode);
		}

		protected void xIns(XmlDocument doc, XmlNode parent, string name, int i)
		{
			xIns(doc, parent, name, i.ToString());
		}

		protected void xIns(XmlDocument doc, XmlNode parent, string name, Guid g)
		{
			xIns(doc, parent, name, g.ToString());
		}

		protected void xIns(XmlDocument doc, XmlNode parent, string name, double x)
		{
			xIns(doc, parent, name, x.ToString());
		}

		protected bool xCheck(XmlNode xn, string name)
		{
			// The descendant axis matches a named element at any depth below xn, and
			// SelectSingleNode takes the first match in document order.
			return xn.SelectSingleNode("descendant::" + name) != null;
		}

		protected string sGet(XmlNode xn, string name)
		{
			XmlNode n = xn.SelectSingleNode("descendant::" + name);
			return n != null ? n.InnerText : "";
		}

		protected double fGet(XmlNode xn, string name)
		{
			return Convert.ToDouble(sGet(xn, name));
		}

		protected int iGet(XmlNode xn, string name)
		{
			return Convert.ToInt32(sGet(xn, name));
		}

		protected Guid guGet(XmlNode xn, string name)
		{
			return new Guid(sGet(xn, name));
		}

		protected XmlNode xGet(XmlNode xn, string name)
		{
			return xn.SelectSingleNode("descendant::" + name);
		}

		/// <summary>
		/// The columns are joined with semicolons in the same order as CSVString; a null StrID
		/// becomes an empty field.
		/// </summary>
		virtual public string CSVHeader { get { return "Type;Name;Erid;ID;StrID;Unic"; } }
		virtual public string CSVString
		{
			get
			{
				return Type + ";" + Name + ";" + _Erid.ToString() + ";" + ID.ToString() + ";" + StrID + ";" + Uniq.ToString();
			}
		}


		/// <summary>
		/// The table maps old Erids to replacement Guids. On a hit, Erid is replaced through the
		/// property, so the object becomes unique and the method returns true.
		/// </summary>
		public virtual bool Teleport(Hashtable AnAstralProjection)
		{
			if (AnAstralProjection.ContainsKey(Erid))
			{ 
				Erid = (Guid)AnAstralProjection[Erid];
				return true;
			}
			return false;
		}


		/// <summary>
		/// Replaces each list entry found as a key in AP in place, and returns true if any entry
		/// was replaced.
		/// </summary>
		protected bool TeleportArrayList(Hashtable AP, ArrayList list)
		{
			bool r = false;
			for (int i = 0; i < list.Count; i++)
			{
				if (AP.ContainsKey(list[i]))
				{
					r = true;
					list[i] = (Guid)AP[list[i]];
				}
			}
			return r;
		}


		/* If both operands are non-null they are compared with CompareTo.
		 * Otherwise the operands are equal only if both are null.
		 */
		public static bool operator ==(FPDataObject o1, FPDataObject o2)
		{
			// Object.Equals is used to test for null, because == here would recurse into this
			// operator.
			if (!Object.Equals(o1, null) && !Object.Equals(o2, null))
				return o1.CompareTo(o2) == 0;
			return Object.Equals(o1, o2);
		}

		public static bool operator !=(FPDataObject o1, FPDataObject o2)
		{
			if (!Object.Equals(o1, null) && !Object.Equals(o2, null))
				return o1.CompareTo(o2) != 0;
			return !Object.Equals(o1, o2);
		}


		public override bool Equals(object o)
		{
			if(o is FPDataObject)
				return this.CompareTo(o as FPDataObject) == 0;
			// Any other type falls back to reference equality.
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return _Erid.GetHashCode();
		}

		public override string ToString()
		{
			// For example, North with ID 5 and no StrID gives North, ID = 5.
			string s = Name;
			if (ID != -1)
				s += ", ID = " + ID.ToString();
			if (StrID != null)
				s += ", StrID = " + StrID;
			return s;
		}

		protected FPDataObject GetRef(Hashtable t, Guid g)
		{
			// Returns null when the Guid is absent or maps to something that is not an
			// FPDataObject.
			return t[g] as FPDataObject;
		}
	}
}
