/*
 * Base class for visible map layers. It holds the fields behind the shared interface properties:
 * identity, tag, metadata, owning map, name, renderer name and the visible, editable and
 * selectable flags. Subclasses supply the WGS bounding box and the transform from WGS. Load and
 * Save return 0 unless overridden, and SelectAt throws unless a subclass overrides it.
 */
using System;

namespace Fenleza.Map
{
	public abstract class VisibleLayer: IMapVisibleLayer, ISpatial
	{
    protected System.Guid _UID;
    protected object _Tag;
    protected MapMetaData _MetaData;
    /// <summary>
    /// A layer that never sets a name reports this default.
    /// </summary>
    protected string _Name = "Root Map";
    protected string _Renderer = "Default";
    protected IMapLayer _Map;
    protected bool _Visible;
    protected bool _Editable;
    protected bool _Selectable;
		public abstract MBR MbrWGS{get;}
		public abstract Transform FromWGS{get;}
    // []Interface properties implementation
    public virtual Guid UID
    {
      get{ return _UID;}
      set{ _UID = value;}
    }
    //IMapLayer
    public object Tag
    {
      get{ return _Tag;}
      set{ _Tag = value;}
    }
    //IMapLayerMeta
    public MapMetaData MetaData
    {
      get { return _MetaData;}
      set { _MetaData = value;}
    }
    public IMapLayer Map
    {
      get{ return _Map;}
      set{ _Map = value;}
    }

		public virtual string Name
		{
			get{ return _Name;}
			set{ _Name = value;}
		}

		public virtual string Renderer
		{
			get{ return _Renderer;}
			set{ _Renderer = value;}
		}

    public virtual object Instance
    {
      // Instance returns the layer object itself.
      get{ return this;}
    }

    public virtual int Load( string fn)
    {return 0;}

    public virtual int Save( string fn)
    {return 0;}

    //[] IMapVisibleLayer implementation
    public bool Editable
    {
      get{ return _Editable;}
      set{ _Editable = value;}
    }

    public bool Visible
    {
      get{ return _Visible;}
      set{ _Visible = value;}
    }

    public bool Selectable
    {
      get{ return _Selectable;}
      set{ _Selectable = value;}
    }

		public virtual object SelectAt( Pt AWGSPos)
		{
			// Subclasses must override SelectAt; the base call throws on every use.
			throw new Exception( "Virtual Function SelectAt is not implemented in the Inherited Calss");
		}
	}
}
