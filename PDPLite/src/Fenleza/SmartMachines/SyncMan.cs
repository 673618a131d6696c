/*
 * Builds imported logs under a client, farm and paddock hierarchy, caching every client, farm,
 * paddock, crop, variety, operator, machine and operation type by name so each is created and
 * saved once per SyncMan. SaveLog groups logs by a signature of season, farm, paddock, operation
 * type and crop: the first log with a signature becomes the master of a LogRef, later ones are
 * recorded as its children, and Merge deletes those children from GenericData. The usual order is
 * CreateLog, then the Set methods, then SaveLog. Name lookups work only for masters registered by
 * SaveLog. PostProcessLog and RemoveDistantPoints adjust a log's record rows.
 */
using System;
using System.Data;
using System.Collections;

using Fenleza.Common;
using MelviDex;
using Fenleza.Map;


namespace Fenleza.SmartMachines
{
	public class SyncMan
	{
        private Hashtable Clients;
        private Hashtable Farms;
        private Hashtable Paddocks;
        private Hashtable Crops;
        private Hashtable Varieties;
        private Hashtable OperTypes;
        private Hashtable Operators;
        private Hashtable LogRefs;
        private Hashtable RefsByName;
        private Hashtable Machines;
        private Hashtable Consumables;

		public SyncMan()
		{
            Crops = new Hashtable();
            Varieties = new Hashtable();
            Machines = new Hashtable();
            LogRefs = new Hashtable();
            RefsByName = new Hashtable();
            Clients = new Hashtable();
            Farms = new Hashtable();
            Paddocks = new Hashtable();
            OperTypes = new Hashtable();
            Operators = new Hashtable();
            Consumables = new Hashtable();
		}

        public SMLog CreateLog(GenericData GD, string ALogName, string AClient, string AFarm, string APaddock, int ASeason, string AnOperation)
        {
            SMClient C = null;
            SMFarm F = null;
            SMPaddock P = null;

            // Plain concatenation with no separator, e.g. farm "North" and paddock "P1" give key
            // "NorthP1".
            string PaddockSig = AFarm + APaddock;
            
            // Reuses the deepest cached level and creates only what is missing below it: paddock,
            // else farm plus new paddock, else client plus new farm and paddock, else all three.
            // Farms are keyed by farm name alone, so a cached farm is reused whatever client is
            // passed.
            if (Paddocks.ContainsKey(PaddockSig))
                P = Paddocks[PaddockSig] as SMPaddock;
            else if (Farms.ContainsKey(AFarm))
            {
                F = Farms[AFarm] as SMFarm;
                
                P = new SMPaddock(F);
                P.Name = APaddock;
                P.Save();

                Paddocks.Add(PaddockSig, P);
            }
            else if (Clients.ContainsKey(AClient))
            {
                C = Clients[AClient] as SMClient;
                
                F = new SMFarm(GD, C.UID);
                F.Name = AFarm;
                F.Save();
                Farms.Add(F.Name, F);
                
                P = new SMPaddock(F);
                P.Name = APaddock;
                P.Save();

                Paddocks.Add(PaddockSig, P);

            }
            else
            {
                // no client - no Farm - no Paddock
                C = new SMClient(GD);
                C.Name = AClient;
                C.Save();
                Clients.Add(C.Name, C);

                F = new SMFarm(GD, C.UID);
                F.Name = AFarm;
                F.Save();
                Farms.Add(F.Name, F);

                P = new SMPaddock(F);
                P.Name = APaddock;
                P.Save();

                Paddocks.Add(PaddockSig, P);
            }

            // The log is attached to the resolved paddock but not saved here; SaveLog saves it.
            SMLog Log = new SMLog(P);
            Log.Name = ALogName;
            Log.Season = ASeason;

            // The returned type may come from the cache, from Master.Std or be newly built, and it
            // is saved on every call.
            SMOperationType SMOperType = SetOperType(Log, AnOperation);
            SMOperType.Save();
            Log.OperationType = SMOperType;
            return Log;
        }

