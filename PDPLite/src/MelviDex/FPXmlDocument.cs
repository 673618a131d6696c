using System;
using System.Collections;
using System.Xml;

namespace MelviDex
{
	/// <summary>
	/// The FP generic XML file: a Document element whose Folder children each hold one object
	/// (its second child names the kind). CurrentNode is the folder being read.
	/// </summary>
	internal class FPXmlDocument : XmlDocument
	{
		public XmlNode CurrentNode;

		public IEnumerable Folders
		{
			get { return SelectNodes("//*[local-name()='Document']/*[local-name()='Folder']"); }
		}
	}
}
