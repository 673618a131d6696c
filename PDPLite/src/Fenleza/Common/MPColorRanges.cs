/*
 * Stores a palette as n colours and n+1 boundaries, with colour i covering _Ranges[i] to
 * _Ranges[i+1], and offers it as a map property. It is filled either from an IPalette or by Parse,
 * and Dump writes it back in the same semicolon layout.
 */
using System;
using System.Collections;
using System.Drawing;
using Fenleza.Common;
using Fenleza.Map;


namespace Fenleza.Common
{
	/// <summary>
	/// Map property holding colors with their value ranges.
	/// </summary>
	public class MPColorRanges : MapProperty
	{
		ArrayList _Colors;
		double[]  _Ranges;
		
		public int Count
		{ 
			get {return _Colors.Count;}
		}

		public System.Drawing.Color this[int idx]
		{
			get 
			{
				return (Color)_Colors[idx]; 
			}	
		}
		
		/// <summary>
		/// Finds the first equal colour and returns its bounds; a colour not in the list gives
		/// null.
		/// </summary>
		public DataRange this[System.Drawing.Color c]
		{
			get
			{  
				int idx = _Colors.IndexOf(c);  
				if (idx<0) return null; 
				return new DataRange(_Ranges[idx],_Ranges[idx+1]);
			}  
		}

		public string UOM;
		
		public override object Value 
		{
			get {return this;}
			set {throw new Exception("The method or operation is not implemented.");}
		}

		public override string DisplayVal 
		{
			get 
			{ 
				return "Color Ranges, Count="+this.Count.ToString()+
				                           ", "+_Ranges[0].ToString()+
							               ".."+_Ranges[Count].ToString();
			}
		}

		public MPColorRanges() : base() { }

		public MPColorRanges(string ASignature, string AName, string ADescription, IPalette ASource) 
		{
			Create(ASignature,AName,ADescription);
			_Colors = new ArrayList((ASource).Count);
			_Ranges = new double[(ASource).Count+1];
			_Ranges[0]=ASource.Min;
			for (int i=0; i<ASource.Count; i++)
			{
				_Colors.Add(ASource[i]);
				_Ranges[i+1] = ASource.GetRange(i).Max;
			}

		}
				
		public override string Dump()
		{
			// The layout is count;UOM;min, then one colour and upper-bound pair per colour, so two
			// colours give seven fields. Numbers are formatted and parsed with the current culture
			// on both sides, so a dump read back under another culture may not parse.
			string s = Count.ToString()+";"+UOM+";"+_Ranges[0].ToString();
			for (int i=0; i<_Colors.Count; i++)
			{
				Color c = (Color)_Colors[i];
				// Packs the colour as A, R, G, B bytes from high to low, the form that
				// Color.FromArgb(int) reads back in Parse.
				int a = c.B|(c.G<<8)|(c.R<<16)|(c.A<<24);
				string str = a.ToString();
				s = s+";"+str+";"+_Ranges[i+1].ToString();
			}
			return s;
		} 

		public override void Parse(string AString)
		{
			CSVParser p = new CSVParser(AString, ";");
			int cnt = Convert.ToInt32(p[0]);
			UOM = p[1];
			_Colors = new ArrayList(cnt);
			_Ranges = new double[cnt+1];
			_Ranges[0] = Convert.ToDouble(p[2]);
			for (int i=0; i<cnt; i++)
			{
				// Colour i sits at field 2i+3 and its upper bound at field 2i+4; with two colours
				// these are fields 3 to 6.
				string cs = p[(2*i)+3];
				string rs = p[(2*i)+4];
				Color c = Color.FromArgb(Convert.ToInt32(cs));
				double r = Convert.ToDouble(rs);
				_Colors.Add(c);
				_Ranges[i+1] = r;
			}
		}

		public override string ToString()
		{
			return DisplayVal;
		}
				
	}
}
