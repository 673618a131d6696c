using System;
using System.Collections;

namespace MelviDex
{
	/// <summary>
	/// A target device a setup writer can write for: registered by the writer under its DisplayName and
	/// chosen by "Device"/"DeviceID".
	/// </summary>
	internal class FPDevType
	{
		public FPSetupWriter Master;
		public string Vendor;
		public string ID;
		public string Model;
		public string DisplayName;
		public int NumberOfBins;
		public string MediaType = "";
		public ArrayList Operations = new ArrayList();

		public FPDevType(FPSetupWriter AMaster, string AVendor, string AID, string AModel, string ADisplayName)
		{
			Master = AMaster;
			Vendor = AVendor;
			ID = AID;
			Model = AModel;
			DisplayName = ADisplayName;
		}

		/// <summary>The extension of the files the device reads: its writer's native one.</summary>
		public string DefExt { get { return Master.NativeExt; } }

		public void AddOperation(string AnOperation)
		{
			Operations.Add(AnOperation);
		}
	}
}
