/*
 * Registers the WelnoTor machine: sets its signature, vendor and description strings and attaches
 * the WelnoTor importer and exporter.
 */
using System;
using Fenleza.Common;

namespace SM3.WelnoTor
{
	public class SMWelnoTor : Fenleza.SmartMachines.SmartMachine
	{
		public override string Version {
			get { return "2.3.1"; }
		}

		public SMWelnoTor()
		{
			_Signature = "WelnoTor";
			_Vendor = "WelnoTor (Computronix)";
			_Description = "WelnoTor Processing Log Importer";
			_Importer = new WelnoTorImporter();
			_Exporter = new WelnoTorExporter();
		}
	}
}
