using System;
using System.Collections.Generic;
using System.Collections;

namespace Fenleza.Map
{
    /*!
	 \~english
     \brief This is 2-dimensional interpretation of spatial data based on multi-level hashing
     
     \remarks The cells of grid are empty or contain of the lists of points; the grid is oriented only along X and Y axes of the absolute coordinate system.
     The grid in this implements hashing in two directions – by columns and rows.
     The grid is transparent, everyone can access its parts using rows and columns.
     It is possible also to use an ordered list of the grid data. Cells are ordered straightly in following sequence:

     start -> [(0,0) (1,0) ... (n,0)] -> (0,1) (1,1) ... (n,1)] -> ... ->[(0,m) (1,m) ... (n,m)] -> end

    It is highly recommended that you will not use (i,j) pairs, that point to data, even temporarily. All functions are designed to use only indexers as Colum number (horisontal index) and Row (vertical index). Colums and rows are numbered from 0, therefore Column = 24 is not in the list, but in the [0:23] diapason.
	 \~russian
	 \brief Это двухмерная интерпретация пространственных данных на основе многоуровневого хэширования
     
     \remarks Сетка ориентирована только вдоль осей X и Y абсолютной горизонтальной координатной системы.
     Сетка в данной реализации представляет собой хэширование в двух направлениях - по столбцам и строкам. К ним и нужно обращаться при работе с данными.
     Сетка является прозрачной, к её частям можно обращаться, используя номера строк и столбцов.
     Кроме этого, можно обращаться к упорядоченному списку элементов сетки. Ячейки располагаются последовательно следующим образом:

     start -> [(0,0) (1,0) ... (n,0)] -> (0,1) (1,1) ... (n,1)] -> ... ->[(0,m) (1,m) ... (n,m)] -> end

    Настоятельно рекомендуется не использовать индексы (i,j), указывающие на данные, так как они могут меняться при добавлении данных. Нумерация строк и столбцов начинается с 0, поэтому Row = 24 не существует, есть только [0:23], допустимый диапазон таков.
    */
    class Grid
    {
        private MBR mbr;
        public MBR Mbr { get { return mbr; } }
        //grid cells:
        private Hashtable Rows; //Hashtables of cells

        private double CellWidth;
        private double CellHeight;
        public double CellSize
        {
            get
            {
                if(CellWidth==CellHeight)
                    return CellWidth; 
                else
                    return -1.0;
            }
        }

        private int _RowCount;
        private int _ColumnCount;

        private int _Count;
        private SuperCell _Selection;
        public ISpatialData Selection { get { return _Selection; } }

        public int RowCount { get { return _RowCount; } }
        public int ColumnCount { get { return _ColumnCount; } }

        /// <summary>
        /// Create a grid with rectangular cells
        /// </summary>
        /// <param name="AnMBR">extents</param>
        /// <param name="ACellWidth">width of a cell</param>
        /// <param name="ACellHeight">height of a cell</param>
        public Grid(MBR AnMBR, double ACellWidth, double ACellHeight)
        {
            Create(AnMBR, ACellWidth, ACellHeight);
        }

        public Grid(MBR AnMBR, double ACellSize)
        {
            Create(AnMBR, ACellSize, ACellSize);
        }
        /// <summary>
        /// Create a grid with rectangular cells based on a point cloud
        /// </summary>
        public Grid(PtCloud ACloud, double ACellWidth, double ACellHeight)
        {
            Create(ACloud.Mbr, ACellWidth, ACellHeight);
            foreach (Pt3 p in ACloud)
                Add(p);
        }

        public Grid(ISpatialData src, int ADensity)
        {
            if (src.Count == 0)
            {
                Create(src.Mbr, 1, 1);
                return;
            }
            double cellSize = Math.Sqrt((src.Mbr.Area * ADensity) / src.Count);
            Create(src.Mbr, cellSize, cellSize);
            foreach (Pt3 p in src)
                Add(p);
        }

        public Grid(ISpatialData src, int ADensity, Transform t)
        {
            MBR srcNewMBR = new MBR(src.Mbr, t);
            double cellSize = Math.Sqrt((srcNewMBR.Area * ADensity) / src.Count);
            Create(srcNewMBR, cellSize,cellSize);
            foreach (Pt3 p in src)
                Add(t.Direct(p));
        }

