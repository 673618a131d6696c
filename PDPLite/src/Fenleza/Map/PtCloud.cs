using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Fenleza.Map
{
	/// <summary>
	/// Cloud of points with a value in z (e.g. yield), drawn as a small colour map. Its Histogramm lives in 012.
	/// </summary>
	internal class PtCloud : IEnumerable<Pt3>
	{
		List<Pt3> Points = new List<Pt3>();
		MBR _Mbr = new MBR();

		public int Count { get { return Points.Count; } }
		public MBR Mbr { get { return _Mbr; } }

		public void Add( Pt3 p)
		{
			Points.Add( p);
			_Mbr.Update( p);
		}
		public void Clear()
		{
			Points.Clear();
			_Mbr = new MBR();
		}

		// Fit the histogram's range to the values and count them again
		public void UpdateHistogramm( ref Histogramm AHist)
		{
			AHist.Normalize();
			AHist.Clear( AHist.MinBnd, AHist.MaxBnd);
			foreach ( Pt3 p in Points)
			{
				AHist.Add( p.z);
			}
		}

		// Image of size AnImgMbr with the points, in metres by ToMetres, fitted into AnOutMbr, north up
		public Image ToImage( MBR AnImgMbr, MBR AnOutMbr, Histogramm AHist, Transform ToMetres)
		{
			Bitmap bmp = new Bitmap( (int)AnImgMbr.Width, (int)AnImgMbr.Height);
			MBR m = ToMetres.Direct( _Mbr);
			double scale = Math.Min( AnOutMbr.Width / m.Width, AnOutMbr.Height / m.Height);
			if ( double.IsInfinity( scale)) { scale = 0; } // a single spot
			using ( Graphics g = Graphics.FromImage( bmp))
			using ( SolidBrush b = new SolidBrush( Color.Black))
			{
				foreach ( Pt3 p in Points)
				{
					Pt pm = ToMetres.Direct( (Pt)p) - m.Min;
					b.Color = AHist.GetColor( p.z);
					g.FillRectangle( b, (float)( AnOutMbr.xmin + pm.x * scale) - 1, (float)( AnOutMbr.ymax - pm.y * scale) - 1, 2, 2);
				}
			}
			return bmp;
		}

		public static Pt3 CalcSpatialAvg( IEnumerable APoints)
		{
			Pt3 sum = new Pt3();
			int n = 0;
			foreach ( Pt3 p in APoints)
			{
				sum = sum + p;
				n++;
			}
			return n > 0 ? sum * ( 1.0 / n) : sum;
		}

		// Variance of x, y and z around AnAvg
		public static Pt3 CalcSpatialVariance( IEnumerable APoints, Pt3 AnAvg)
		{
			Pt3 sum = new Pt3();
			int n = 0;
			foreach ( Pt3 p in APoints)
			{
				Pt3 d = p - AnAvg;
				sum = sum + new Pt3( d.x * d.x, d.y * d.y, d.z * d.z);
				n++;
			}
			return n > 0 ? sum * ( 1.0 / n) : sum;
		}

		public IEnumerator<Pt3> GetEnumerator()
		{
			return Points.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return Points.GetEnumerator();
		}
	}
}