        public void SaveLog(SMLog ALog, object ASourceObject)
        {
            // The log is saved before its signature is taken and before it is registered.
            ALog.Save();
            string MasterSig = SignatureOf(ALog);

            // The first log with a signature becomes the master; any later log with the same
            // signature is stored as a child of that LogRef.
            if (!LogRefs.ContainsKey(MasterSig))
            {
                LogRefs.Add(MasterSig, new LogRef(ALog, ASourceObject));
                // The new LogRef is already in LogRefs at this point, but a repeated name keeps
                // its earlier mapping in RefsByName.
                if (RefsByName.ContainsKey(ALog.Name))
                {
                    Log.Warn("Import Error", "The data log name " + ALog.Name + " is not unique. \r\nProbably PDP was never tested with this type of data.\r\nPlease, contact Fenleza to fix the problem.");
                    return;
                }

                RefsByName.Add(ALog.Name, MasterSig);
            }
            else
                (LogRefs[MasterSig] as LogRef).Add(ALog, ASourceObject);
        }

        public void AddLogRef(LogRef ALogRef)
        {
            // Hashtable.Add throws ArgumentException if a LogRef with the same signature is
            // already present.
            LogRefs.Add(ALogRef.MasterSignature, ALogRef);
        }

        public bool Contains(LogRef ALogRef)
        {
            return LogRefs.ContainsKey(ALogRef.MasterSignature);
        }

        public void Merge(GenericData GD)
        {
            // Only child UIDs are removed, because the LogRef constructor never adds the master's
            // UID to LogUIDs.
            foreach (LogRef Ref in LogRefs.Values)
                foreach (Guid UID in Ref.LogUIDs)
                {
                    GD.Remove(UID);
                }
        }

        public SMCrop SetCrop(SMLog ALog, string ACrop)
        {
            if (Crops == null)
                Crops = new Hashtable();

            SMCrop C;
            if (Crops.ContainsKey(ACrop))
                C = Crops[ACrop] as SMCrop;
            else
            {
                // Crops are cached by name alone, so the first log's Master owns a crop that later
                // logs share.
                C = new SMCrop(ALog.Master);
                C.Name = ACrop;
                C.Save();
                Crops.Add(C.Name, C);
            }

            ALog.CropRef = C.UID;
            return C;
        }



        public void SetOperType(SMLog ALog, StdOperType AType)
        {
            // Sets the reference directly from the standard type and does not touch the OperTypes
            // cache.
            ALog.OperTypeRef = ALog.Master.Std(AType).UID;
        }

        public SMOperator SetOperator(SMLog ALog, string AnOperator)
        {
            SMOperator O;
            if (Operators.ContainsKey(AnOperator))
                O = Operators[AnOperator] as SMOperator;
            else
            {
                O = new SMOperator(ALog.Master);
                O.Name = AnOperator;
                O.Save();
                Operators.Add(O.Name, O);
            }

            ALog.OperRef = O.UID;
            return O;
        }

        public SMMachine SetMachine(SMLog ALog, string AMachine, string AMachineSerial)
        {
            SMMachine M;
            // The key includes the serial, but only the name is stored on the machine. Two serials
            // of one model give two machines with the same name.
            string MachineSig = AMachine + AMachineSerial;
            if (Machines.ContainsKey(MachineSig))
                M = Machines[MachineSig] as SMMachine;
            else
            {
                M = new SMMachine(ALog.Master);
                M.Name = AMachine;
                M.Save();
                Machines.Add(MachineSig, M);
            }

            ALog.MachRef = M.UID;
            return M;
        }

        public SMVariety SetVariety(SMLog ALog, string AVariety, string ACrop)
        {
            // Also sets ALog.CropRef. A cached variety keeps the crop it was created with, even if
            // ACrop differs.
            SMCrop C = SetCrop(ALog, ACrop);

            SMVariety V;
            if (Varieties.ContainsKey(AVariety))
                V = Varieties[AVariety] as SMVariety;
            else
            {
                V = new SMVariety(C);
                V.Name = AVariety;
                V.Save();
                Varieties.Add(V.Name, V);
            }

            ALog.VarRef = V.UID;
            return V;
        }

        public SMOperationType SetOperType(SMLog ALog, string AnOperType)
        {
            if (OperTypes.ContainsKey(AnOperType))
                return OperTypes[AnOperType] as SMOperationType;

			// Lookup order is cache, then the master's standard types, then a new type with a
			// fresh GUID string.
			SMOperationType T = ALog.Master.Std(AnOperType) as SMOperationType;
			if (T!=null)
			{
		        // Standard types are cached under T.Name rather than AnOperType.
		        OperTypes.Add(T.Name, T);
                return T;
			}

            T = new SMOperationType(ALog.Master, AnOperType, Guid.NewGuid().ToString());
            OperTypes.Add(AnOperType, T);
            return T;
        }

