/*
 * Names a new crop or renames one (FrmEditName); OK hands the crop back through Crop.
 */
using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditCrop : FrmEditName
    {
        public SMCrop Crop { get { return Edited as SMCrop; } }

        public FrmEditCrop(GenericData AGD, SMCrop ACrop, bool AnIsEditing)
            : base(AGD, ACrop, "Crop", AnIsEditing ? Resources.STR_EDIT_CROP : Resources.STR_NEW_CROP,
                   Resources.MSG_CROP_ALREADY_EXISTS, Resources.STR_CROP_ALREADY_EXISTS)
        {
            Name = "FrmEditCrop";
        }

        protected override GenericObject Create()
        {
            return new SMCrop(GD);
        }
    }
}
