/*
 * Represents a job: a date, the Erids of its operations, and the Erids of the paddocks those
 * operations touch. Operation Erids come from XML or from AddOperation. Paddock Erids are never
 * read from XML; they are gathered from the operations, either in AddOperation or while building
 * the smart name. AddSelf builds a short display name from day/month and the operation classes, so
 * the operations must already be in the model when the job is registered. CSV output has one
 * column per paddock and operation, so jobs with different counts produce different headers.
 */
using System;
using System.Xml;
using System.Collections;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPJob: FPDataObject
    {
        /// <summary>
        /// Only the day and month feed SmartName; CSVString writes the date part in the current
        /// culture's short format.
        /// </summary>
        public System.DateTime Date;

        // Erids of paddocks of this job:
        public ArrayList Paddocks;

        // Erids of operations of this job:
        public ArrayList Operations;
  
        /// <summary>
        /// Set only by MakeSmartName, so it is null until AddSelf or UpdateSmartName runs.
        /// </summary>
        private string _SmartName;

 
        public override string Type
        {
            get { return "Job"; }
        }

        /// <summary>
        /// Column names follow the current list sizes; for example, 2 paddocks and 3 operations
        /// give ";Paddock0;Paddock1;Operation0;Operation1;Operation2" after the base header and
        /// Date.
        /// </summary>
        public override string CSVHeader
        {
            get
            {
                string header = base.CSVHeader + ";Date";
                for (int i = 0; Paddocks != null && i < Paddocks.Count; i++)
                    header += ";Paddock" + i.ToString();
                for (int i = 0; Operations != null && i < Operations.Count; i++)
                    header += ";Operation" + i.ToString();
                return header;
            }
        }

        public override string CSVString
        {
            get
            {
                // Each list element is unboxed as a Guid, so the lists must hold only Guid values.
                string line = base.CSVString + ";" + Date.Date.ToShortDateString();
                for (int i = 0; Paddocks != null && i < Paddocks.Count; i++)
                    line += ";" + ((Guid)Paddocks[i]).ToString();
                for (int i = 0; Operations != null && i < Operations.Count; i++)
                    line += ";" + ((Guid)Operations[i]).ToString();
                return line;
            }
        }

        public string SmartName
        {
            get { return this._SmartName; }
        }

        public FPJob() { }
        public FPJob(Guid erid, string name) : base(erid, name) { }
        public FPJob(int id, string name) : base(id, name) { }


        /// <summary>
        /// Reads only Date and Operation children, and each Operation element is appended, so
        /// loading twice duplicates the entries. Malformed date or Guid text throws.
        /// </summary>
        public override bool FromXML(XmlNode xn)
        {
            if (!base.FromXML(xn))
                return false;
            foreach (XmlNode xne in xn.ChildNodes)
            {
                switch(xne.Name)
                {
                case "Date":
                    Date = System.Convert.ToDateTime(xne.InnerText);
                    break;
                case "Operation":
                    if (Operations == null)
                        Operations = new ArrayList();
                    Operations.Add(new Guid(xne.InnerText));
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// The operation's Erid and paddock are recorded whatever op.AddSelf returns; the result
        /// reports only whether the operation was registered in the model.
        /// </summary>
        public bool AddOperation(FPGeneric FPG, FPOperation op)
        {
            if (Operations == null)
                Operations = new ArrayList();
            bool res = op.AddSelf(FPG);
            Operations.Add(op.Erid);
            if (Paddocks == null) 
                Paddocks = new ArrayList();
            // The Contains check keeps each paddock once, even when several operations share it.
            if (!Paddocks.Contains(op.PdkErid))
                Paddocks.Add(op.PdkErid);
            return res;
        }

        /// <summary>
        /// MakeSmartName's result is not checked, so a job that refers to a missing operation is
        /// still registered, with a partial name.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Jobs.ContainsKey(this.Erid))
                return false;
            MakeSmartName(AModel);
            AModel.Jobs.Add(this.Erid, this);
            return true;
        }

        public override bool Teleport(Hashtable AnAstralProjection)
        {
            // The non-short-circuit | makes all three remappings run, and the result is true if
            // any of them reports a change.
            return base.Teleport(AnAstralProjection)
                | TeleportArrayList(AnAstralProjection, Paddocks)
                | TeleportArrayList(AnAstralProjection, Operations);
        }

        public void UpdateSmartName(FPGeneric AModel) { MakeSmartName(AModel); }

        /// <summary>
        /// Example: 5 March with Seeding, Spraying and Fertilizing gives "5/3
        /// Seeding,Spraying,Fertilizing" (32 chars). Removing "ilizing" and then "ing" gives "5/3
        /// Seed,Spray,Fert" (19 chars), and the shortening stops there.
        /// </summary>
        private bool MakeSmartName(FPGeneric AModel)
        {
            _SmartName = Date.Day.ToString() + "/"
                + Date.Month + " ";

            if (Operations != null)
            {
                // Generate string listing operations:
                foreach(Guid operationErid in Operations)
                {
                    // On a missing operation, the method logs and returns early; the name then
                    // holds only what was appended so far, including a trailing comma.
                    FPOperation op = GetRef(AModel.Operations, operationErid) as FPOperation;
                    if (op == null)
                    {
                        Log.Err(Name + " refers not existing operation " 
                            + operationErid.ToString());
                        return false;
                    }

                    // Also fills Paddocks as a side effect, so a job loaded from XML gets its
                    // paddocks here.
                    if (Paddocks == null)
                        Paddocks = new ArrayList();
                    if (!Paddocks.Contains(op.PdkErid))
                        Paddocks.Add(op.PdkErid);

                    // The five named cases append the same text the default would; they list the
                    // class names that the abbreviation steps below target.
                    switch (op.Class)
                    {
                    case "Seeding":
                        _SmartName += "Seeding,";
                        break;
                    case "Spraying":
                        _SmartName += "Spraying,";
                        break;
                    case "Fertilizing":
                        _SmartName += "Fertilizing,";
                        break;
                    case "Tillage":
                        _SmartName += "Tillage,";
                        break;
                    case "Harvesting":
                        _SmartName += "Harvesting,";
                        break;
                    default:
                        _SmartName += op.Class + ",";
                        break;
                    }
                }
                // Drops the trailing comma; with an empty, non-null Operations list it drops the
                // space after the date instead.
                _SmartName = _SmartName.Remove(_SmartName.Length - 1);

                // Each stage runs only if the name is still over 20 chars. Stage one turns
                // Seeding, Spraying, Fertilizing and Harvesting into Seed, Spray, Fert and
                // Harvest.
                if (_SmartName.Length > 20)
                {
                    _SmartName = _SmartName.Replace("ilizing", "");
                    _SmartName = _SmartName.Replace("ing", "");
                }
                if (_SmartName.Length > 20)
                {
                    // Turns Tillage into Till, Spray into Spr and Harvest into Harv.
                    _SmartName = _SmartName.Replace("age", "");
                    _SmartName = _SmartName.Replace("ay", "");
                    _SmartName = _SmartName.Replace("est", "");
                }
                if (_SmartName.Length > 20)
                {
                    // Deletes every e and a, so Fert becomes Frt, Harv becomes Hrv and Seed
                    // becomes Sd; this also hits letters in unlisted class names.
                    _SmartName = _SmartName.Replace("e", "");
                    _SmartName = _SmartName.Replace("a", "");
                }
                if (_SmartName.Length > 20)
                {
                    // Shortens the forms produced by stage three even further.
                    _SmartName = _SmartName.Replace("Spr", "Sp");
                    _SmartName = _SmartName.Replace("Frt", "Fz");
                    _SmartName = _SmartName.Replace("Till", "Tl");
                    _SmartName = _SmartName.Replace("Hrv", "Hr");
                }
            }
            // The hard 20-char cut also applies when Operations is null. A comma left at the cut
            // point is then removed.
            if (_SmartName.Length > 20)
                _SmartName = _SmartName.Remove(20);
            if (_SmartName[_SmartName.Length - 1] == ',')
                _SmartName = _SmartName.Remove(_SmartName.Length - 1);
            return true;
        }

    }// end of class FPJob
}
