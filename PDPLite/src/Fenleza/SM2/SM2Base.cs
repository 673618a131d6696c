/*
 * Base for the importer machines, giving them all one fixed version string.
 */
using System;
using Fenleza.SmartMachines;

namespace Fenleza.SM2
{
	public abstract class SM2Base : SmartMachine
	{
		public override string Version
		{
			get { return "2.5.4"; }
		}

		protected SM2Base() { }
	}
}
