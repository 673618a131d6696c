/*
 * Keeps an in-memory store of farm-management objects, one Hashtable per kind, each keyed by the
 * object's Erid. Imported harvest records and XML prescriptions enter through the Add methods.
 * These also store the client, farm, paddock and other objects a record refers to, and link
 * children to parents by copying Erids. Adding goes through AddObject, which rejects an object
 * equal to one already stored and, through ForceAdd, any Erid already taken. Find, FindByName and
 * FindByID search these tables, and the nested enumerator walks every object in every table.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace MelviDex
{
	class FPGeneric : IEnumerable<FPDataObject>
	{
		public delegate void FPProgressEventHandler(int total, int current, string msg);

		#region Members
		private FPXmlDocument FDoc;
		/// <summary>
		/// Maps each table name to the same Hashtable as the matching public field, so the indexer
		/// and the enumerator reach every table.
		/// </summary>
		private Hashtable Tables;
		public FPHashtable<FPClient> Clients;
		public FPFarmTable Farms;
		public FPHashtable<FPPaddock> Paddocks;
		public FPHashtable<FPCrop> Crops;
		public FPHashtable<FPConType> ConsumableTypes;
		public FPHashtable<FPConsumable> Consumables;
		public FPHashtable<FPVRTProject> Prescriptions;
		public FPHashtable<FPMachine> Machines;
		public FPHashtable<FPMachineType> MachineTypes;
		public FPHashtable<FPJob> Jobs;
		public FPHashtable<FPOperation> Operations;
		public FPHashtable<FPOperator> Operators;
		public FPHashtable<FPHarvestData> HarvestRecords;
		#endregion

		#region Constructors
		public FPGeneric()
		{
			FDoc = new FPXmlDocument();

			Tables = new Hashtable();

			Clients = new FPHashtable<FPClient>(this);
			Tables.Add("Clients", Clients);

			Farms = new FPFarmTable(this);
			Tables.Add("Farms", Farms);

			Paddocks = new FPHashtable<FPPaddock>(this);
			Tables.Add("Paddocks", Paddocks);

			Crops = new FPHashtable<FPCrop>(this);
			Tables.Add("Crops", Crops);

			ConsumableTypes = new FPHashtable<FPConType>(this);
			Tables.Add("ConsumableTypes", ConsumableTypes);

			Consumables = new FPHashtable<FPConsumable>(this);
			Tables.Add("Consumables", Consumables);

			Prescriptions = new FPHashtable<FPVRTProject>(this);
			Tables.Add("Prescriptions", Prescriptions);

			Machines = new FPHashtable<FPMachine>(this);
			Tables.Add("Machines", Machines);

			MachineTypes = new FPHashtable<FPMachineType>(this);
			Tables.Add("MachineTypes", MachineTypes);

			Jobs = new FPHashtable<FPJob>(this);
			Tables.Add("Jobs", Jobs);

			Operations = new FPHashtable<FPOperation>(this);
			Tables.Add("Operations", Operations);

			Operators = new FPHashtable<FPOperator>(this);
			Tables.Add("Operators", Operators);

			HarvestRecords = new FPHashtable<FPHarvestData>(this);
			Tables.Add("HarvestRecords", HarvestRecords);
		}
		#endregion
		#region Indexero
		/// <summary>
		/// An unknown name gives null, since a Hashtable lookup returns null for a missing key.
		/// </summary>
		public Hashtable this[string ATableName]
		{
			get { return Tables[ATableName] as Hashtable; }
		}
		#endregion

		/// <summary>
		/// Drops every stored object from the tables listed, then forces a garbage collection.
		/// </summary>
		public void Clear()
		{
			Clients.Clear();
			Farms.Clear();
			Paddocks.Clear();
			Crops.Clear();
			ConsumableTypes.Clear();
			Consumables.Clear();
			Prescriptions.Clear();
			Machines.Clear();
			MachineTypes.Clear();
			Jobs.Clear();
			Operations.Clear();
			Operators.Clear();
			HarvestRecords.Clear();
			System.GC.Collect();
		}

		/// <summary>
		/// Finds the client object that specifies ownership of the given farm.
		/// </summary>
		/// <param name="f"></param>
		/// <returns>Null if the farm is unowned.</returns>
		public FPClient GetClient(FPFarm f)
		{
			if (f.ClientErid.Equals(null)) return null;
			return Clients[f.ClientErid];
		}

		/// <summary>
		/// Each folder must have at least two child nodes, and the text of the second one picks the
		/// handler. Only prescriptions are read and other kinds are skipped. CurrentNode is set
		/// before each handler runs.
		/// </summary>
		public void Load(string fn)
		{
			FDoc.Load(fn);
			XmlNodeList nl;
			foreach (XmlNode f in FDoc.Folders)
			{
				FDoc.CurrentNode = f;
				nl = f.ChildNodes;
				switch (nl.Item(1).InnerText)
				{
					case "Prescription":
						AddPrescription(f);
						break;
				}
			}
		}

		#region "Add" methods
		public bool AddClient(FPClient c)
		{
			return AddObject(Clients, c);
		}

		public bool AddFarm(FPFarm f)
		{
			return AddObject(Farms, f);
		}

		public bool AddPaddock(FPPaddock p)
		{
			return AddObject(Paddocks, p);
		}

		public bool AddOperator(FPOperator o)
		{
			return AddObject(Operators, o);
		}

		public bool AddCrop(FPCrop c)
		{
			return AddObject(Crops, c);
		}

		public bool AddJob(FPJob j)
		{
			return AddObject(Jobs, j);
		}

		/// <summary>
		/// Parent objects are stored only when the record itself is new. Each child gets its
		/// parent's Erid before it is stored, so a stored farm points at the record's client and a
		/// stored paddock points at its farm.
		/// </summary>
		public void AddHarvestData(FPHarvestData h)
		{
			if (AddObject(HarvestRecords, h))
			{
				if (h.Client != null) AddObject(Clients, h.Client);

				if (h.Farm != null)
				{
					if (h.Client != null) h.Farm.ClientErid = h.Client.Erid;
					AddObject(Farms, h.Farm);
				}

				if (h.Paddock != null)
				{
					if (h.Farm != null) h.Paddock.FarmErid = h.Farm.Erid;
					AddObject(Paddocks, h.Paddock);
				}

				if (h.Crop != null) AddObject(Crops, h.Crop);

				if (h.Job != null) AddObject(Jobs, h.Job);

				// Machines go through AddMachine so that their machine type is stored as well.
				if (h.Machine != null) AddMachine(h.Machine);

				if (h.Operator != null) AddObject(Operators, h.Operator);
			}
		}

		public void AddMachine(FPMachine m)
		{
			FindAndUpdate(m);
			// A machine without a type gets an empty one, so every stored machine has an entry in
			// MachineTypes, and that entry is stored before the machine.
			if (m.MachineType == null) m.MachineType = new FPMachineType();
			FindAndUpdate(m.MachineType);
			AddObject(MachineTypes, m.MachineType);
			AddObject(Machines, m);
		}
		#endregion

		#region "Add" driver methods
		/// <summary>
		/// If the parent entries (client, farm, paddock) are missing, create them.
		/// Then add the object to the hashtable.
		/// </summary>
		/// <param name="AFolder">A generic XmlNode that contains a Prescription.</param>
		/// <returns>2=duplicate; 1 otherwise.
		/// </returns>
		private int AddPrescription(XmlNode AFolder)
		{
			FPVRTProject p = new FPVRTProject();
			// A Load result other than 0 leaves every table unchanged. A duplicate prescription
			// returns before any parent or consumable is created.
			if (p.Load(AFolder) == 0)
			{
				#region Prescription
				if (this.Prescriptions == null)
				{
					this.Prescriptions = new FPHashtable<FPVRTProject>(this);
				}
				else if (this.Prescriptions.Contains(p.PrescriptionErid)) return 2;
				this.Prescriptions.Add(p.PrescriptionErid, p);
				#endregion
				#region Client
				// Client, farm and paddock are created from the prescription's own fields only
				// when missing, each linked to its parent by Erid. Existing entries are left as
				// they are.
				if (!this.Clients.Contains(p.ClientErid))
				{
					FPClient cl = new FPClient(p.ClientErid, p.ClientName);
					cl.Erid = p.ClientErid;
					cl.Name = p.ClientName;
					this.Clients.Add(cl.Erid, cl);
				}
				#endregion
				#region Farm
				if (!this.Farms.Contains(p.FarmErid))
				{
					FPFarm f = new FPFarm(p.FarmErid, p.Farm);
					f.ClientErid = p.ClientErid;
					this.Farms.Add(f.Erid, f);
				}
				#endregion
				#region Paddock
				if (!this.Paddocks.Contains(p.PaddockErid))
				{
					FPPaddock d = new FPPaddock(p.PaddockErid, p.Paddock);
					d.ArableArea = p.ArableArea;
					d.FarmErid = p.FarmErid;
					this.Paddocks.Add(p.PaddockErid, d);
				}
				#endregion
				#region Consumables
				FPConType ct;
				FPConsumable c;
				// Each layer yields a consumable type, keyed by the Erid its constructor gives it,
				// and a consumable that points to that type through TypeErid. Each is stored only
				// if its Erid is new.
				for (int i = 0; i < p.nLayers; i++)
				{
					ct = new FPConType(p.Layers[i].ConsumableType);
					if (!this.ConsumableTypes.Contains(ct.Erid)) this.ConsumableTypes.Add(ct.Erid, ct);
					if (!this.Consumables.Contains(p.Layers[i].ConsumableErid))
					{
						c = new FPConsumable(p.Layers[i].ConsumableErid, p.Layers[i].Consumable);
						c.TypeErid = ct.Erid;
						this.Consumables.Add(p.Layers[i].ConsumableErid, c);
					}
				}
				#endregion
			}
			return 1;
		}

		/// Forced addition method: a straight addition action, without any checks for existing records
		private bool ForceAdd(Hashtable h, FPDataObject fo)
		{
			// Hashtable.Add would throw on a taken key, so a repeated Erid returns false and keeps
			// the entry already stored.
			if (!h.ContainsKey(fo.Erid))
			{
				h.Add(fo.Erid, fo);
				return true;
			}
			else
				return false;
		}

		/// <summary>Adds a corresponding object to the 
		/// appropriate internal Hashtable container, unless a like object already exists.
		/// </summary>
		/// <param name="h">The internal Hashtable where the object belongs.</param>
		/// <param name="fo">The object to add to the Hashtable.</param>
		/// <returns>True if an object was added; false otherwise.</returns>
		private bool AddObject(Hashtable h, FPDataObject fo)
		{
			// Objects marked Uniq are checked by Erid only. Others are first compared with ==
			// against every stored value, a full scan of the table, and then still go through the
			// Erid check.
			if (fo.Uniq)
				return ForceAdd(h, fo);
			else
				foreach (FPDataObject fo2 in h.Values)
				{
					if (fo2 == fo)
						return false;
				}
			return ForceAdd(h, fo);
		}

		/// <summary>Takes a well-formed XML string, parses its header for its object type, 
		/// extracts the internal data from it and  places a corresponding object to the 
		/// appropriate internal Hashtable container.
		/// </summary>
		/// <param name="strXML">The XML text to extract data from.</param>
		/// <returns>True if an object was parsed and added to the Hashtable; false otherwise.</returns>
		public bool AddObject(string strXML)
		{
			// The parsed object picks its own table through AddSelf.
			FPDataObject fo = FPDataObject.Create(strXML);
			if (fo == null) return false;
			return fo.AddSelf(this);
		}
		#endregion

		#region Find Objects
		/// <summary>
		/// Only the kinds listed here have a table to search; any other kind gives null, which Find
		/// cannot search.
		/// </summary>
		private Hashtable HomeTable(FPDataObject fo)
		{
			if (fo is FPClient)
			{
				return Clients;
			}
			else if (fo is FPFarm)
			{
				return Farms;
			}
			else if (fo is FPPaddock)
			{
				return Paddocks;
			}
			else if (fo is FPCrop)
			{
				return Crops;
			}
			else if (fo is FPVRTProject)
			{
				return Prescriptions;
			}
			else if (fo is FPMachine)
			{
				return Machines;
			}
			else if (fo is FPJob)
			{
				return Jobs;
			}
			else if (fo is FPHarvestData)
			{
				return HarvestRecords;
			}
			else if (fo is FPOperator)
			{
				return Operators;
			}
			else if (fo is FPMachineType)
			{
				return MachineTypes;
			}
			else if (fo is FPConsumable)
			{
				return Consumables;
			}
			else
				return null;
		}

		public FPDataObject Find(FPDataObject fo)
		{
			// Looks up by Erid first, then falls back to a scan comparing with ==. Returns the
			// stored object, or null when neither matches.
			Hashtable h = HomeTable(fo);
			if (h.ContainsKey(fo.Erid))
			{
				return h[fo.Erid] as FPDataObject;
			}

			foreach (FPDataObject fo2 in h.Values)
			{
				if (fo2 == fo)
				{
					return fo2;
				}
			}
			return null;
		}

		public void FindAndUpdate(FPDataObject fo)
		{
			FPDataObject find_fo = Find(fo);
			if (null != find_fo)
				fo.Erid = find_fo.Erid; // the caller's object takes the Erid of the stored one
		}

		public FPDataObject FindByName(Hashtable t, string name)
		{
			FPDataObject f;
			// Returns the first match in Hashtable order, which is not fixed. Every value must be
			// an FPDataObject.
			foreach(object o in t.Values)
			{
				f = o as FPDataObject;
				if (f.Name == name) return f;
			}
			return null;
		}

		public FPDataObject FindByID(Hashtable t, int id)
		{
			FPDataObject f;
			// As in FindByName, the first match by ID wins, and every value must be an
			// FPDataObject.
			foreach (object o in t.Values)
			{
				f = o as FPDataObject;
				if (f.ID == id) return f;
			}
			return null;
		}
		#endregion

		#region IEnumerable<FPDataObject> Members
		IEnumerator<FPDataObject> IEnumerable<FPDataObject>.GetEnumerator()
		{
			return new FPOEnum(this);
		}
		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return new FPOEnum(this);
		}

		/// <summary>
		/// Walks the tables one after another and yields each object in each. The order follows
		/// Hashtable enumeration and is not fixed.
		/// </summary>
		public class FPOEnum : IEnumerator<FPDataObject>
		{
			int idt;
			FPGeneric FPG;
			IEnumerator objEnum;
			IEnumerator tabEnum;

			public FPOEnum(FPGeneric fpg)
			{
				FPG = fpg;
			}

			public bool MoveNext()
			{
				// Enumeration starts lazily on the first call. Tables always holds the thirteen
				// tables the constructor adds, so this first step onto a table succeeds.
				if (tabEnum == null)
				{
					tabEnum = FPG.Tables.Values.GetEnumerator();
					tabEnum.MoveNext();
					objEnum = (tabEnum.Current as Hashtable).Values.GetEnumerator();
				}

				if (objEnum.MoveNext())
				{
					return true;
				}
				// Empty tables are skipped by the loop, and false comes only after the last table
				// is used up.
				bool c = tabEnum.MoveNext();
				while (c)
				{
					objEnum = (tabEnum.Current as Hashtable).Values.GetEnumerator();
					if (objEnum.MoveNext())
					{
						return true;
					}
					c = tabEnum.MoveNext();
				}

				return false;
			}

			public object Current
			{
				get { return objEnum.Current; }
			}

			#region IEnumerator<FPDataObject> Members

			FPDataObject IEnumerator<FPDataObject>.Current
			{
				get { return objEnum.Current as FPDataObject; }
			}

			#endregion

			#region IEnumerator Members


			public void Reset()
			{
				// With both enumerators cleared, the next MoveNext starts again from the first
				// table.
				tabEnum = null;
				objEnum = null;
			}

			#endregion

			#region IDisposable Members

			public void Dispose()
			{
				// Releases the references, so the enumerator must not be used afterwards.
				FPG = null;
				tabEnum = null;
				objEnum = null;
			}

			#endregion
		}

		#endregion
	}
}
