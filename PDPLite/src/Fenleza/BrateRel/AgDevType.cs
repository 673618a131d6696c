using MelviDex;
using MiteTra;

namespace Fenleza.BrateRel
{
	/// <summary>A BrateRel or Case monitor: a device type with the YLD file type written for it.</summary>
	internal class AgDevType : FPDevType
	{
		public AgLFFileType FileType;

		public AgDevType(FPSetupWriter AMaster, string AVendor, string AID, string AModel, string ADisplayName, AgLFFileType AFileType)
			: base(AMaster, AVendor, AID, AModel, ADisplayName)
		{
			FileType = AFileType;
		}
	}
}
