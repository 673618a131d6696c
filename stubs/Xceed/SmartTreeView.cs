/*
 * Stands in for Xceed SmartUI's tree view: SmartTreeView is a WinForms TreeView and Node a
 * TreeNode; a sorted tree keeps every level in text order. A mouse press selects the node under
 * the pointer (any button) and then raises that node's MouseDown; a double click on a node raises
 * ItemDoubleClick. Node images go into an image list the tree builds as they come, with a blank
 * image first for the nodes that have none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;

namespace Xceed.SmartUI
{
  public delegate void SmartItemEventHandler( object sender, SmartItemEventArgs e );

  public class SmartItemEventArgs : EventArgs
  {
  }
}

namespace Xceed.SmartUI.Controls.TreeView
{
  /// <summary>The child nodes of a tree or of a node.</summary>
  public class NodeCollection : IEnumerable
  {
    private readonly TreeNodeCollection m_nodes;

    internal NodeCollection( TreeNodeCollection nodes )
    {
      m_nodes = nodes;
    }

    public int Count
    {
      get { return m_nodes.Count; }
    }

    public Node this[ int index ]
    {
      get { return ( Node )m_nodes[ index ]; }
    }

    public void Add( Node node )
    {
      m_nodes.Add( node );
      SmartTreeView tree = node.TreeView as SmartTreeView;
      if( tree != null )
      {
        tree.ShowImages( node );
        // A branch built before it joined the tree is sorted with the rest.
        if( tree.Sorted )
          tree.Sort();
      }
    }

    public void Clear()
    {
      m_nodes.Clear();
    }

    public IEnumerator GetEnumerator()
    {
      return m_nodes.GetEnumerator();
    }
  }

  public class Node : TreeNode
  {
    private Image m_image;

    public event MouseEventHandler MouseDown;

    public Node( string text ) : base( text )
    {
      Items = new NodeCollection( Nodes );
    }

    public NodeCollection Items { get; private set; }

    public Font Font
    {
      get { return NodeFont; }
      set { NodeFont = value; }
    }

    public Image Image
    {
      get { return m_image; }
      set
      {
        m_image = value;
        SmartTreeView tree = TreeView as SmartTreeView;
        if( tree != null )
          tree.ShowImages( this );
      }
    }

    public bool Expanded
    {
      get { return IsExpanded; }
      set
      {
        if( value )
          Expand();
        else
          Collapse();
      }
    }

    public void Select()
    {
      if( TreeView != null )
        TreeView.SelectedNode = this;
    }

    internal void OnMouseDown( MouseEventArgs e )
    {
      if( MouseDown != null )
        MouseDown( this, e );
    }
  }

  public class SmartTreeView : System.Windows.Forms.TreeView, ISupportInitialize
  {
    private readonly Dictionary<Image, int> m_imageIndexes = new Dictionary<Image, int>();

    public event SmartItemEventHandler ItemDoubleClick;

    public SmartTreeView( IContainer container )
    {
      container.Add( this );
      Items = new NodeCollection( Nodes );
    }

    public NodeCollection Items { get; private set; }

    public Node SelectedItem
    {
      get { return SelectedNode as Node; }
      set { SelectedNode = value; }
    }

    public void BeginInit()
    {
      BeginUpdate();
    }

    public void EndInit()
    {
      EndUpdate();
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      Node node = GetNodeAt( e.Location ) as Node;
      if( node != null )
        SelectedNode = node;
      base.OnMouseDown( e );
      if( node != null )
        node.OnMouseDown( e );
    }

    protected override void OnNodeMouseDoubleClick( TreeNodeMouseClickEventArgs e )
    {
      base.OnNodeMouseDoubleClick( e );
      if( ( e.Node is Node ) && ( ItemDoubleClick != null ) )
        ItemDoubleClick( this, new SmartItemEventArgs() );
    }

    /// <summary>Shows the images of a node and of all nodes below it.</summary>
    internal void ShowImages( Node node )
    {
      if( node.Image != null )
      {
        int index;
        if( !m_imageIndexes.TryGetValue( node.Image, out index ) )
        {
          if( ImageList == null )
          {
            ImageList = new ImageList();
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add( new Bitmap( ImageList.ImageSize.Width, ImageList.ImageSize.Height ) );
          }
          index = ImageList.Images.Count;
          ImageList.Images.Add( node.Image );
          m_imageIndexes.Add( node.Image, index );
        }
        node.ImageIndex = index;
        node.SelectedImageIndex = index;
      }
      else if( ImageList != null )
      {
        node.ImageIndex = 0;
        node.SelectedImageIndex = 0;
      }

      foreach( TreeNode child in node.Nodes )
      {
        if( child is Node )
          ShowImages( ( Node )child );
      }
    }
  }
}
