/*
 * Registers the FlexiCoil machine plug-in, giving its version and identity strings and pairing a
 * FlexiExporter with the FlexiImporter.
 */
using System;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.FlexiCoil
{
	/// <summary>
	/// Summary description for SMFlexiCoil.
	/// </summary>
	public class SMFlexiCoil : SmartMachine {
		public override string Version { get { return "2.1.0"; } }

		public SMFlexiCoil() {
			_Signature = "FlexiCoil";
			_Vendor = "Flexicoil Electronix";
			_Description = "Flexicoil VRT Exporter";
			_Exporter = new FlexiExporter();
			_Importer = new FlexiImporter();
		}
		
}
}
