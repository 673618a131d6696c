/*
 * Keeps lines in insertion order together with a running bounding box in WGS coordinates. Add and
 * InsertAt widen the box by each new line's MBR; Delete leaves it as it is, and UpdateMBR rebuilds
 * it from all lines, or sets it to null when the layer is empty. Hit tests walk from the last line
 * back, check the line's box and then apply GeoMan's even-odd test. Generic enumeration yields
 * each Line wrapped in a new MapPolygon, while non-generic enumeration yields the raw Line.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenleza.Map
{
	/// <summary>
	/// Description of LineLayer.
	/// </summary>
	public class LineLayer: VisibleLayer, IEnumerable<MapPolygon>
	{
		/// <summary>
		/// The indexer and the enumerator read items with an "as Line" cast, so any other object
		/// reads back as null.
		/// </summary>
		ArrayList Lines;
		Transform _FromWGS;
		MBR _MbrWGS;

    public StdPolygonStyle Style;

		#region [][] Properties
		// Класс обработчика изображения
		public override string Renderer
		{
			get{ return "LineRenderer";}
		}
		// Преобразование из Меркатора по Гауссу в WGS84
		public override Transform FromWGS
		{
			get{ return _FromWGS;}
		}
		// Описывающий контейнер
		public override MBR MbrWGS
		{
			get{ return _MbrWGS;}
		}
		// Колическтво объектов на слое
		public int Count
		{
			get{ return Lines.Count;}
		}
		// Индесатор
		public Line this[ int idx]
		{
			get{ return Lines[idx] as Line;}
			set{ Lines[idx] = value;}
		}
    #endregion
		public LineLayer()
		{
      Create();
		}
		private void Create()
		{
			_FromWGS = new TrSS();
			Lines = new ArrayList();
			Style = new StdPolygonStyle();
			// A new layer is visible but neither editable nor selectable.
			_Visible = true; _Editable = false; _Selectable = false;
      UID = Guid.NewGuid();
		}
		//Добавить линию
		public void Add( Line ALine)
		{
			Lines.Add( ALine);
			if ( _MbrWGS == null)
			{
				// The layer box starts as a Clone of the first line's MBR; later lines widen it
				// through Update.
				_MbrWGS = ALine.Mbr.Clone() as MBR;
			}
			else
			{
				_MbrWGS.Update( ALine.Mbr);
			}
		}

		public void Clear()
		{
			Lines.Clear();
			// Clear leaves an MBR object rather than null, so the next Add takes the Update
			// branch.
			_MbrWGS = new MBR();
		}

		public void UpdateMBR()
		{
			if ( Lines.Count == 0)
			{
				_MbrWGS = null;
				return;
			}
			_MbrWGS = this[0].Mbr.Clone() as MBR;
			for ( int i=1; i<Count; i++)
			{
				_MbrWGS.Update( this[i].Mbr);
			}
		}
		//Вставить линию
		public void InsertAt( Line ALine, int idx)
		{
			// An index past the end appends. A negative index goes on to ArrayList.Insert, which
			// throws ArgumentOutOfRangeException.
			if ( idx > Lines.Count-1)
			{
				Lines.Add( ALine);
			}
			else
			{
				Lines.Insert( idx, ALine);
			}
			// обновить описывающий контейнер
			if ( _MbrWGS == null)
			{
				_MbrWGS = ALine.Mbr.Clone() as MBR;
			}
			else
			{
				_MbrWGS.Update( ALine.Mbr);
			}
		}

		public object SelectAt( Pt AWGSPos)
		{
      // Later lines are tested first, so where lines overlap, the one added last is returned.
      for ( int i=Lines.Count-1; i>=0; i--)
      {
      	Line ln = Lines[i] as Line;
		    // Empty lines are skipped before their MBR is read.
		    if ( ln.Count > 0)
		    {
					if ( ln.Mbr.IsInside( AWGSPos) && GeoMan.IsInside( AWGSPos, (Ring)ln))
					{
						return ln;
					}
		    }
			}
			return null;
		}
		// Поверить, что линия покрывает точку и вернуть её номер
		// Неэффективно, но работает. Можо улучшить
		public int SelectIdxAt( Pt AWGSPos)
		{
      for ( int i=Lines.Count-1; i>=0; i--)
      {
      	Line ln = Lines[i] as Line;
		    if ( ln.Count > 0)
		    {
					if ( ln.Mbr.IsInside( AWGSPos) && GeoMan.IsInside( AWGSPos, (Ring)ln))
					{
						return i;
					}
		    }
			}
			return -1;
		}

		public void Delete( object ALine)
		{
			// Delete leaves _MbrWGS unchanged; call UpdateMBR to shrink it.
			if ( Lines.Contains( ALine))
			{
				Lines.Remove( ALine);
			}
		}

		public override string ToString()
		{
			if ( Lines == null)
			{
        return "Line Layer "+_Name + " (Empty)";
			}
			else
			{
				return "Line Layer "+Name +", "+Lines.Count.ToString()+" lines";
			}
		}

		#region [][] Methods [][]
		System.Collections.Generic.IEnumerator<MapPolygon> System.Collections.Generic.IEnumerable<MapPolygon>.GetEnumerator()
		{
			return( new LineEnum( this));
		}
		// Enumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			return ( new LineEnum( this));
		}
		#endregion
		//=======================
		public class LineEnum: System.Collections.Generic.IEnumerator<MapPolygon>
		{
			int idx;
			LineLayer lineLayer;
			public LineEnum( LineLayer ALineLayer)
			{
				lineLayer = ALineLayer;
				// idx starts before the first item, so MoveNext must run before Current is read.
				idx = -1;
			}

			public bool MoveNext()
			{
				if ( lineLayer.Lines == null)
				{
					return false;
				}
				idx++;
				return ( idx < lineLayer.Lines.Count);
			}

			public object Current
			{
				get
				{
					return lineLayer.Lines[idx];
				}
			}
			MapPolygon System.Collections.Generic.IEnumerator<MapPolygon>.Current
			{
	      get
	      {
					// Each read of the generic Current builds a new MapPolygon from the Line.
					return new MapPolygon( lineLayer.Lines[idx] as Line);
	      }
	    }

			public void Reset() {idx = -1;}

      public void Dispose()
      {
      	lineLayer = null;
      }
		}
		//=======================
	}
}
