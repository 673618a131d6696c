/*
 * Holds a crop record built on GenericObject. It adds four string unit fields, for planting and
 * harvest amounts and rates, and always reports its Type as "Crop".
 */
using System;

namespace MelviDex
{
    public class SMCrop : GenericObject
    {
        public string PlantUOM;
        public string PlantRateUOM;
        public string HarvestUOM;
        public string HarvestRateUOM;
        public override string Type
        {
            get
            {
                return "Crop";
            }
        }
        public SMCrop(GenericData gd) : base(gd) { }
        public SMCrop(GenericData gd, Guid AnUID) : base(gd, AnUID) { }
        /// <summary>
        /// Sets only the name. The unit fields stay null until they are assigned after
        /// construction.
        /// </summary>
        public SMCrop(GenericData gd, Guid AnUID, string AName) : base(gd, AnUID)
        {
            _Name = AName;
        }
        public SMCrop(GenericData gd, SMCrop APrototype) : base(gd, APrototype) { }
    }
}
