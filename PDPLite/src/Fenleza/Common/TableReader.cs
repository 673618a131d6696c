/*
 * Reads a DataTable row by row through ISimpleDataReader: a cursor starts before the first row,
 * MoveNext steps it and CurrentRow returns that row's values, while Columns holds the names and
 * types mapped once in the constructor.
 */
using System;
using System.Data;

namespace Fenleza.Common
{
	#region TableReader
	public class TableReader :  ISimpleDataReader
	{
		private DataTable Src;
		private int RowIdx;
		
		private SDRColumn[] _Columns;
		public SDRColumn[] Columns
		{
			get { return _Columns; }
		}
		
		public int ColumnCount
		{
			get { return Src.Columns.Count; } 
		}

		public object[] CurrentRow
		{
			get { return Src.Rows[RowIdx].ItemArray; }
		}

		public string Source
		{
			get { return "DataTable://" + Src.TableName; } 
		}
		
		public TableReader(DataTable ATable)
		{
			Src = ATable;
			// -1 means before the first row; CurrentRow throws until MoveNext has returned true.
			RowIdx = -1;
			_Columns = new SDRColumn[ATable.Columns.Count];
			for ( int i = 0 ; i < ColumnCount ; i ++ ) {
				SDRType ColType;
				// Double and Single map to sdrDouble, Int32 to sdrInt, and every other type, such
				// as Int64, Decimal or DateTime, to sdrString.
				switch ( ATable.Columns[i].DataType.Name )
				{
				case "Double":
				case "Single":
					ColType = SDRType.sdrDouble;
					break;
					
				case "Int32":
					ColType = SDRType.sdrInt;
					break;
					
				default:
					ColType = SDRType.sdrString;
					break;
				}
				_Columns[i] = new SDRColumn(Src.Columns[i].ColumnName, ColType);
			}

		}

		/// <summary>
		/// ASource is ignored; this only rewinds, like Reset.
		/// </summary>
		public int Connect(string ASource)
		{
			RowIdx = -1;
			return 0; 
		}
		public bool MoveNext()
		{
			RowIdx ++ ;
			if ( RowIdx < Src.Rows.Count ) {
				return true;
			} else {
				return false;
			}
		}
		public void Reset()
		{ 
			RowIdx = -1; 
		}
		public void Close()
		{ 
		}
		public SDRType TypeOf(string AColumnName)
		{ 
			throw new Exception("Not Implemented Feature");
		}
		/// <summary>
		/// -1 when no column has that name.
		/// </summary>
		public int IndexOf(string AColumnName)
		{
			return Src.Columns.IndexOf(AColumnName);
		}
		public string[] ColumnsOf(SDRType ADataType)
		{ 
			throw new Exception("Not Implemented Feature");
		}
	}
	#endregion
}
