using System;
using System.Collections;
using Fenleza.Common;
using Fenleza.BrateRel;
using Fenleza.AgLInsight;
using Fenleza.Apex;
using Fenleza.Caterpillar;
using Fenleza.GSx;
using Fenleza.RCD;
using Fenleza.Voyager;

namespace MelviDex
{
    static class ObdaLin
    {
        /*!
		 \brief Reader list - references to readers, indexed by their unique IDs
		 \remarks To add a reader, use AddReader() function, to access a reader use GetHarvestReader() or this directly
		 For example: ObdaLin.GetHarvestReader("Voyager")
		*/
        public static Hashtable HarvestReaders;
        public static Hashtable HRByDescription;

        /// <summary>Scripting version string</summary>
        public static string Version { get { return "1.4.0"; } }
        private static bool _OperationAborted;
        /// <summary>Verify and clear the flag that operation was aborted</summary>
        public static bool OperationAborted
        {
            get
            {
                if (_OperationAborted)
                {
                    _OperationAborted = false;
                    return true;
                }
                else
                    return false;
            }
            set { _OperationAborted = value; }
        }

        /// <summary>Verify and clear the flag that operation was aborted</summary>
        public static string strOperationAborted
        {
            get
            {
                if (OperationAborted)
                    return "True";
                else
                    return "False";
            }
        }
        /// <summary>Get a standard harvest reader</summary>
        /// <param name="AReaderName">Name of a reader to get</param>
        public static FPHarvestReader GetHarvestReader(string AReaderName)
        {
            return HarvestReaders[AReaderName] as FPHarvestReader;
        }

        static ObdaLin()
        {
            if (HarvestReaders == null)
            {
                HarvestReaders = new Hashtable();
                HRByDescription = new Hashtable();
                AddReader(new VoyagerHarvestReader());
                AddReader(new CaterpillerHarvestReader());
                AddReader(new JDGSDHarvestReader());
                AddReader(new JDGSYHarvestReader());
                AddReader(new JDRCDHarvestReader());
                AddReader(new BrateRelHarvestReader());
                AddReader(new AgLInsightHarvestReader());
                AddReader(new ApexHarvestReader());
            }
        }

        private static void AddReader(FPHarvestReader r)
        {
            HarvestReaders.Add(r.Name, r);
            HRByDescription.Add(r.Description, r);
        }
    }
}
