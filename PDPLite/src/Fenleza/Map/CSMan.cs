/*
 * Keeps a static registry of coordinate systems that Load fills from an XML file, and hands out
 * copies or lists of them by name. Load must run before any other member, because the table is
 * created only there. Geographic systems load first, then WGS84 is looked up from them, then
 * projected systems load. GetCS splits a "name-zone" string, clones the stored system and sets the
 * zone on the copy. Spheroid reads its own XML node and derives its semi-minor axis.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;


namespace Fenleza.Map
{
	public static class CSMan
	{
		private static Hashtable CoordSystems;

		public static GeoSystem WGS84;

		#region Definition

		public static int Count
		{
			get { return CoordSystems.Count; }
		}

		/// <summary>
		/// "UTM-33" gives name "UTM" and zone 33, while "WGS 84" has no dash and is used whole. A
		/// dash at position 0 is not a separator, so the whole string stays the name. The clone
		/// lets callers set a zone without changing the registered entry.
		/// </summary>
		public static CoordSystem GetCS(string ASignature)
		// Signature = Name [- zone]
		{
			int sep = ASignature.IndexOf("-");
			string name;
			string zone = "";
			
			if (sep > 0)
			{
				name = ASignature.Substring(0, sep);
				zone = ASignature.Substring(sep+1);
			}
			else
			{
				name = ASignature;
			}
			
			if (!CoordSystems.ContainsKey(name)) return null;
			
			CoordSystem cs = (CoordSystems[name] as CoordSystem).Clone();
			
			if (zone.Length > 0)
				(cs as ProjectedSystem).Zone = Convert.ToInt32(zone);

			return cs;
		}

		/// <summary>
		/// "UTM-33" yields 33 and a signature without a dash yields 0.
		/// </summary>
		public static int ZoneOf(string ASignature)
		{
			int sep = ASignature.IndexOf("-");
			if (sep < 0) return 0;

			return Convert.ToInt32(ASignature.Substring(sep+1));
		}

		/// <summary>
		/// Returns the registered instances themselves, not clones, in the Hashtable's own order.
		/// </summary>
		public static ArrayList GetGeoSystems()
		{
			ArrayList l = new ArrayList();

			foreach (CoordSystem cs in CoordSystems.Values)
			{
				if (cs is GeoSystem)
					l.Add(cs);
			}
			
			return l;
		}

		public static ArrayList GetProjectedSystems()
		{
			ArrayList l = new ArrayList();

			foreach (CoordSystem cs in CoordSystems.Values)
			{
				if (cs is ProjectedSystem)
					l.Add(cs);
			}
			
			return l;
		}

		public static void Load(string AFileName)
		{
			Fenleza.Common.Log.Msg("CSMan v 1.0.3 is loading coordinate systems from " + AFileName);

			// The working directory is switched to the file's folder for loading and restored on
			// both the success and failure paths.
			string curDir = Environment.CurrentDirectory;
			string cfgDir = Path.GetDirectoryName(AFileName);
			if (!string.IsNullOrEmpty(cfgDir))
				Environment.CurrentDirectory = cfgDir;

			XmlDocument m_xmld = new XmlDocument();
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(AFileName);
				// With no resolver, external DTDs and entities are not fetched.
				reader.XmlResolver = null;
				m_xmld.Load(reader);
				reader.Close();
				Fenleza.Common.Log.Msg("... File is Loaded");
			}
			catch (Exception e)
			{
				if (reader != null) reader.Close();
				m_xmld = null;
				Fenleza.Common.Log.Err("Smart Machines failed to load the Coordinate Systems definition file: "
							+ AFileName + "\r\nCheck the file is exists and not locked by another software.\r\n"
							+ "It's recommended to restart the computer or reinstall Smart Machines.",
							e);
				Environment.CurrentDirectory = curDir;
				return;
			}
			try
			{
				XmlNode node = m_xmld.DocumentElement;
				Fenleza.Common.Log.Msg("CoordinateSystems node loaded");

				foreach (XmlNode n in node.ChildNodes)
				{
					Fenleza.Common.Log.Msg("...Node found: " + n.Name);
				}

				XmlNode geosNode = node.SelectSingleNode("GeoSystems");
				Fenleza.Common.Log.Msg("GeoSystems node selected");
				// The table is replaced only after the XML has parsed, so a file that cannot be
				// read leaves any earlier table in place.
				CoordSystems = new Hashtable();
				foreach (XmlNode n in geosNode.ChildNodes)
				{
					if (n.Name == "GeoSystem")
					{
						GeoSystem cs = new GeoSystem();
						cs.Create(n);
						// Add throws on a duplicate Name, and the catch below then stops loading,
						// keeping only the systems already added.
						CoordSystems.Add(cs.Name, cs);
						Fenleza.Common.Log.Msg("... " + cs.DisplayName + " loaded");
					}
				}
				// Stays null if no geographic system is named "WGS 84".
				WGS84 = CoordSystems["WGS 84"] as GeoSystem;

				XmlNode prjsNode = node.SelectSingleNode("ProjectedSystems");
				foreach (XmlNode n in prjsNode.ChildNodes)
				{
					if (n.Name == "ProjectedSystem")
					{
						ProjectedSystem cs = new ProjectedSystem();
						cs.Create(n);
						CoordSystems.Add(cs.Name, cs);
						Fenleza.Common.Log.Msg("... " + cs.DisplayName + " loaded");
					}
				}
				Fenleza.Common.Log.Msg("CSMan has loaded all the systems successfully");
			}
			catch (Exception e)
			{
				m_xmld = null;
				string msg = e.Message;
				Fenleza.Common.Log.Err(msg);
			}

			m_xmld = null;

			Environment.CurrentDirectory = curDir;
		}
		#endregion
	}

	public class Spheroid
	{
		private string _Name;
		private double _SemiMinorAxis;
		private double _SemiMajorAxis;
		private double _InverseFlattening;

		public string Name { get { return _Name; } }
		public double SemiMajorAxis { get { return _SemiMajorAxis; } }
		public double SemiMinorAxis { get { return _SemiMinorAxis; } }
		public double InverseFlattening { get { return _InverseFlattening; } }
		
		public void Create(XmlNode xn)
		{
			XmlAttribute attr = xn.Attributes["Name"];
			_Name = attr.Value;

			// Invariant culture makes "." the decimal separator whatever the machine locale.
			_SemiMajorAxis = Convert.ToDouble(xn.Attributes["SemiMajorAxis"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
			_InverseFlattening = Convert.ToDouble(xn.Attributes["InverseFlattening"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

			// The semi-minor axis is not read from the XML but derived as a(1 - 1/f); a = 6378137
			// and f = 298.257223563 give about 6356752.314.
			_SemiMinorAxis = (1.0 - 1.0 / _InverseFlattening) * _SemiMajorAxis;
		}
	}
}
