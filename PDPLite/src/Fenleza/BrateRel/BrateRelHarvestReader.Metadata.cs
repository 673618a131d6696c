using MelviDex;
using MiteTra;

namespace Fenleza.BrateRel
{
	internal partial class BrateRelHarvestReader
	{
		/// <summary>
		/// The block of one harvest sample group: its mode instance is the field it was logged in
		/// ("(NA)" when unnamed, matched later by its id), with crop, machine and start time.
		/// </summary>
		static BlockMetadata GetMetadata(AgLFHarvGrainSampleGrp AGroup)
		{
			BlockMetadata md = new BlockMetadata();
			md.PdkId = AGroup.ModeInstance.ModeInstanceID;
			md.PdkName = string.IsNullOrEmpty(AGroup.ModeInstance.Name) ? "(NA)" : AGroup.ModeInstance.Name;
			md.CropName = AGroup.HarvGrainModeInst.HarvGrainCrop.Description;
			md.MachineName = AGroup.HarvGrainModeInst.HarvGrainEquipment.Name;
			md.StartTime = AGroup.TimeStamp;
			return md;
		}
	}
}
