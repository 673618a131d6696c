/*
 * Holds one rate layer read from an XML node: its descriptive fields, a table of rate values and a
 * grid of cell values decoded from hex rows. Load fills the fields from child elements in document
 * order. DataPlaneId then derives a data plane name from the operation and the variable
 * representation.
 */
using System;
using System.Xml;

namespace MelviDex
{
	class FPLayer
	{
		public String  Name;
		public Guid    Erid;
		public String  Operation;
		public String  Consumable;
		public Guid    ConsumableErid;
		public String  ConsumableType;
		public String  VariableRepresentation;
		public double  OutOfFieldRate;
		public double  LossOfGPSRate;
		public String  UOM;
		public int     nColumns;
		public int	   nRows;
		public double[]RateValues;
		/// <summary>
		/// Indexed as [column, row] and sized from `nColumns` and `nRows` when the first Row
		/// element arrives.
		/// </summary>
		public int[,]  Bitmap;
		
		String _DataPlaneId;

		/// <summary>
		/// Requires that a RateValueCount element was loaded; until then `RateValues` is null.
		/// </summary>
		public int nRateValues
		{
			get
			{
				return RateValues.Length;
			}
		}

		/// <summary>
		/// Returns empty when either input is null. An unknown representation gives
		/// ChemicalMassRate, and volume control with any operation other than Fertilizing gives
		/// ChemicalVolumeRate. Mass control with any operation other than Spraying or Fertilizing
		/// shows a dialog and returns empty.
		/// </summary>
		public String DataPlaneId
		{
			get
			{
				if(Operation ==null || VariableRepresentation == null)
					return "";
				switch(VariableRepresentation)
				{
					case "vrSeedRateMassControl":
						_DataPlaneId = "SeedingMassRate";
						break;
					case "vrSeedRateSeedControl":
						_DataPlaneId = "SeedingSeedRate";
						break;
					case "vrAppRateVolumeControl":
						switch(Operation)
						{
							case "Spraying":
								_DataPlaneId = "ChemicalVolumeRate";
								break;
							case "Fertilizing":
								_DataPlaneId = "FertilizerVolumeRate";
								break;
							default:
								_DataPlaneId = "ChemicalVolumeRate";
								break;
						}
						break;
					case "vrAppRateMassControl":
						switch(Operation)
						{
							case "Spraying":
								_DataPlaneId = "ChemicalMassRate";
								break;
							case "Fertilizing":
								_DataPlaneId = "FertilizerMassRate";
								break;
							default:
								System.Windows.Forms.MessageBox.Show("Unsupported combination of operarion and variable representation: " + Operation + "/" + VariableRepresentation);
								_DataPlaneId = "";
								break;
						}
						break;
					default:
						_DataPlaneId = "ChemicalMassRate";
						break;
				}

				return _DataPlaneId;
			}
		}

		/// <summary>
		/// Child order matters: RateValueCount must come before RateValue, and both cell counts
		/// before the first Row, or those values are dropped or sized wrongly. It always returns 0.
		/// </summary>
		public int Load(XmlNode ALayerNode)
		{
			int index = 0;
			int yindex = -1;

			foreach(XmlNode n1 in ALayerNode.ChildNodes)
			{
				switch(n1.Name)
				{
					case "Name": //name
						Name = n1.InnerXml;
						break;
					case "Erid": //Erid
						Erid = new Guid(n1.InnerXml);
						break;
					case "Operation": //Operation
						Operation = n1.InnerXml;
						break;
					case "Consumable": //Consumable
						Consumable = n1.InnerXml;
						break;
					case "ConsumableErid": //ConsumableErid
						ConsumableErid = new Guid(n1.InnerXml);
						break;
					case "ConsumableType": //ConsumableType
						ConsumableType = n1.InnerXml;
						break;
					case "VariableRepresentation": //VariableRepresentation
						VariableRepresentation = n1.InnerXml;
						break;
					case "OutOfFieldRate": //OutOfFieldRate
						// The invariant culture makes "1.5" parse the same under any locale.
						OutOfFieldRate = Convert.ToDouble(n1.InnerXml, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "LossOfGPSRate": //LossOfGPSRate
						LossOfGPSRate = Convert.ToDouble(n1.InnerXml, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "UOM": //UOM
						UOM = n1.InnerXml;
						break;
					case "CellColumnCount": //CellColumnCount
						nColumns = Convert.ToInt32(n1.InnerXml);
						break;
					case "CellRowCount":// CellRowCount
						nRows = Convert.ToInt32(n1.InnerXml);
						break;
					case "RateValueCount": // RateValueCount
						RateValues = new double[Convert.ToInt32(n1.InnerXml)];
						break;
					case "RateValue": // RateValue
						// The index comes from the first attribute; when there is no table or the
						// index is out of range, the value is skipped.
						index = Convert.ToInt32(n1.Attributes[0].InnerXml);
						if(RateValues == null || index < 0 || index >= RateValues.Length)
							break;
						RateValues[index] = Convert.ToDouble(n1.InnerXml, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Row": // Row
						// Allocated only once, using whatever column and row counts have been read
						// at that point.
						if(yindex < 0)
							Bitmap = new Int32[nColumns,nRows];
						yindex = Convert.ToInt32(n1.Attributes[0].InnerXml);
						if(yindex < 0 || yindex >= Bitmap.GetLength(1))
							break;
						String s = n1.InnerXml;
						// Each cell takes two hex characters; for example, "0A1F" gives cells 10
						// and 31. Characters beyond the column count, and an odd trailing
						// character, are ignored.
						int nCells = Math.Min(Bitmap.GetLength(0), s.Length / 2);
						for(int ix=0; ix < nCells; ix ++)
						{
							String hex = "0x" + s.Substring(2*ix, 2);
							int num = Convert.ToInt32(hex, 16);
							Bitmap[ix,yindex] = num;
						}
						break;
				}
			}
			return 0;
		}
	}
}
