/*
 * The Apex yield reader registered in ObdaLin. No Apex file format is in the repository, so it finds
 * no stream on a card and loads nothing.
 */
using MelviDex;

namespace Fenleza.Apex
{
	internal class ApexHarvestReader : FPHarvestReader
	{
		public override string Name
		{
			get { return "Apex Yield"; }
		}

		public override string Description
		{
			get { return "Apex Yield Monitor"; }
		}

		// 1: no data of that stream.
		public override int Load(FPGeneric FPG, string AStreamName)
		{
			return 1;
		}
	}
}