        public Pt3 GetNN(Pt3 p)
        {
            Cell cSrc = GetCell(p);
            if (cSrc == null)
                return null;
            if (cSrc.Count == 0)
                return null;

            double ANNdist = CellWidth + CellHeight + 1;
            double dist;
            int NNpos = 0, i = 0;
            foreach (Pt3 pt in cSrc)
            {
                dist = p.EvaluateDistance(pt);
                if (dist < ANNdist)
                {
                    ANNdist = dist;
                    NNpos = i;
                }
                i++;
            }
            Pt3 pp = cSrc[NNpos] as Pt3;
            MBR SearchingMBR = MBR.CreateSquare(p, pp.DistanceTo(p) * 2);
            MBR cellMBR = GetCellMBR(cSrc);
            if (cellMBR.Contains(SearchingMBR))
                return pp;
            SelectAround(p);
            foreach (Pt3 pt in _Selection)
                if (pt.DistanceTo(p) < pp.DistanceTo(p))
                    pp = pt;
            return pp;
        }

        /// <summary>
        /// Add a point and a value to the grid
        /// </summary>
        /// <param name="p">point</param>
        /// <param name="AValue">measured value</param>
        public bool Add(Pt p, double AValue)
        {
            Pt3 ap = new Pt3(p, AValue);
            return Add(ap);
        }

        /// <summary>
        /// Add a point and a value to the grid
        /// </summary>
        /// <param name="p">point with the measured value</param>
        public bool Add(Pt3 p)
        {
            //1 choose the appropriate internal cycle
            int RowN = GetRowIdx(p.y);
            if (RowN < 0) return false;

            int ColumnN = GetColumnIdx(p.x);
            if (ColumnN < 0) return false;

            //add to the internal closes
            if (!Rows.ContainsKey(RowN))
            {
                Hashtable htRow = new Hashtable();
                Cell cell = new Cell(this, ColumnN, RowN);
                cell.Add(p);
                htRow.Add(ColumnN, cell);
                Rows.Add(RowN, htRow);
            }
            else
            {
                Hashtable htRow = Rows[RowN] as Hashtable;
                if (htRow.Contains(ColumnN))
                    (htRow[ColumnN] as Cell).Add(p);
                else
                {
                    Cell cell = new Cell(this, ColumnN, RowN);
                    cell.Add(p);
                    htRow.Add(ColumnN, cell);
                }
            }
            if (_Count == 0)
            {
                _MinVal = p.z;
                _MaxVal = p.z;
            }
            else
            {
                if (p.z < _MinVal)
                    _MinVal = p.z;
                if (p.z > _MaxVal)
                    _MaxVal = p.z;
            }
            _Count++;
            return true;
        }
        /// <summary>
        /// Verify if the cell is empty
        /// </summary>
        /// <param name="row">grid integer row index</param>
        /// <param name="col">grid integer column index</param>
        public bool IsEmpty(int row, int col)
        {
            if (!Rows.ContainsKey(row))
                return true;
            if (!(Rows[row] as Hashtable).ContainsKey(col))
                return true;
            return false;
        }
        public bool IsEmpty(Idx2 idx) { return IsEmpty(idx.y, idx.x); }

        public double GetValue(int row, int col)
        {
            if (IsEmpty(row, col))
                return double.NaN;
            return ((Rows[row] as Hashtable)[col] as Cell).Value;
        }
        /// <summary>
        /// Returns first Pt3 in the cell
        /// </summary>
        public Pt3 GetPt3(int row, int col)
        {
            if (IsEmpty(row, col))
                return null;
            Cell c = (Rows[row] as Hashtable)[col] as Cell;
            return c[0] as Pt3;
        }
        /// <summary>
        /// Get array of Points in the cell
        /// </summary>
        /// <param name="row">grid integer row index</param>
        /// <param name="col">grid integer column index</param>
        /// <returns>List of Ptr in the cell</returns>
        public ArrayList GetObjects(int row, int col)
        {
            if (!Rows.ContainsKey(row))
                return null;
            if (!(Rows[row] as Hashtable).ContainsKey(col))
                return null;
            return (Rows[row] as Hashtable)[col] as ArrayList;
        }
        public ArrayList GetObjects(Idx2 idx) { return GetObjects(idx.y, idx.x); }
        /// <summary>
        /// Access a cell
        /// </summary>
        /// <param name="idx">2-dimensional index by rows and columns</param>
        /// <returns>Cell reference</returns>
        protected Cell GetCell(Idx2 idx)
        {
            if (!Rows.ContainsKey(idx.y))
                return null;
            if (!(Rows[idx.y] as Hashtable).ContainsKey(idx.x))
                return null;
            return (Rows[idx.y] as Hashtable)[idx.x] as Cell;
        }
        /// <summary>
        /// Get MBR of the cell
        /// </summary>
        public MBR GetCellMBR(int col, int row)
        {
            MBR r = new MBR();
            r.xmin = mbr.xmin + col * CellWidth;
            r.xmax = r.xmin + CellWidth;
            r.ymin = mbr.ymin + row * CellHeight;
            r.ymax = r.ymin + CellHeight;
            return r;
        }

