/*
 * Names a new farm of the current client or renames one (FrmEditName); OK hands the farm back
 * through Farm.
 */
using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditFarm : FrmEditName
    {
        public SMFarm Farm { get { return Edited as SMFarm; } }

        public FrmEditFarm(GenericData AGD, SMFarm AFarm, bool AnIsEditing)
            : base(AGD, AFarm, "Farm", AnIsEditing ? Resources.STR_EDIT_FARM : Resources.STR_NEW_FARM,
                   Resources.MSG_FARM_ALREADY_EXISTS, Resources.STR_FARM_ALREADY_EXISTS)
        {
            Name = "FrmEditFarm";
        }

        protected override GenericObject Create()
        {
            return new SMFarm(GD, Fenleza.Data.DBMan.ClientGUID);
        }
    }
}
