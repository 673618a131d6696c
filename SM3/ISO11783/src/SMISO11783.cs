/*
 * Registers the ISO-11783 XML machine type, setting its signature, vendor and description and
 * attaching an ISOImporter as its importer.
 */
using System;

using Fenleza.SmartMachines;

namespace SM3.ISO11783
{
	public class SMISO11783 : SmartMachine
	{
		public override string Version
		{
			get
			{
				return "0.0.0";
			}
		}

		public SMISO11783()
			: base()
		{
			_Signature = "ISO-11783 Compatible XML";
			_Vendor = "Harvestline Systems";
			_Description = "ISO-11783 Compatible XML Importer";
			_Importer = new ISOImporter();
		}
	}
}
