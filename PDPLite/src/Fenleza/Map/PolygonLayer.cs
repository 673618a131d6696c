/*
 * A map layer holding MapPolygon objects in insertion order, with a running bounding box that Add
 * and InsertAt widen and UpdateMBR rebuilds from scratch. Hit-testing walks the list from the end,
 * so where polygons overlap the last one added is found first. Enumeration goes through PgEnum,
 * which indexes the live list directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Fenleza.Map
{
    public class PolygonLayer : VisibleLayer, IEnumerable<MapPolygon>
    {
        private ArrayList Polygons;
        private Transform _FromWGS;
        /// <summary>
        /// Combined box of all polygons. It is null for a new layer and after UpdateMBR on an empty
        /// list, but after Clear it is a new empty MBR.
        /// </summary>
        private MBR _MbrWGS;


        public StdPolygonStyle Style;
        public override string Renderer { get { return "PolygonRenderer"; } }

        public override Transform FromWGS { get { return _FromWGS; } }
        public override MBR MbrWGS { get { return _MbrWGS; } }

        public Int32 Count { get { return Polygons.Count; } }
        public MapPolygon this[Int32 idx] { get { return Polygons[idx] as MapPolygon; } set { Polygons[idx] = value; } }



        public PolygonLayer() : base()
        {
            Create();
        }
        public PolygonLayer(Ring r) : base()
        {
            Create();
            Polygons.Add(new MapPolygon(r));
            _MbrWGS = r.Mbr == null ? null : r.Mbr.Clone() as MBR;
            _Map = null;
        }

        private void Create()
        {
            // Shared setup: new list, default style and transform, visible but neither editable
            // nor selectable, and a fresh UID.
            _FromWGS = new TrSS();
            Polygons = new ArrayList();
            Style = new StdPolygonStyle();
            _Visible = true;
            _Editable = false;
            _Selectable = false;
            UID = Guid.NewGuid();
        }

        public void Add(MapPolygon mp)
        {
            Polygons.Add(mp);
            // The first polygon's box is cloned because Update later widens _MbrWGS in place and
            // would otherwise grow that polygon's own box.
            if (_MbrWGS == null)
            {
                _MbrWGS = mp.Mbr.Clone() as MBR;
            }
            else
            {
                _MbrWGS.Update(mp.Mbr);
            }
        }

        public void Clear()
        {
            Polygons.Clear();
            // Leaves a non-null box, so the next Add widens this empty MBR instead of cloning the
            // polygon's box.
            _MbrWGS = new MBR();
        }

        public void UpdateMBR()
        {
            if (Polygons.Count == 0)
            {
                _MbrWGS = null;
                return;
            }
            _MbrWGS = this[0].Mbr.Clone() as MBR;
            for (Int32 i=1; i<Count; i++)
            {
                _MbrWGS.Update(this[i].Mbr);
            }
        }

        /// <summary>
        /// Вставка полигона в индекс
        /// </summary>
        /// <param name="mp">Добавляемый полигон</param>
        /// <param name="idx">Позиция вставляемого</param>
        public void InsertAt(MapPolygon mp, Int32 idx)
        {
            // Any index past the last item appends: with 3 polygons, idx 3 and idx 5 both add at
            // position 3. A negative idx reaches ArrayList.Insert, which throws.
            if (idx > Polygons.Count - 1)
            {
                Polygons.Add(mp);
            }
            else
            {
                Polygons.Insert(idx, mp);
            }
            if (_MbrWGS == null)
            {
                _MbrWGS = mp.Mbr.Clone() as MBR;
            }
            else
            {
                _MbrWGS.Update(mp.Mbr);
            }

        }

        /// <summary>
        /// Поиск первого полигона с перебором с конца. Множества включаемые в результат:
        /// - попадают в MBR полигона
        /// - попадают в границы полигона в каком-то из колец полигона (включая границы колец)
        /// </summary>
        /// <param name="AWGSPos">Точка в глобальной системе, в которую попал курсор мыши</param>
        /// <returns>Полигон, обнаруженный в точке с курсором</returns>
        public Object SelectAt(Pt AWGSPos)
        {
            // Runs the cheap box test before the exact GeoMan.IsInside test and skips polygons
            // whose Boundary is empty; returns null when nothing matches.
            for (Int32 i = Polygons.Count - 1; i >= 0; i--)
            {
                MapPolygon g = Polygons[i] as MapPolygon;
                if (g.Boundary.Count > 0)
                {
                    if (g.Mbr.IsInside(AWGSPos))
                    {
                        if (GeoMan.IsInside(AWGSPos, g))
                        {
                            return g;
                        }
                        continue;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as SelectAt, but returns the list index, or -1 when no polygon contains the
        /// point.
        /// </summary>
        public Int32 SelectIdxAt(Pt AWGSPos)
        {
            for (Int32 i = Polygons.Count - 1; i >= 0; i--)
            {
                MapPolygon g = Polygons[i] as MapPolygon;
                if (g.Boundary.Count > 0)
                {
                    if (g.Mbr.IsInside(AWGSPos))
                    {
                        if (GeoMan.IsInside(AWGSPos, g))
                        {
                            return i;
                        }
                        continue;
                    }
                }
            }
            return -1;
        }

        public void Delete(Object APoly)
        {
            // Removes only the first occurrence. The bounding box is not shrunk, so UpdateMBR is
            // needed to make it match the remaining polygons.
            if (Polygons.Contains(APoly))
            {
                Polygons.Remove(APoly);
            }
        }



        public override String ToString()
        {
            if (Polygons == null)
            {
                return "Polygon Layer " + _Name + " (Empty)";
            }
            else
            {
                return "Polygon Layer " + Name + ", " + Polygons.Count.ToString() + " polygons";
            }
        }
        /// <summary>
        /// Reads pgl.Polygons by position on every step with no change check, so edits to the layer
        /// during enumeration take effect immediately.
        /// </summary>
        public class PgEnum : IEnumerator<MapPolygon>
        {
            int idx;
            PolygonLayer pgl;
            public PgEnum(PolygonLayer APolygonLayer)
            {
                pgl = APolygonLayer;
                // -1 means before the first item. Current must not be read until MoveNext has
                // returned true, or the ArrayList indexer throws.
                idx = -1;
            }
            #region IEnumerator Members

            public bool MoveNext()
            {
                if (pgl.Polygons == null)
                {
                    return false;
                }
                idx++;
                return (idx < pgl.Polygons.Count);
            }

            public object Current
            {
                get
                {
                    return pgl.Polygons[idx];
                }
            }
            MapPolygon IEnumerator<MapPolygon>.Current
            {
                get
                {
                    return pgl.Polygons[idx] as MapPolygon;
                }
            }
            public void Reset()
            {
                idx = -1;
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// After Dispose the enumerator has no layer, so any further MoveNext or Current throws
            /// a NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                pgl = null;
            }

            #endregion
        }

        IEnumerator<MapPolygon> IEnumerable<MapPolygon>.GetEnumerator()
        {
            return new PgEnum(this);
        }
        public IEnumerator GetEnumerator()
        {
            return new PgEnum(this);
        }

    }
}