        public object[] SourceOf(string ALogName)
        {
            string MasterSig = (string)RefsByName[ALogName];
            LogRef MasterRef = LogRefs[MasterSig] as LogRef;

            // Slot 0 holds the master's source and the children follow in the order they were
            // added, e.g. two children give an array of length 3.
            object[] Result = new object[MasterRef.SourceObjects.Count + 1];
            Result[0] = MasterRef.MasterSource;
            for (int i = 0; i < MasterRef.SourceObjects.Count; i++)
                Result[i + 1] = MasterRef.SourceObjects[i];

            return Result;
        }

        public SMLog GetLog(string ALogName)
        {
            string MasterSig = (string)RefsByName[ALogName];
            LogRef MasterRef = LogRefs[MasterSig] as LogRef;

            return MasterRef.MasterLog;
        }

        public void ClearLogSource(string ALogName)
        {
            string MasterSig = (string)RefsByName[ALogName];
            LogRef MasterRef = LogRefs[MasterSig] as LogRef;
            // LogRef.ClearSource matches only child names, so passing the master's name clears
            // just the master source and log.
            MasterRef.ClearSource(ALogName);
        }

        public static string SignatureOf(SMLog ALog)
        {
            // Spaces are stripped, e.g. season 2005, farm "Hill Top", paddock "P 1" give
            // "2005HillTopP1" followed by the operation type text and any crop signature.
            string Result = ALog.Season.ToString() +
                            ALog.Paddock.Farm.Name +
                            ALog.Paddock.Name +
                            ALog.OperationType.ToString();

            if (ALog.Crop != null)
                Result += ALog.Crop.Signature;

            return Result.Replace(" ", "");
        }

        public void PostProcessLog(SMLog ALog)
        {
            // Sorting first makes each distance run between consecutive points in time order.
            ALog.SortByTime();

            Transform Transf = null;

            int DistCol;
            // Harvest logs store the step distance in column 11 and use column 5 for a derived
            // value. Other logs store the distance in column 5.
            if (ALog.StdOperationType == StdOperType.Harvesting)
                DistCol = 11;
            else
                DistCol = 5;

            for (int i = 0; i < ALog.Count; i++)
            {
                DataRow R = ALog.Records.Rows[i];

                Double Dist = 0;
                if (i > 0)
                {
                    Pt P1 = new Pt((double)R[0], (double)R[1]);
                    Pt P0 = new Pt((double)ALog.Records.Rows[i - 1][0], (double)ALog.Records.Rows[i - 1][1]);

                    if (Transf == null)
                        Transf = ReferenceEllipsoid.GetTransform(P1);

                    Dist = Transf.Direct(P1).DistanceTo(Transf.Direct(P0));
                    // Steps under 0.1 are treated as no movement.
                    if (Dist < 0.1) Dist = 0;

                    R[DistCol] = Dist;

                    if (ALog.StdOperationType == StdOperType.Harvesting)
                    {
                        // Empty cells become 0.0 so the casts below do not fail. This is done only
                        // for rows after the first.
                        if (R[5] == DBNull.Value) R[5] = 0.0;
                        if (R[4] == DBNull.Value) R[4] = 0.0;
                        if (R[6] == DBNull.Value) R[6] = 0.0;

                        Double R4 = (Double)R[4];
                        Double R6 = (Double)R[6];
                        // For example, column 4 = 10 and column 6 = 15 give column 5 = 10 × 0.85 =
                        // 8.5.
                        R[5] = R4 * (1 - R6 / 100);
                    }
                    else if (R[6] != DBNull.Value)
                        R[4] = Dist * (double)R[6];
                }
                else
                    R[DistCol] = 0.0;
            }
        }