        private double _MinVal;
        public double MinVal { get { return _MinVal; } }
        private double _MaxVal;
        public double MaxVal { get { return _MaxVal; } }

        /// <summary>
        /// Average the spatial data over cells
        /// </summary>
        public void AverageOverCells()
        {
            foreach (Hashtable lst in Rows.Values)
                foreach (Cell c in lst.Values)
                    if (c.Count > 1)
                    {
                        double sum = 0;
                        foreach (Pt3 pt in c)
                            sum += pt.z;
                        Pt3 averagedPt3 = new Pt3(GetCellCenter(c));
                        averagedPt3.z = sum / c.Count;
                        c.Clear();
                        c.Add(averagedPt3);
                    }
        }

        private void Create(MBR AnMBR, double ACellWidth, double ACellHeight)
        {
            CellWidth = ACellWidth;
            CellHeight = ACellHeight;

            _ColumnCount = (int)Math.Ceiling((AnMBR.Width / CellWidth));
            _RowCount = (int)Math.Ceiling((AnMBR.Height / CellHeight));

            mbr = new MBR(AnMBR.Min);
            mbr.xmax += (CellWidth * _ColumnCount);
            mbr.ymax += (CellHeight * _RowCount);

            Rows = new Hashtable();
        }

        public int SelectAround(Pt p)
        {
            Cell c = GetCell(p);
            if (c != null)
            {
                _Selection = new SuperCell(c);
                return _Selection.Count;
            }
            if (_Selection != null)
                _Selection.Clear();
            return 0;
        }

        private int GetColumnIdx(double x)
        {
            int ColumnN = (int)Math.Floor((x - mbr.xmin) / CellWidth);
            if (ColumnN >= 0 && ColumnN < _ColumnCount)
                return ColumnN;
            return -1; // out of the grid: Add rejects it
        }
        private int GetRowIdx(double y)
        {
            int RowN = (int)Math.Floor((y - mbr.ymin) / CellHeight);
            if (RowN >= 0 && RowN < _RowCount)
                return RowN;
            return -1; // out of the grid: Add rejects it
        }
        private Idx2 GetIdx(Pt p)
        {
            return new Idx2(GetColumnIdx(p.x), GetRowIdx(p.y));
        }
        private Cell GetCell(Pt p)
        {
            Idx2 idx = GetIdx(p);
            if (!idx.IsValid)
                return null;

            if (Rows[idx.y] == null)
                return null;
            if ((Rows[idx.y] as Hashtable).ContainsKey(idx.x))
                return (Rows[idx.y] as Hashtable)[idx.x] as Cell; ;
            return null;
        }
        private MBR GetCellMBR(Cell c)
        {
            MBR r = new MBR();
            r.xmin = mbr.xmin + c.Column * CellWidth;
            r.xmax = r.xmin + CellWidth;
            r.ymin = mbr.ymin + c.Row * CellHeight;
            r.ymax = r.ymin + CellHeight;
            return r;
        }

        private Pt GetCellCenter(Cell c)
        {
            return GetCellMBR(c).Center;
        }

        private Idx2 GetFirstBoundaryPoint()
        {
            Idx2 idx = new Idx2(0, RowCount/2);
            while (IsEmpty(idx) && idx.x < ColumnCount)
                idx.GoRight();
            if (!IsEmpty(idx))
                return idx;
            else
                return null;
        }

        private Idx2 StartPoint;
        int Dir;

        public ArrayList GetOuterBoundary()
        {
            StartPoint = GetFirstBoundaryPoint();
            if (StartPoint == null)
                return null;

            ArrayList Boundary = new ArrayList();
            Boundary.Add(StartPoint);

            Idx2 NextPoint = StartPoint;
            do
            {
            } while (NextPoint!= StartPoint);

            return null;
        }

