/*
 * Import backend for ISO-11783 XML files under the SmartMachines importer contract. It supplies
 * the display name, description and file-dialog filter, and answers false to every capability
 * query.
 */
using System;

using Fenleza.SmartMachines;
using Fenleza.Common;
using MelviDex;


namespace SM3.ISO11783
{
	internal class ISOImporter : SMImporter
	{
		private GeneralProcessor _Progress;
		public override GeneralProcessor Progress
		{
			get { return _Progress; }
		}

		public ISOImporter()
			: base()
		{
		}

		public override string DeviceName
		{
			get { return "ISO-11783 Compliant Files (*.xml)"; }
		}

		public override string DeviceDescription
		{
			get { return "Generic Comma, Tab or Semicolon Separated Files"; }
		}

		public override string FileFilter
		{
			// The filter pairs a label with patterns after the '|'; the second pattern, '*.*',
			// lets any file be picked, not only .xml ones.
			get { return "XML Files (*.xml,*.*)|*.xml;*.*"; }
		}

		public override bool IsAble(MachineCaps AFeature)
		{
			return false;
		}

		public override GenericData Connect(string ASource)
		{
			return null;
		}

		public override void Disconnect()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int Load(GenericData FPG, string AStreamName)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