        public static int RemoveDistantPoints(SMLog ALog)
        {
            int Result = 0;
            // Logs with fewer than 10 rows are left unchanged and report 0 removed.
            if (ALog.Count < 10)
                return 0;

            double ybar = 0.0;
            double xbar = 0.0;
            int i;
            DataRow R;
            for (i = 0; i < ALog.Count; i++)
            {
                R = ALog.Records.Rows[i];
                xbar += (double)R[0];
                ybar += (double)R[1];
            }

            ybar = ybar / ALog.Count;
            xbar = xbar / ALog.Count;


            double sy = 0.0;
            double sx = 0.0;
            double x, y;
            for (i = 0; i < ALog.Count; i++)
            {
                R = ALog.Records.Rows[i];

                x = (double)R[0];
                y = (double)R[1];

                sy += (y - ybar) * (y - ybar);
                sx += (x - xbar) * (x - xbar);
            }

            // These are population standard deviations of x and y, dividing by the count rather
            // than count − 1.
            sy = Math.Sqrt(sy / ALog.Count);
            sx = Math.Sqrt(sx / ALog.Count);

            // The box is centred on the mean position and sized from ten standard deviations on
            // each axis. For example, mean x 100 with sx 0.5 gives an x size of 5.
            MBR NewMBR = new MBR(new Pt(xbar, ybar), sx * 10, sy * 10);

            // The copy has the same column names and types but no constraints or keys from the
            // original.
            DataTable NewTable = new DataTable(ALog.Records.TableName);
            for (i = 0; i < ALog.Records.Columns.Count; i++)
                NewTable.Columns.Add(new DataColumn(ALog.Records.Columns[i].ColumnName, ALog.Records.Columns[i].DataType));

            // BeginLoadData suspends notifications, index maintenance and constraints during the
            // bulk copy.
            NewTable.BeginLoadData();
            for (i = 0; i < ALog.Records.Rows.Count; i++)
            {
                DataRow Row = ALog.Records.Rows[i];

                Pt P = new Pt((double)Row[0], (double)Row[1]);
                if (NewMBR.IsInside(P))
                    NewTable.Rows.Add(Row.ItemArray);
                else
                    Result++;
            }
            NewTable.EndLoadData();

            // Records is swapped only when at least one row fell outside the box.
            if (Result > 0)
                ALog.Records = NewTable;

            return Result;
        }
	}


    /// <summary>
    /// Groups the logs that share one signature: the master log and its source, plus parallel lists
    /// in which index i of LogUIDs, ChildNames and SourceObjects describes the same child.
    /// </summary>
    public class LogRef
    {
        private string _MasterSignature;
        private SMLog _MasterLog;
        private object _MasterSource;

        public ArrayList LogUIDs;
        public ArrayList ChildNames;
        public ArrayList SourceObjects;

        public string MasterSignature
        {
            get { return _MasterSignature; }
        }

        public Guid MasterUID
        {
            // Reads through _MasterLog, which ClearSource sets to null.
            get { return _MasterLog.UID; }
        }

        public object MasterSource
        {
            get { return _MasterSource; }
        }

        public SMLog MasterLog
        {
            get { return _MasterLog; }
        }

        public LogRef(SMLog ALog, object ASourceRef)
        {
            LogUIDs = new ArrayList();
            ChildNames = new ArrayList();
            SourceObjects = new ArrayList();
            
            _MasterSignature = SyncMan.SignatureOf(ALog);
            _MasterSource = ASourceRef;
            _MasterLog = ALog;
        }

        public void Add(SMLog ALog, object ASourceRef)
        {
            LogUIDs.Add(ALog.UID);
            ChildNames.Add(ALog.Name);
            SourceObjects.Add(ASourceRef);
        }

        public object SourceOf(string ALogName)
        {
            int Idx = ChildNames.IndexOf(ALogName);
            // An unknown name gives index −1, which the ArrayList indexer rejects with an
            // exception.
            return SourceObjects[Idx];
        }

        public void ClearSource(string ALogName)
        {
            int Idx = ChildNames.IndexOf(ALogName);
            if (Idx >= 0)
                SourceObjects[Idx] = Guid.NewGuid();

            // The master source and log are cleared whether or not the name matched a child.
            _MasterSource = null;
            _MasterLog = null;
        }

        public void SortSrcByTime(System.Collections.IComparer AComparer)
        {
            // Only SourceObjects is reordered. LogUIDs and ChildNames keep their insertion order.
            SourceObjects.Sort(AComparer);
        }
    }
}
