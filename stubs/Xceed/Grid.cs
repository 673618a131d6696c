/*
 * Stands in for Xceed Grid as the column mapper uses it: GridControl is a WinForms DataGridView,
 * Column a text column named after its caption, DataRow a grid row whose cells take values. The
 * fixed header rows decide whether the column headers show: they do while a visible column manager
 * row is among them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Grid
{
  public class GridControl : DataGridView, ISupportInitialize
  {
    public GridControl()
    {
      RowTemplate = new DataRow();
      DataRowTemplateStyles = new List<VisualGridElementStyle>();
      FixedHeaderRows = new List<Row>();
      DataRows = new DataRowList( this );
    }

    public DataRow DataRowTemplate
    {
      get { return RowTemplate as DataRow; }
      set { RowTemplate = value; }
    }

    public List<VisualGridElementStyle> DataRowTemplateStyles { get; private set; }

    public List<Row> FixedHeaderRows { get; private set; }

    public DataRowList DataRows { get; private set; }

    public void BeginInit()
    {
      SuspendLayout();
    }

    public void EndInit()
    {
      ColumnHeadersVisible = FixedHeaderRows.Exists( row => ( row is ColumnManagerRow ) && row.Visible );
      ResumeLayout();
    }
  }

  public class DataRowList
  {
    private readonly GridControl m_grid;

    internal DataRowList( GridControl grid )
    {
      m_grid = grid;
    }

    /// <summary>Adds a row made from the grid's row template and returns it.</summary>
    public DataRow AddNew()
    {
      return ( DataRow )m_grid.Rows[ m_grid.Rows.Add() ];
    }
  }

  public class Column : DataGridViewTextBoxColumn
  {
    public Column( string fieldName )
    {
      Name = fieldName;
      HeaderText = fieldName;
    }
  }

  public class DataRow : DataGridViewRow, ISupportInitialize
  {
    public void BeginInit() {}

    public void EndInit() {}
  }

  public class VisualGridElementStyle
  {
  }

  public class Row
  {
    public Row()
    {
      Visible = true;
    }

    public bool Visible { get; set; }
  }

  public class GroupByRow : Row
  {
  }

  public class ColumnManagerRow : Row, ISupportInitialize
  {
    public void BeginInit() {}

    public void EndInit() {}
  }

  public class DetailGrid : ISupportInitialize
  {
    public void BeginInit() {}

    public void EndInit() {}
  }
}
