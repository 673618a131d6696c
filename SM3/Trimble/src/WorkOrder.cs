/*
 * Holds one work-order record as text fields plus a numeric lead time. It moves the record between
 * a project prescription, a data row read by position and an export table. Every constructor calls
 * Create first, so each field has an object before values go into it. CreateTable sets the column
 * order that the row constructor reads by index, so the two must change together.
 */
using System;
using System.Data;

using SM3.Trimble;
using Fenleza.Common;
using MelviDex;

namespace SM3.Trimble
{
    class WorkOrder
    {
        public StrDbf Version;
        public StrDbf Client;
        public StrDbf Farm;
        public StrDbf Paddock;
        public StrDbf Operation;
        public StrDbf Operator;
        public StrDbf Consumable;
        public StrDbf Crop;
        public StrDbf Instruct;
        public StrDbf Boundary;
        public StrDbf Prescription;
        public StrDbf ValueColumn;
        public StrDbf Controller;
        public StrDbf _DefRate;
        public StrDbf ActiveC;
        public Numeric LeadTime;
        public StrDbf LastDef;
        StrDbf _LogInt;

        /// <summary>
        /// The setter formats with "N" and the getter parses in the current culture, so in en-US
        /// 1234.5 is stored as "1,234.50" and read back as 1234.5. The setter replaces the field
        /// object through an implicit conversion from string rather than setting its Val.
        /// </summary>
        public double DefRate
        {
            get { return double.Parse(_DefRate.Val); }
            set { _DefRate = value.ToString("N"); }
        }

        /// <summary>
        /// The stored text is parsed on every read, so a non-numeric log interval throws here.
        /// </summary>
        public int LogInterval
        {
            get { return int.Parse(_LogInt.Val); }
            set { _LogInt = value.ToString(); }
        }


        public WorkOrder()
        {
            Create();
        }

        /// <summary>
        /// A DBNull cell leaves the default that Create set.
        /// </summary>
        public WorkOrder(DataRow r)
        {
            Create();
            UpdateStr(Version, r[0]);
            UpdateStr(Client, r[1]);
            UpdateStr(Farm, r[2]);
            UpdateStr(Paddock, r[3]);
            UpdateStr(Operation, r[4]);
            UpdateStr(Operator, r[5]);
            UpdateStr(Consumable, r[6]);
            UpdateStr(Crop, r[7]);
            UpdateStr(Instruct, r[8]);
            UpdateStr(Boundary, r[9]);
            UpdateStr(Prescription, r[10]);
            UpdateStr(ValueColumn, r[11]);
            UpdateStr(Controller, r[12]);
            UpdateStr(_DefRate, r[13]);
            UpdateStr(ActiveC, r[14]);
            UpdateNum(LeadTime, r[15]);
            UpdateStr(LastDef, r[16]);
            UpdateStr(_LogInt, r[17]);
        }

        /// <summary>
        /// Writes into the existing object's Val, so Create must have run first.
        /// </summary>
        void UpdateStr(StrDbf str, object AValue)
        {
            if (AValue != DBNull.Value)
            {
                // A Numeric cell is stored as the text of its value, and any other cell must be a
                // string for the cast.
                if (AValue is Numeric)
                    str.Val = (AValue as Numeric).Val.ToString();
                else
                    str.Val = (string)AValue;
            }
        }

        void UpdateNum(Numeric num, object AValue)
        {
            if (AValue != DBNull.Value)
            {
                if (AValue is Numeric)
                    num.Val = (AValue as Numeric).Val;
                else
                {
                    string s = (string)AValue;
                    // A null or empty string keeps the current value.
                    if (s != null && s.Length > 0)
                        num.Val = double.Parse(s);
                }
            }
        }

