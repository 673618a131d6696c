/*
 * Builds the 82-byte header and the two-byte-per-cell grid of a VRC prescription map from a VRT
 * project. Create must run first, because it allocates Hdr and Map; the size and name setters
 * write into Hdr afterwards. The project's zones are rasterised to a grid whose cell is derived
 * from a 20-unit box. Each prescription, up to four, stores a bin index of up to 16 distinct rates
 * in its own nibble of every cell.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.WelnoTor
{
	internal class VRCMapRecord
	{
		/// <summary>
		/// Hdr holds the 82-byte header, and Map holds two bytes per cell, row by row.
		/// </summary>
		public byte[] Hdr;
		public byte[] Map;
		int _Width;
		int _Height;
		Pt _Origin;
		short GridUnit;
		MBR _MbrWGS;
		string _Name;

		public int Count {
			get { return Hdr.Length; }
		}

		public byte this [int ct] {
			get { return Hdr[ct]; }
		}

		public int PixWidth {
			get { return this._Width; }
			set {
				this._Width = value;
				SetBitmapSize();
			}
		}

		public int PixHeight {
			get { return this._Height; }
			set {
				this._Height = value;
				SetBitmapSize();
			}
		}

		public string ProjectName {
			get { return this._Name;}
			set { SetName(value); }
		}

		/// <summary>
		/// The stored size is the grid bytes plus the header, so 10 by 5 cells give 10*5*2 + 82 =
		/// 182, written from offset 1.
		/// </summary>
		private void SetBitmapSize() {
			int size = _Width * _Height * 2 + 82;
			ByteInverter.Insert(size, 1, ref Hdr);
			
		}

		/// <summary>
		/// The name occupies offsets 5 to 10, uppercased, cut to six characters and padded with
		/// spaces.
		/// </summary>
		private void SetName(string AName) {
			if (AName.Length > 6)
				this._Name = AName.Substring(0, 6).ToUpper();
			else
				_Name = AName.ToUpper();
			for (int i = 5; i< 11; i++)
				Hdr[i] = (byte) 32;
			for (int i = 0; i < _Name.Length; i++)
				Hdr[i+5] = (byte) _Name[i];
		}

		public void Create (VRTProject vrt) {
			Hdr = new byte[82];

			Hdr[0] = (byte) 4;

			SetName(vrt.Name);

			// The extent is the union of every prescription's zone bounds, starting from the
			// first, so the project must hold at least one prescription.
			MBR mbr = (vrt[0].Zones as VisibleLayer).MbrWGS;
			MBR big_mbr = mbr.Clone() as MBR;
			for (int i=1; i<vrt.Count; i++) {
				MBR mb = (vrt[i].Zones as VisibleLayer).MbrWGS;
				big_mbr.Update(mb);
			}
			TrSS GridToWGS = ReferenceEllipsoid.GetTransform(big_mbr) as TrSS;

			// The width that a 20-by-20 box takes after the inverse transform becomes the cell
			// size in map units.
			MBR WGS20 = GridToWGS.Inverse(new MBR(20,20));
			double WGSMapUnit = WGS20.Width;

			Pt size = big_mbr.Size / WGSMapUnit;
			_Width = (int) Math.Ceiling(size.x);
			_Height = (int)Math.Ceiling(size.y);
			SetBitmapSize();
			// The origin is the top-left corner, xmin and ymax.
			SetOrigin(new Pt(big_mbr.xmin, big_mbr.ymax));

			// The cell size is stored in ten-thousandths of a minute, so 0.0003 degrees gives
			// 0.0003*60*10000 = 180.
			GridUnit = (short)(WGSMapUnit * 60 * 10000);
			ByteInverter.Insert(GridUnit, 20, ref Hdr);
			ByteInverter.Insert(_Width, 22, ref Hdr);

			// Rates are rounded to tenths and kept once each in order of first appearance. A
			// cell's bin is its rate's position plus one, so 0 means no rate and bins 1 to 16 fit
			// in four bits.
			ArrayList RateList = new ArrayList();
			foreach (SMVRTPrescription rec in vrt)
				for (int i=0; i<rec.RateCount; i++) {
					short rate = GetIntRate(rec.GetRate(i));
					if (!RateList.Contains(rate))
						RateList.Add(rate);
				}
			if (RateList.Count > 16)
				throw new Exception("WelnoTor VRT exporter unable to export more than 16 different rates. The actual count of rates is " + RateList.Count + " . VRT Project: " + vrt.Name);
			// Sixteen rate slots of two bytes each start at offset 26, and unused slots are
			// written as 0.
			for (int i=0; i<16; i++) {
				short rate = 0;
				if (i < RateList.Count) 
					rate = (short)RateList[i];
				ByteInverter.Insert(rate, 26 + i*2, ref Hdr);
			}

			// Four six-byte product name slots start at offset 58. A missing prescription gets
			// NONE, and the bytes past a short name stay zero.
			for (int i = 0; i < 4; i++) {
				string name = "NONE";
				if (i < vrt.Count) {
					name = vrt[i].Consumable.Name.ToUpper();
					if (name.Length > 6)
						name = name.Substring(0, 6);
				}
				for (int j = 0; j < name.Length; j++)
			  		Hdr[58 + i*6 + j] = (byte) name[j];
			}

			Map = new byte[_Width * _Height * 2];
			MBR map_mbr = new MBR(_Width, _Height);
			// Maps the extent onto a grid sized in cells; the loops below use its inverse to find
			// the map location of each cell.
			TrSS WGSToGrid = big_mbr.FitTo(map_mbr) as TrSS;
			Pt grid = new Pt();
			for (int i = 0; i < vrt.Count; i++) {
				MapImage img = null;
				BitmapData data = null;
				SMVRTPrescription rec = vrt[i];
				// For an image, each cell is traced back to an image pixel. A palette index of 255
				// or more, or a colour the prescription lacks, gives bin 0.
				if (rec.Zones is MapImage) {
					img = rec.Zones as MapImage;
					MBR img_mbr = new MBR(img.Img.Width, img.Img.Height);
					Transform ImgToWGS = img.MbrWGS.FitTo(img_mbr);
					data = img.Img.LockBits(new System.Drawing.Rectangle(0,0,img.Img.Width, img.Img.Height), 
						ImageLockMode.ReadWrite, img.Img.PixelFormat);
					for (int h = 0; h < _Height; h++)
						for (int w = 0; w < _Width; w++) {
							grid.x = w;
							grid.y = h;
							Pt wgs = WGSToGrid.Inverse(grid);
							Pt cell = ImgToWGS.Direct(wgs);
							short rate = 0; // default rate 
							int index = img.GetPixel(data, (int) Math.Round(cell.x) , (int)Math.Round(cell.y));
							byte bin;
							if (index < 255) {
								System.Drawing.Color color = img.Img.Palette.Entries[index];
								if (rec.IndexOf(color) < 0)
									bin = 0;
								else {
									rate = GetIntRate(rec.RateOf(color));
									bin = (byte)(RateList.IndexOf(rate) + 1);
								}
							} else
								bin = 0;

							int offs = h * _Width * 2 + w * 2;
							// Cells are combined with OR because all prescriptions share the same
							// two bytes: prescriptions 0 and 1 use the low and high nibble of the
							// second byte, 2 and 3 those of the first, and a fifth throws.
							switch (i) { // VRC storage format allow up to 4 bins only. 0-byte1:12, 1-byte1:34, 2-byte0:12, 3-byte0:34
								case 2:
									Map[offs]     = (byte)(Map[offs] | bin);
									break;
								case 3:
									Map[offs]     = (byte)(Map[offs] | (bin << 4));
									break;
								case 0:
									Map[offs + 1] = (byte)(Map[offs + 1] | bin);
									break;
								case 1:
									Map[offs + 1] = (byte)(Map[offs + 1] | (bin << 4));
									break;
								default:
									throw new Exception ("Welnotor Canlink VRT Exporter unable to support more than 4 bins. VRT Project: " + vrt.Name);
							}
						}
					img.Img.UnlockBits(data);

				} else if (rec.Zones is PolygonLayer) {
					PolygonLayer polygs = rec.Zones as PolygonLayer;
					foreach (SpatialObject spob in polygs)
						spob.Style.BndColor = spob.Style.FillColor;
					img = new MapImage(_Width, _Height); 

					System.Drawing.Bitmap map = img.Img;
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(map);
					PolygonRenderer pr = new PolygonRenderer();
					pr.Render(g, polygs, WGSToGrid);

					MBR map_mbr1 = new MBR(map.Width, map.Height);
					for (int h = 0; h < _Height; h++)
						for (int w = 0; w < _Width; w++) {
							grid.x = w;
							grid.y = h;
							short rate = 0; // default rate 
							// The bitmap row is read flipped, so that grid row h is taken from
							// image row _Height-h-1.
							System.Drawing.Color color = img.Img.GetPixel(w, _Height-h-1);
							byte bin;
							if (color.A != 0) {
								rate = GetIntRate(rec.RateOf(color));
								bin = (byte)(RateList.IndexOf(rate) + 1);
							} else
								bin = 0;

							int offs = h * _Width * 2 + w * 2;
							switch (i) { // VRC storage format allow up to 4 bins only. 0-byte1:12, 1-byte1:34, 2-byte0:12, 3-byte0:34
								case 2:
									Map[offs]     = (byte)(Map[offs] | bin);
									break;
								case 3:
									Map[offs]     = (byte)(Map[offs] | (bin << 4));
									break;
								case 0:
									Map[offs + 1] = (byte)(Map[offs + 1] | bin);
									break;
								case 1:
									Map[offs + 1] = (byte)(Map[offs + 1] | (bin << 4));
									break;
								default:
									throw new Exception ("Welnotor Canlink VRT Exporter unable to support more than 4 bins. VRT Project: " + vrt.Name);
							}
																	 
						}

				}
			}
		}

		/// <summary>
		/// Rounds to tenths as a short: 12.34 becomes 123.
		/// </summary>
		short GetIntRate(double ARate)
		{
			return (short)Math.Round(ARate*10);
		}

		/// <summary>
		/// Writes the hemisphere flags at offset 11, then y at offset 12 and x at offset 16, which
		/// ReadRecordHeader decodes in the same order.
		/// </summary>
		void SetOrigin(Pt p)
		{
			_Origin = p.Clone();
			byte flags = 0;
			if (p.x > 0)		// eastern or western hem
				flags |= 0x20;
			if (p.y > 0)		// northern or southern hem
				flags |= 0x40;
			Hdr[11] = flags;
			InsertCoord(p.y, 12);
			InsertCoord(p.x, 16);
		}

		/// <summary>
		/// Stores the absolute value as degrees, minutes and minute fraction: 35.3417 becomes 35,
		/// 20, and about 5000.
		/// </summary>
		void InsertCoord(double ACoord, int offs)
		{
			double coord = Math.Abs(ACoord);
			int dd = (int)Math.Floor(coord);
			double mm = 60 * (coord - dd);
			int mmi = (int)Math.Floor(mm);
			double mmap = mm - mmi;
			short mmap_int = (short)(mmap * 10000);
			Hdr[offs] = (byte)(dd & 0xFF);
			Hdr[offs+1] = (byte)(mmi & 0xFF);
			ByteInverter.Insert(mmap_int, offs+2, ref Hdr);
		}
		

	}
}