        public class Cell : ArrayList,ISpatialData
        {
            private Grid _Master;
            public Grid Master { get { return _Master; } }
            public int Row;
            public int Column;
            public MBR Mbr { get { return _Master.GetCellMBR(this); } }
            public Idx2 Idx { get { return new Idx2(Column, Row); } }
            private Cell() { }
            public Cell(Grid AMaster,int AColumn, int ARow)
            {
                _Master = AMaster;
                Row = ARow;
                Column = AColumn;
            }
            /// <summary>
            /// Returns the average data value stored in a cell
            /// </summary>
            /// <returns>Average measured value or double.NaN if the cell is empty</returns>
            public double Value
            {
                get {
                    if (Count == 0)
                        return double.NaN;
                    if (Count == 1)
                        return (this[0] as Pt3).z;
                    double sum = 0;
                    foreach (Pt3 p in this)
                        sum += p.z;
                    return sum / Count;
                }
            }

            IEnumerator<Pt3> IEnumerable<Pt3>.GetEnumerator()
            {
                return new CellPt3Enum(this);
            }
            public class CellPt3Enum : IEnumerator<Pt3>
            {
                private int idx;
                private Cell cell;
                public CellPt3Enum(Cell ACell) { cell = ACell; idx = -1; }
                public bool MoveNext()
                {
                    idx++;
                    return idx < cell.Count;
                }
                public object Current
                {
                    get { return cell[idx]; }
                }
                Pt3 IEnumerator<Pt3>.Current
                {
                    get { return cell[idx] as Pt3; }
                }
                public void Reset() { idx = -1; }
                public void Dispose() { cell = null; }
            }
        }

        /// <summary>
        /// Internal class to operate with cell and its neighbors, like with a single object
        /// </summary>
        private class SuperCell : ISpatialData
        {
            private Grid _Master;
            
            protected ArrayList Cells;
            
            private int _Count;
            public int Count { get { return _Count; } }

            private MBR _Mbr;
            public MBR Mbr { get { return _Mbr; } }


            private SuperCell() { }
            public SuperCell(Cell c)
            {
                _Master = c.Master;
                Cells = new ArrayList();
                _Count = 0;

                AddCell(c);

                Idx2 index = c.Idx;
                index.GoLeft();
                AddCell(_Master.GetCell(index));
                index.GoUp();
                AddCell(_Master.GetCell(index));
                index.GoRight();
                AddCell(_Master.GetCell(index));
                index.GoRight();
                AddCell(_Master.GetCell(index));
                index.GoDown();
                AddCell(_Master.GetCell(index));
                index.GoDown();
                AddCell(_Master.GetCell(index));
                index.GoLeft();
                AddCell(_Master.GetCell(index));
                index.GoLeft();
                AddCell(_Master.GetCell(index));
            }

            private void AddCell(Cell c)
            {
                if (c != null)
                {
                    Cells.Add(c);
                    if (_Mbr == null)
                        _Mbr = c.Mbr;
                    else
                        _Mbr.Update(c.Mbr);
                    _Count += c.Count;
                }
            }

            public void Clear()
            {
                Cells.Clear();
                _Count = 0;
                _Mbr = new MBR();
            }

            #region ISpatialData Members

            IEnumerator<Pt3> IEnumerable<Pt3>.GetEnumerator()
            {
                return new ESCellPt3Enum(this);
            }
            public IEnumerator GetEnumerator()
            {
                return new ESCellPt3Enum(this);
            }

            public class ESCellPt3Enum : IEnumerator<Pt3>
            {
                Idx2 i2;
                private SuperCell sc;
                public ESCellPt3Enum(SuperCell ACell) { 
                    sc = ACell; 
                    i2 = new Idx2(); 
                    i2.Invalidate(); 
                }
                #region IEnumerator Members

                public bool MoveNext()
                {
                    if (!i2.IsValid)
                        i2.Reset();
                    else
                        if (i2.x < sc.Cells.Count)
                            i2.y++;

                    if (i2.x < sc.Cells.Count && i2.y >= (sc.Cells[i2.x] as Cell).Count)
                    {
                        i2.y = 0;
                        i2.x++;
                    }
                    return i2.x < sc.Cells.Count;
                }
                public object Current
                {
                    get { return (sc.Cells[i2.x] as Cell)[i2.y]; }
                }
                Pt3 IEnumerator<Pt3>.Current
                {
                    get { return (sc.Cells[i2.x] as Cell)[i2.y] as Pt3; }
                }
                public void Reset() { i2.Invalidate(); }
                public void Dispose(){ sc = null; }
                #endregion
            }
            #endregion
        }

    }
}