        /// <summary>
        /// Version, Operator, Crop, Instruct and Controller keep the values Create gave them.
        /// </summary>
        public WorkOrder(VRTProject AProject, Guid APrescription)
        {
            SMVRTPrescription p = AProject.Master[APrescription] as SMVRTPrescription;

            Create();

            Client.Val = AProject.Paddock.Farm.Client.Name;
            Farm.Val = AProject.Paddock.Farm.Name;
            Paddock.Val = AProject.Paddock.Name;
            if (p.Description == null)
                Operation.Val = "Application";
            else
                Operation.Val = p.Description;
            Consumable.Val = p.Consumable.Name;
            // Boundary takes the prescription name only when the project has a boundary.
            if (AProject.Boundary != null)
                Boundary.Val = p.Name;
            // Without a prescription name, the product name stands in.
            if (p.Name == null)
                Prescription.Val = Consumable.Val;
            else
                Prescription = p.Name;
            ValueColumn.Val = "Rate";
            DefRate = p.DefaultRate;
            ActiveC.Val = "1";
            // Both become 3: LeadTime through an implicit conversion to Numeric, and LogInterval
            // as text.
            LeadTime = 3;
            LastDef.Val = "Def";
            LogInterval = 3;
        }

        /// <summary>
        /// Replaces every field with a new object, and only Version starts with text.
        /// </summary>
        void Create()
        {
            Version = new StrDbf("2.0", 10);
            Client = new StrDbf(18);
            Farm = new StrDbf(16);
            Paddock = new StrDbf(15);
            Operation = new StrDbf(16);
            Operator = new StrDbf(18);
            Consumable = new StrDbf(33);
            Crop = new StrDbf(21);
            Instruct = new StrDbf(180);
            Boundary = new StrDbf(22);
            Prescription = new StrDbf(35);
            ValueColumn = new StrDbf(20);
            Controller = new StrDbf(26);
            _DefRate = new StrDbf(10);
            ActiveC = new StrDbf(10);
            LeadTime = new Numeric(0, 0, 10);
            LastDef = new StrDbf(10);
            _LogInt = new StrDbf(11);
            _LogInt.Val = "3"; // log interval
        }


        /// <summary>
        /// Positional reads in the DataRow constructor follow this column order, and AddTo writes
        /// to these names.
        /// </summary>
        public static DataTable CreateTable()
        {
            DataTable T = new DataTable();
            T.Columns.Add("VERSION", typeof(StrDbf));
            T.Columns.Add("CLIENT", typeof(StrDbf));
            T.Columns.Add("FARM", typeof(StrDbf));
            // Some names differ from the fields: FIELD holds Paddock, EVENT holds Operation and
            // MATERIAL holds Consumable.
            T.Columns.Add("FIELD", typeof(StrDbf));
            T.Columns.Add("EVENT", typeof(StrDbf));
            T.Columns.Add("OPERATOR", typeof(StrDbf));
            T.Columns.Add("MATERIAL", typeof(StrDbf));
            T.Columns.Add("CROP", typeof(StrDbf));
            T.Columns.Add("INSTRUCT.", typeof(StrDbf));
            T.Columns.Add("BOUNDARY", typeof(StrDbf));
            T.Columns.Add("PRESCRIPT.", typeof(StrDbf));
            T.Columns.Add("COLUMN", typeof(StrDbf));
            T.Columns.Add("CONTROLLER", typeof(StrDbf));
            T.Columns.Add("DEF._RATE", typeof(StrDbf));
            T.Columns.Add("ACTIVE_C.", typeof(StrDbf));
            T.Columns.Add("LEAD_TIME", typeof(Numeric));
            T.Columns.Add("LAST/DEF", typeof(StrDbf));
            T.Columns.Add("LOG_INTVAL", typeof(StrDbf));
            return T;
        }

        /// <summary>
        /// The table must come from CreateTable, because every column is set by name; the cells
        /// hold the field objects, not their text.
        /// </summary>
        public void AddTo(DataTable ATable)
        {
            DataRow R = ATable.NewRow();
            R["VERSION"] = Version;
            R["CLIENT"] = Client;
            R["FARM"] = Farm;
            R["FIELD"] = Paddock;
            R["EVENT"] = Operation;
            R["OPERATOR"] = Operator;
            R["MATERIAL"] = Consumable;
            R["CROP"] = Crop;
            R["INSTRUCT."] = Instruct;
            R["BOUNDARY"] = Boundary;
            R["PRESCRIPT."] = Prescription;
            R["COLUMN"] = ValueColumn;
            R["CONTROLLER"] = Controller;
            R["DEF._RATE"] = _DefRate;
            R["ACTIVE_C."] = ActiveC;
            R["LEAD_TIME"] = LeadTime;
            R["LAST/DEF"] = LastDef;
            R["LOG_INTVAL"] = _LogInt;
            ATable.Rows.Add(R);
        }
    }

}
