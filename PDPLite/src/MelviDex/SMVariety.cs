/*
 * Ties a variety to its crop by storing the crop's UID in CropRef. The crop is looked up in
 * _Master each time it is read, so the signature follows the current crop.
 */
using System;

namespace MelviDex
{
    public class SMVariety : GenericObject
    {
        public Guid CropRef;
        public override string Type
        {
            get
            {
                return "Variety";
            }
        }
        public override string Signature
        {
            get
            {
                // The name is lowercased and its spaces are dropped, so "Early Gold" adds
                // "earlygold".
                return Crop.Signature + Type + _Name.ToLower().Replace(" ", "");
            }
        }
        public SMCrop Crop
        {
            get
            {
                return _Master[CropRef] as SMCrop;
            }
        }
        public SMVariety(SMCrop ACrop) : base((GenericObject)ACrop)
        {
            CropRef = ACrop.UID;
        }
        public SMVariety(GenericData gd, SMVariety APrototype) : base(gd, APrototype)
        {
            CropRef = APrototype.CropRef;
        }
        public SMVariety(GenericData gd, Guid AnUID) : base(gd, AnUID) { }
    }
}
