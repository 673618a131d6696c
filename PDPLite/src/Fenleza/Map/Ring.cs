/*
 * A closed ring of points kept in an array, with a bounding box _mbr. Add copies the array into
 * one larger by one and widens the box; InsertAt and Delete rebuild the box from all points. The
 * setters of the indexer, Head and Tail leave the box untouched. Segments and neighbours wrap, so
 * the last point connects back to the first. Rings can be read from a LinearRing coordinates
 * element, mapped through a Transform.Convert function, and deep-copied by Clone.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;

namespace Fenleza.Map
{
	/// <summary>
	/// Ring - линейное кольцо, огибающее область или полигон
	/// Структура данных Кольцо.
	/// Набор элементов массива точек, определяющих многоугольник.
	/// Точки винтуально соединены в том порядке, в котором они указаны.
	/// сответствует примитиву KML <LinearRing> <coordinates>
	/// точки разделяются пробелами
	/// каждая точка состоит ж долготы и широты, разделяемых запятой.
	/// </summary>
	public class Ring: IEnumerable
	{
		const double Pi = Math.PI;
		const double hPi = Math.PI/2;

		/// <summary>
		/// Null for rings built from a size or an array, and after Delete empties the ring; an
		/// empty MBR after the parameterless constructor or Clear.
		/// </summary>
		protected MBR _mbr;
		protected Pt[] Points;

		#region [][] Properties
		public MBR Mbr
		{
			get{ return _mbr;}
		}
		// Количество точек
		public int Count
		{
			get{ return Points.Length;}
		}
		// Индексатор
		public Pt this[int idx]
		{
			get
      {
				if ( Points.Length > 0)
				{
					return Points[idx];
				}
        return null;
			}
			set
			{
				Points[idx] = value;
			}
		}
		// Head
		public Pt Head
		{
			get
      {
				if ( Points.Length > 0)
				{
					return Points[0];
				}
        return null;
			}
			set
      {
				if ( Points.Length > 0)
				{
					Points[0] = value;
				}
			}
		}

		public Pt Tail
		{
			get
      {
				if ( Points.Length > 0)
				{
					return Points[Count-1];
				}
        return null;
			}
			set
      {
				if ( Points.Length > 0)
				{
					Points[Count-1] = value;
				}
			}
		}

		#endregion
		// Пустое кольцо
		public Ring()
		{
			Points = new Pt[0];
			_mbr = new MBR();
		}

		// Кольцо из фиксированного количества элементов
		public Ring( int ASize)
		{
			Points = new Pt[ASize];
		}
		// Кольцо из готовых точек
    public Ring( Pt[] APoints)
		{
			// The caller's array itself is kept, so later changes to it show in the ring.
			Points = APoints;
		}
		// Очистить
		public void Clear()
		{
			Points = new Pt[0];
			_mbr = new MBR();
		}
    // Кольцо из XML
    public Ring( XmlNode xn)
    {
      Create( xn);
    }
		// Центр тяжести
    public Pt GetCentroid()
    {
      // This is the plain average of the vertices, not the area centroid; an empty ring throws
      // IndexOutOfRangeException at Points[0].
      Pt p = Points[0].Clone();
      for(int i=1; i < Count; i++)
      {
        p += Points[i];
      }
      return p / Count;
    }
		// Получить Регион Windows Forms
		public Region GetRegion( Transform.Convert FromWGS84)
		{
			// Each point goes through FromWGS84 and the PointF cast into one closed figure. The
			// path is disposed after the Region is built, and the caller owns the returned Region.
			GraphicsPath path = new GraphicsPath();
			PointF[] pf = new PointF[Count];
			for ( int i=0; i<Count; i++)
			{
				pf[i] = (PointF)FromWGS84( Points[i]);
			}
			path.StartFigure();
			path.AddPolygon( pf);
			path.CloseFigure();
			Region rgn = new Region( path);
			path.Dispose();
			return rgn;
		}

    public PointF[] GetPointsF( Transform.Convert FromWGS84)
		{
			PointF[] pf = new PointF[Count];
			for ( int i=0; i<Count; i++)
			{
				pf[i] = (PointF)FromWGS84( Points[i]);
			}
      return pf;
		}

		// Добавить точку Slow
		public void Add( Pt p)
		{
			// Rings from the sized or array constructors have no box, so one is created from the
			// first added point.
			if ( _mbr == null)
			{
				_mbr = new MBR( p);
			}
			else
			{
				_mbr.Update( p);
			}
			if ( Points == null)
			{
				Points = new Pt[1];
				Points[0] = p;
				return;
			}
			// Copying the whole array on each call makes building a ring by repeated Add quadratic
			// in its length.
			Pt[] npts  = new Pt[Points.Length+1];
			for ( int i=0; i<Points.Length; i++)
			{
				npts[i] = Points[i];
			}
			npts[npts.Length-1] = p;
			Points = npts;
		}
		// Вставить в определенную позицию
		public void InsertAt( int idx, Pt p)
		{
			// An idx from 0 to Count places p there and shifts later points up. For example, A,B,C
			// with idx 1 become A,p,B,C; idx equal to Count appends.
			Pt[] npts  = new Pt[Points.Length+1];
			int j=0;
			for ( ; j<idx; j++)
			{
				npts[j] = Points[j];
			}
			npts[idx] = p;
			j++;
			for ( ; j<npts.Length; j++)
			{
				npts[j] = Points[j-1];
			}
			Points = npts;
			UpdateMBR();
		}
		// Удалить точку
		public void Delete( int APointIdx)
		{
      if ( APointIdx >= Points.Length)
        return;
			// A ring of fewer than four points is emptied entirely and its box set to null, since
			// fewer than three points would remain.
			if ( Points.Length < 4)
			{
				Points = new Pt[0];
				_mbr = null;
			}
			else
	  {
				Pt[] npts  = new Pt[Points.Length-1];
				int j=0;
				for ( int i=0; i<Points.Length; i++)
				{
					if ( i != APointIdx)
					{
						npts[j++] = Points[i];
					}
				}
				Points = npts;
				UpdateMBR();
			}
		}
		// Удалить точку в конце
		public void CutTail()
		{
			Delete( Points.Length-1);
		}
		public void CutHead()
		{
			Delete( 0);
		}
		// Получить сегмент по индексу
		public Dash GetSegment( int idx)
		{
			// Index Count-1 or higher gives the closing segment from the last point back to the
			// first.
			if ( idx < Points.Length-1)
			{
				return new Dash( Points[idx], Points[idx+1]);
			}
			else
			{
				return new Dash( Points[Points.Length-1], Points[0]);
			}
		}
		// Обновить MBR
		public void UpdateMBR()
		{
			if ( Points.Length == 0)
			{
				_mbr = null;
				return;
			}
			_mbr = new MBR( Points[0]);
			for ( int i=1; i<Points.Length; i++)
			{
				_mbr.Update( Points[i]);
			}
		}
		// Создать из XML
    public void Create( XmlNode xn)
    {
      // Uses the first LinearRing child whose coordinates text is not blank.
      string crdstr = "";
      foreach( XmlNode x in xn.ChildNodes)
      {
        if ( x.Name == "LinearRing")
        {
          foreach( XmlNode y in x.ChildNodes)
          {
            if ( y.Name == "coordinates")
            {
              crdstr = y.InnerText.Trim();
              break;
            }
          }
          if ( crdstr.Length > 0)
          {
            break;
          }
        }
      }
			if ( crdstr.Length > 0)
			{
        // Each run of whitespace becomes one ';', so "30,60,0  31,61,0" turns into
        // "30,60,0;31,61,0". The Trim above keeps ';' off both ends.
        string t = "";
        bool nspace = false;
        for ( int i=0; i<crdstr.Length; i++)
        {
          if ( !char.IsWhiteSpace( crdstr[i]))
          {
            t += crdstr[i];
            nspace = false;
          }
          else if (nspace == false)
          {
            t += ';';
            nspace = true;
          }
        }


        ArrayList pstrs = Parse( t, ";");
        Points = new Pt[ pstrs.Count];

        for ( int i=0; i<pstrs.Count; i++)
        {
          // Only the first two numbers of each tuple are read, as x and y, in invariant culture,
          // and a third value is dropped. A tuple with fewer than two numbers throws.
          ArrayList pstrstr = Parse( (string)pstrs[i], ",");
          Points[i] = new Pt( Convert.ToDouble( (string)pstrstr[0], CultureInfo.InvariantCulture), Convert.ToDouble( (string)pstrstr[1], CultureInfo.InvariantCulture));
        }
        UpdateMBR();
      }
			else
      {
          // Without coordinates the ring is empty and _mbr keeps its earlier value.
          Points = new Pt[0];
      }
		}

    /// <summary>
    /// Splits at each sep and trims the pieces; a string without sep comes back as one piece. The
    /// loop ends at a separator found at position 0, and the rest becomes one piece.
    /// </summary>
    private ArrayList Parse( string str, string sep)
    {
      ArrayList res = new ArrayList();
      if ( ! str.Contains( sep))
      {
        res.Add( str);
        return res;
      }
      int idx = str.IndexOf( sep);
      while ( idx > 0)
      {
        string s = str.Substring( 0, idx);
        res.Add( s.Trim());
        str = str.Substring( idx + sep.Length);
        idx = str.IndexOf( sep);
      }
      if ( str.Length > 0)
      {
       res.Add( str.Trim());
      }
      return res;
    }
    // Трансформация кольца
		public Ring Transform( Transform.Convert cfunc)
		{
      // An empty source gives an empty ring with an empty MBR.
      Ring rr = new Ring();
			if ( Count == 0) return rr;
			rr.Points = new Pt[Count];
			// The box starts at the first converted point, so cfunc runs twice on Points[0].
			rr._mbr = new MBR( cfunc( Points[0]));
			for ( int i=0; i<Count; i++)
		  {
        rr.Points[i] = cfunc( Points[i]);
				rr._mbr.Update( rr.Points[i]);
      }
			return rr;
		}

		public override string ToString()
		{
			return "MBR="+_mbr+", "+Points.Length.ToString()+" Points";
		}

		public Ring Clone()
		{
			Ring rg = new Ring( Count);
			for ( int i=0; i<Count; i++)
			{
				// Each point is cloned, so the copy shares no Pt objects with this ring.
				rg.Points[i] = Points[i].Clone();
			}
			rg._mbr = _mbr == null ? null : _mbr.Clone() as MBR;
			return rg;
		}

		#region [][] Methods [][]
		// Enumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			return ( Points.GetEnumerator());
		}
		// Выдать точку, следующую за заданной по кругу
		public Pt GetNextPt( int idx)
		{
			if ( Points == null)
			{
				return null;
			}

			// With fewer than two points there is no neighbour, so the result is null.
			if ( Points.Length < 2)
			{
				return null;
			}

			// Wraps past the end to index 0; GetPrevPt wraps below 0 to the last index.
			int i = idx + 1;
			if ( i >= Points.Length)
			{
				return Points[0];
			}
			else
			{
				return Points[i];
			}
		}

		// Выдать точку, предшествующую заданной по кругу
		public Pt GetPrevPt( int idx)
		{
			if ( Points == null)
			{
				return null;
			}

			if ( Points.Length < 2)
			{
				return null;
			}

			int i = idx - 1;
			if ( i < 0)
			{
				return Points[Points.Length-1];
			}
			else
			{
				return Points[i];
			}
		}

    #endregion
	}
}
