/*
 * Stand-in for the Geotools ShapefileDataReader that 021 TrimbleImporter reads Track3D point
 * shapefiles with: the header's shape type, the .dbf header (field names and dBase type letters),
 * and record by record CurrentData (an ArrayList: the shape, then the field values in .dbf order)
 * and CurrentShape. Shapes come as the program's own points: Pt for Point, Pt3 (z = measure) for
 * PointM, Pt4 (z, m) for PointMZ. Reads through NetTopologySuite.IO.Esri.Shapefile.
 */
using System;
using System.Collections;
using Fenleza.Map;
using Geotools.Shape;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using NtsShapefile = NetTopologySuite.IO.Esri.Shapefile;
using NtsShapeType = NetTopologySuite.IO.Esri.ShapeType;

namespace Geotools.IO
{
	public class ShapefileHeader
	{
		public ShapeType ShapeType;
	}

	public class DbaseFieldDescriptor
	{
		public string Name;
		/// <summary>dBase type letter: C, N, F, D or L.</summary>
		public char DbaseType;
	}

	public class DbaseFileHeader
	{
		public DbaseFieldDescriptor[] Fields;
		public int NumFields { get { return Fields.Length; } }
	}

	public class ShapefileDataReader
	{
		ShapefileReader _Reader;
		ShapefileHeader _ShapeHeader = new ShapefileHeader();
		DbaseFileHeader _DbaseHeader = new DbaseFileHeader();
		ArrayList _CurrentData;

		public ShapefileHeader ShapeHeader { get { return _ShapeHeader; } }
		public DbaseFileHeader DbaseHeader { get { return _DbaseHeader; } }
		public int RecordCount { get { return _Reader.RecordCount; } }
		public bool IsClosed { get { return _Reader == null; } }
		public object CurrentData { get { return _CurrentData; } }
		public object CurrentShape { get { return _CurrentData == null ? null : _CurrentData[0]; } }

		public ShapefileDataReader(string AFileName)
		{
			_Reader = NtsShapefile.OpenRead(AFileName);
			switch (_Reader.ShapeType)
			{
				case NtsShapeType.Point: _ShapeHeader.ShapeType = ShapeType.Point; break;
				case NtsShapeType.PointM: _ShapeHeader.ShapeType = ShapeType.PointM; break;
				case NtsShapeType.PointZM: _ShapeHeader.ShapeType = ShapeType.PointMZ; break;
				default: _ShapeHeader.ShapeType = ShapeType.Undefined; break;
			}
			_DbaseHeader.Fields = new DbaseFieldDescriptor[_Reader.Fields.Count];
			for (int i = 0; i < _Reader.Fields.Count; i++)
			{
				_DbaseHeader.Fields[i] = new DbaseFieldDescriptor();
				_DbaseHeader.Fields[i].Name = _Reader.Fields[i].Name;
				_DbaseHeader.Fields[i].DbaseType = (char)(byte)_Reader.Fields[i].FieldType;
			}
		}

		/// <summary>Moves to the next record; false past the last one.</summary>
		public bool Read()
		{
			_CurrentData = null;
			if (!_Reader.Read())
				return false;
			_CurrentData = new ArrayList();
			_CurrentData.Add(ToShape(_Reader.Geometry as NetTopologySuite.Geometries.Point));
			for (int i = 0; i < _Reader.Fields.Count; i++)
			{
				object v = _Reader.Fields[i].Value;
				if (v == null)
					v = DBNull.Value;
				else if (_Reader.Fields[i].FieldType == DbfType.Numeric || _Reader.Fields[i].FieldType == DbfType.Float)
					v = Convert.ToDouble(v);
				_CurrentData.Add(v);
			}
			return true;
		}

		Pt ToShape(NetTopologySuite.Geometries.Point p)
		{
			if (p == null)
				return null;
			switch (_ShapeHeader.ShapeType)
			{
				case ShapeType.PointM: return new Pt3(p.X, p.Y, p.M);
				case ShapeType.PointMZ: return new Pt4(p.X, p.Y, p.Z, p.M);
				default: return new Pt(p.X, p.Y);
			}
		}

		public void Close()
		{
			if (_Reader != null)
				_Reader.Dispose();
			_Reader = null;
		}
	}
}
