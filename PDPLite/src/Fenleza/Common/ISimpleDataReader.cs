using System;

namespace Fenleza.Common
{
	/// <summary>
	/// Simple Data Reader values type.
	/// </summary>
  public enum SDRType {sdrInt, sdrDouble, sdrString, sdrObject}

	/// <summary>
	/// Simple Data Reader interface.
	/// </summary>
  public interface ISimpleDataReader
	{
		/// <summary>
		/// SDR columns. 
		/// </summary>
		SDRColumn[]  Columns{get;}
		/// <summary>
		/// Number of columns.
		/// </summary>
		int ColumnCount {get;}
		/// <summary>
		/// Current record.
		/// </summary>
		object[] CurrentRow{get;}
		/// <summary>
		/// Return SDR source. 
		/// </summary>
		string Source {get;}

		/// <summary>
		/// Open file with data (CSV, dBase, etc.)  
		/// </summary>
		/// <param name="ASource">Name data source.</param>
		/// <returns>0 - no error; 1 - file not found; 2 - invalid format.</returns>
		int  Connect(string ASource);
		/// <summary>
		/// Move to next record.
		/// </summary>
		/// <returns>True if file not terminated; False otherwise.</returns>
		bool MoveNext();
		/// <summary>
		/// Reset reading to the first record.  
		/// </summary>
		void Reset();
		/// <summary>
		/// Close reader.  
		/// </summary>
		void Close();
		/// <summary>
		/// Return column type.
		/// </summary>
		/// <param name="AColumnName">Column name.</param>
		/// <returns>Column type.</returns>
		SDRType TypeOf(string AColumnName);
		/// <summary>
		/// Return index of column.
		/// </summary>
		/// <param name="AColumnName">Column name.</param>
		/// <returns>Index of column in Columns array.</returns>
		int IndexOf(string AColumnName);
		/// <summary>
		/// Identify columns of AType type.
		/// </summary>
		/// <param name="ADataType">Data type.</param>
		/// <returns>Array of columns with AType type.</returns>
		string[] ColumnsOf(SDRType ADataType);
	}
}
