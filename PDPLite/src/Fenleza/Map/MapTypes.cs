/*
 * Supplies small value and helper types shared by the map layers: a half-open numeric interval, an
 * angle kept in radians, drawing styles, and typed metadata properties kept in an ordered table
 * keyed by signature. Named nodes form a tree whose signatures join the names along the path from
 * the root, held in collections that keep order beside a name lookup. MapImage is a raster layer
 * with a WGS rectangle and a transform into map units. Its pixel helpers read and write single
 * palette indices through locked bitmap data, and the resampler uses them to build a scaled copy.
 * FormatProvider is the base for importers and exporters that work on a MapGroup.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Fenleza.Map
{
    #region Data Types
    /// <summary>
    /// The two-value constructor orders its arguments, so Min &lt;= Max holds after construction. A
    /// range built from one value has zero size and contains nothing, because Inside needs x &lt;
    /// Max: DataRange(5).Inside(5) is false.
    /// </summary>
    public class DataRange
    {
        // Represents a range of values [Min; Max). That is, including Min and not including Max
        public double Min;
        public double Max;
        // Size
        public double Size { get { return Max - Min; } }
        // Center
        public double Center { get { return (Max + Min) / 2; } }
        // Created from nothing
        public DataRange() { }
        // Created from a single value
        public DataRange(double x) { Min = x; Max = x; } // Has zero size
        // Created from two values
        public DataRange(double x1, double x2) { Min = Math.Min(x1, x2); Max = Math.Max(x1, x2); }
        /// <summary>
        /// Example: new DataRange(3, 1) becomes 1..3; Inside(1) is true and Inside(3) is false.
        /// </summary>
        public bool Inside(double x) { return (x >= Min) && (x < Max); }
        /// <summary>
        /// The int is promoted to double, so the same half-open rule applies.
        /// </summary>
        public bool Inside(int x) { return (x >= Min) && (x < Max); }
        /// <summary>
        /// Exact complement of Inside for any x.
        /// </summary>
        public bool Outside(double x) { return (x < Min) || (x >= Max); }
        /// <summary>
        /// Widens the range to reach x. Because Max is exclusive, x is still outside after Update
        /// when it became the new Max: 0..10 updated with 12 gives 0..12, and Inside(12) is false.
        /// A range built with the parameterless constructor starts at 0..0, so Update(5) gives
        /// 0..5.
        /// </summary>
        public void Update(double x) { if (x < Min) Min = x; if (x > Max) Max = x; }

        /// <summary>
        /// Adjacent range of the same size: for 2..5, Next gives 5..8 and Prev gives -1..2.
        /// </summary>
        private DataRange Next() { return new DataRange(Max, Max + this.Size); }
        private DataRange Prev() { return new DataRange(Min - this.Size, Min); }

        public override string ToString() { return Min.ToString() + ".." + Max.ToString(); }

        /// <summary>
        /// Value equality on both bounds; any object that is not a DataRange, null included,
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DataRange) { DataRange r = (obj as DataRange); return (r.Min == Min) && (r.Max == Max); }
            else return false;
        }

        /// <summary>
        /// XOR of the bound hashes, so ranges that are equal under Equals hash alike.
        /// </summary>
        public override int GetHashCode() { return Min.GetHashCode() ^ Max.GetHashCode(); }

        public static DataRange operator +(DataRange r, double d)
        {
            return new DataRange(r.Min + d, r.Max + d);
        }
        public static DataRange operator -(DataRange r, double d)
        {
            return new DataRange(r.Min - d, r.Max - d);
        }
        /// <summary>
        /// The result goes through the two-value constructor, which reorders the bounds, so a
        /// negative factor still yields Min &lt;= Max: 1..3 times -2 gives -6..-2. The same holds
        /// for division by a negative number.
        /// </summary>
        public static DataRange operator *(DataRange r, double d)
        {
            return new DataRange(r.Min * d, r.Max * d);
        }
        public static DataRange operator /(DataRange r, double d)
        {
            return new DataRange(r.Min / d, r.Max / d);
        }

        /// <summary>
        /// The casts to object compare references directly instead of calling this operator again.
        /// Two nulls are equal; one null against a range is not.
        /// </summary>
        public static bool operator ==(DataRange r1, DataRange r2)
        {
            if (((object)r1 != null) && ((object)r2 != null)) return (r1.Min == r2.Min) && (r1.Max == r2.Max);
            if (((object)r1 == null) && ((object)r2 == null)) return true;
            return false;
        }
        /// <summary>
        /// Mirror of ==, with the same null handling.
        /// </summary>
        public static bool operator !=(DataRange r1, DataRange r2)
        {
            if (((object)r1 != null) && ((object)r2 != null)) return (r1.Min != r2.Min) || (r1.Max != r2.Max);
            if (((object)r1 == null) && ((object)r2 == null)) return false;
            return true;
        }

        public DataRange Clone() { return new DataRange(this.Min, this.Max); }
    }
    #endregion

    #region NamedNodeCollection
    /// <summary>
    /// Names are kept in insertion order in _Names and the nodes are looked up by name in _Nodes,
    /// so the integer indexer follows the name order. On a duplicate name Hashtable.Add throws
    /// ArgumentException.
    /// </summary>
    public class NamedNodeCollection
    {
        private ArrayList _Names = new ArrayList();
        private Hashtable _Nodes = new Hashtable();
        public int Count { get { return _Names.Count; } }
        public NamedNode this[int idx] { get { return _Nodes[_Names[idx] as string] as NamedNode; } }
        /// <summary>
        /// A missing name gives null, because Hashtable returns null for an absent key.
        /// </summary>
        public NamedNode this[string AName] { get { return _Nodes[AName] as NamedNode; } }
        public void Add(NamedNode ANode)
        {
            _Names.Add(ANode.Name);
            _Nodes.Add(ANode.Name, ANode);
        }
        /// <summary>
        /// Matches by name, not by reference.
        /// </summary>
        public bool Contains(NamedNode ANode) { return _Names.Contains(ANode.Name); }
        public void Remove(string AName)
        {
            _Names.Remove(AName);
            _Nodes.Remove(AName);
        }
        /// <summary>
        /// Only the name list is sorted, so this changes what the integer indexer returns; lookup
        /// by name is unaffected.
        /// </summary>
        public void Sort() { _Names.Sort(); }
        public void Clear()
        {
            _Names.Clear();
            _Nodes.Clear();
        }
    }
    #endregion

    #region Map Image Resampler
    public static class MapImageResampler
    {
        #region Image resampler
        /// <summary>
        /// Nearest-neighbour resampling of an 8-bit indexed image; any other pixel format throws.
        /// The new pixel size is the projected extent divided by the new scale: a 1000 x 500 m
        /// extent at 2 x 2 m per pixel gives a 500 x 250 image.
        /// </summary>
        public static MapImage Resample(MapImage AMapImage, Pt ANewScaleMPx)
        {
            if (AMapImage.Img.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                throw new System.Exception("Unsupported image format for image resampler: " + AMapImage.Img.PixelFormat.ToString());

            MBR MbrM = AMapImage.FromWGS.Direct(AMapImage.MbrWGS); // Note! Not currect, but good enough 
            Pt SizePx = MbrM.Size / ANewScaleMPx;

            MapImage rMapImg = new MapImage((int)Math.Round(SizePx.x), (int)Math.Round(SizePx.y), AMapImage.Img.PixelFormat);
            // The result keeps the source's WGS rectangle and transform, so it covers the same
            // area with a different number of pixels.
            rMapImg.SetMbrWGS(AMapImage.MbrWGS.Clone() as MBR);
            rMapImg.SetFromWGS(AMapImage.FromWGS.Clone() as TrSS);
            // The palette is shared so that the copied indices mean the same colours.
            rMapImg.Img.Palette = AMapImage.Img.Palette;

            System.Drawing.Imaging.BitmapData bmd1, bmd2;
            // Both images stay locked for the whole loop. UnlockBits releases the lock that each
            // image stored during its own LockBits call.
            bmd1 = AMapImage.LockBits();
            bmd2 = rMapImg.LockBits();
            // Source pixels per target pixel along each axis. With a source 1000 px wide and a
            // target 500 px wide, the step is 2, and target x = 3 reads source x = 6.
            Pt PtS1 = new Pt((double)AMapImage.Width / (double)rMapImg.Width, (double)AMapImage.Height / (double)rMapImg.Height);
            for (int x = 0; x < rMapImg.Img.Width; x++)
                for (int y = 0; y < rMapImg.Img.Height; y++)
                {
                    int xx = (int)(x * PtS1.x);
                    int yy = (int)(y * PtS1.y);
                    // Clamping keeps the truncated coordinates inside the source bitmap.
                    if (xx < 0) xx = 0;
                    if (xx >= AMapImage.Width) xx = AMapImage.Width - 1;

                    if (yy < 0) yy = 0;
                    if (yy >= AMapImage.Height) yy = AMapImage.Height - 1;

                    int idx = AMapImage.GetPixel(bmd1, xx, yy);
                    rMapImg.SetPixel(bmd2, x, y, idx);
                }
            AMapImage.UnlockBits();
            rMapImg.UnlockBits();

            // The copy gets its own UID, empty metadata and a name marked as resampled, and it
            // keeps the renderer and display flags of the source.
            rMapImg.UID = Guid.NewGuid();
            rMapImg.Tag = "";
            rMapImg.MetaData = new MapMetaData();
            rMapImg.Name = AMapImage.Name + " (Resampled)";
            rMapImg.Renderer = AMapImage.Renderer;
            rMapImg.Visible = AMapImage.Visible;
            rMapImg.Editable = AMapImage.Editable;
            rMapImg.Selectable = AMapImage.Selectable;

            return rMapImg;
        }
        #endregion
    }
    #endregion

    #region MapImage (thematic)
    /// <summary>
    /// Raster layer whose placement is given by a WGS rectangle and a transform into map units.
    /// GetPixel and SetPixel address one byte per pixel, so they match 8-bit indexed bitmaps.
    /// </summary>
    public class MapImage: VisibleLayer, IMapImage, IMapLayer, ISpatial
    {
        #region MBR & Geomapping
        private MBR _MbrWGS;
        public override MBR MbrWGS { get { return _MbrWGS; } }
        private Transform _FromWGS;
        public override Transform FromWGS { get { return _FromWGS; } }

        private System.Drawing.Bitmap _Img;
        public System.Drawing.Bitmap Img 
        { 
            get { return _Img; }
            set { _Img = value; }
        }

        /// <summary>
        /// Used by the resampler to give the new image the source's georeference.
        /// </summary>
        public void SetMbrWGS(MBR AnMBR) { _MbrWGS = AnMBR; }
        public void SetFromWGS(Transform ATransform) { _FromWGS = ATransform; }
        #endregion

        public int Width { get { return _Img.Width; } }
        public int Height { get { return _Img.Height; } }
        public MBR MbrPix { get { return new MBR(_Img.Width, _Img.Height); } }
        public Pt Size { get { return new Pt(_Img.Width, _Img.Height); } }

        /// <summary>
        /// Map units per pixel on each axis: the projected extent divided by the bitmap size. For
        /// example, 1000 m over 500 px gives 2.
        /// </summary>
        public Pt Resolution
        {
            get
            {
                MBR mbrM = _FromWGS.Direct(_MbrWGS); // Note! Not currect, but good enough!
                return (Pt)mbrM.Size / (Pt)this.Img.Size;
            }
        }
        /// <summary>
        /// Holds the data returned by LockBits until UnlockBits releases it, so only one lock
        /// through this pair can be open at a time.
        /// </summary>
        private System.Drawing.Imaging.BitmapData tmpBMD;

        /// <summary>
        /// The WGS rectangle stays null until SetMbrWGS is called.
        /// </summary>
        public MapImage(int width, int height) : base()
        {
            _Img = new System.Drawing.Bitmap(width, height);
            _FromWGS = new TrSS();
            _Name = "MapImage";
            _Renderer = "ImageRenderer";
            _UID = Guid.NewGuid();
        }

        /// <summary>
        /// Loads the bitmap from the file and derives the transform from the given WGS rectangle
        /// through ReferenceEllipsoid.
        /// </summary>
        public MapImage(String AFileName, MBR AnMbrWGS):base()
        {
            _Img = new System.Drawing.Bitmap(AFileName);
            _MbrWGS = AnMbrWGS;
            _FromWGS = ReferenceEllipsoid.GetTransform(AnMbrWGS);
            _Renderer = "ImageRenderer";
            _UID = Guid.NewGuid();
        }

        /// <summary>
        /// The pixel format is set explicitly, and this constructor is the one the resampler uses.
        /// </summary>
        public MapImage(int width, int height, System.Drawing.Imaging.PixelFormat pf)
            : base()
        {
            _Img = new System.Drawing.Bitmap(width, height, pf);
            _FromWGS = new TrSS();
            _Renderer = "ImageRenderer";
            _UID = Guid.NewGuid();
        }

        /// <summary>
        /// Copies pal's colours into the bitmap palette in order, then forces entry 255 to fully
        /// transparent white, so a 256th colour in pal is overwritten. Assigning the edited palette
        /// back to the bitmap is what applies the changes.
        /// </summary>
        public void SetPalette(IPalette pal)
        {
            System.Drawing.Imaging.ColorPalette p = _Img.Palette;
            for (int i = 0; i < pal.Count; i++) p.Entries.SetValue(pal[i], i);
            p.Entries.SetValue(System.Drawing.Color.FromArgb(0, 255, 255, 255), 255); // Transparent element in any palette
            _Img.Palette = p;
        }

        // Area of image part, filled with selected color
        public double AreaOf(System.Drawing.Color AColor)
        {
            // Find the index for passed color
            System.Drawing.Imaging.ColorPalette p = _Img.Palette;
            int idx = -1;
            // Takes the first palette index whose entry equals AColor under Color equality.
            for (int i = 0; i < p.Entries.Length; i++) if (p.Entries[i] == AColor) { idx = i; break; }
            // A colour that is not in the palette has no pixels, so the area is 0.
            if (idx < 0) return 0.0;

            int PxCount = 0;
            System.Drawing.Imaging.BitmapData data = _Img.LockBits(new System.Drawing.Rectangle(0, 0, _Img.Width, _Img.Height),
                System.Drawing.Imaging.ImageLockMode.ReadWrite, _Img.PixelFormat);
            // Counts the pixels that carry this index. The area is that count times the area of
            // one pixel from Resolution: at 2 x 2 m per pixel, 10 pixels give 40.
            for (int x = 0; x < _Img.Width; x++)
                for (int y = 0; y < _Img.Height; y++)
                    if (GetPixel(data, x, y) == idx) PxCount++;
            _Img.UnlockBits(data);
            if (PxCount == 0) return 0.0;

            Pt Res = Resolution;
            double PxArea = Res.x * Res.y;
            return PxArea * PxCount;
        }

        /// <summary>
        /// Collects the distinct palette indices in use, then turns them into distinct colours. It
        /// leaves out fully transparent entries and index 255, and several indices that share one
        /// colour give a single entry.
        /// </summary>
        public System.Drawing.Color[] GetSolidColors()
        {
            ArrayList idxs = new ArrayList();

            System.Drawing.Imaging.BitmapData data = _Img.LockBits(new System.Drawing.Rectangle(0,0,_Img.Width,_Img.Height),
                System.Drawing.Imaging.ImageLockMode.ReadWrite, _Img.PixelFormat);
            for (int x = 0; x < _Img.Width; x++)
                for (int y = 0; y < _Img.Height; y++)
                {
                    int intensity = GetPixel(data, x, y);
                    if (!idxs.Contains(intensity)) idxs.Add(intensity);
                }
            _Img.UnlockBits(data);

            System.Drawing.Imaging.ColorPalette p = _Img.Palette;
            ArrayList c = new ArrayList();
            foreach(int idx in idxs)
            {
                System.Drawing.Color clr = p.Entries[idx];
                if (!c.Contains(clr) && (clr.A > 0) && (idx < 255)) c.Add(clr);
            }

            System.Drawing.Color[] rc = new System.Drawing.Color[c.Count];
            for (int i = 0; i < c.Count; i++) rc[i] = (System.Drawing.Color)c[i];
            return rc;
        }
        public void SetPixel(System.Drawing.Imaging.BitmapData data, int x, int y, int idx)
        {
            // Byte address Scan0 + y * Stride + x. Stride is the row length in bytes, padding
            // included: with Stride 104, pixel (3, 2) is at offset 211.
            IntPtr pointer = new IntPtr(data.Scan0.ToInt64() + (((y * data.Stride)) + x));
            System.Runtime.InteropServices.Marshal.Copy(new byte[] { (byte)idx }, 0, pointer, 1);
        }
        public int GetPixel(System.Drawing.Imaging.BitmapData data, int x, int y)
        {
            // Same addressing as SetPixel; returns the palette index stored in that byte.
            IntPtr pointer = new IntPtr(data.Scan0.ToInt64() + ((y * data.Stride) + x));
            byte[] values = new byte[1];
            System.Runtime.InteropServices.Marshal.Copy(pointer, values, 0, 1);
            return values[0];
        }

        /// <summary>
        /// Locks the whole bitmap for reading and writing and keeps the data for UnlockBits.
        /// </summary>
        public System.Drawing.Imaging.BitmapData LockBits()
        {
            tmpBMD = _Img.LockBits(new System.Drawing.Rectangle(0,0,_Img.Width, _Img.Height), 
                System.Drawing.Imaging.ImageLockMode.ReadWrite, _Img.PixelFormat);
            return tmpBMD;
        }
        public void UnlockBits()
        {
            _Img.UnlockBits(tmpBMD);
            tmpBMD = null;
        }
    }
    #endregion
    /// <summary>
    /// Defaults to a black boundary that is drawn and a white fill that is not used; LineWidth
    /// starts at 0.
    /// </summary>
    public class StdPolygonStyle
    {
        public System.Drawing.Color BndColor;
        public System.Drawing.Color FillColor;
        public bool UseFill;
        public bool ShowBnd;
        public bool Highlight;
        public double LineWidth; // Map Units

        public StdPolygonStyle()
        {
            BndColor = System.Drawing.Color.Black;
            FillColor = System.Drawing.Color.White;
            UseFill = false;
            ShowBnd = true;
            Highlight = false;
        }
        /// <summary>
        /// The argument becomes the alpha of FillColor and the RGB part is kept, so 0 is fully
        /// transparent and 255 opaque. Color.FromArgb rejects values outside 0..255.
        /// </summary>
        public void SetFillTransparency(int ATransparency)
        {
            FillColor = System.Drawing.Color.FromArgb(ATransparency, FillColor);
        }

        public StdPolygonStyle Clone()
        {
            StdPolygonStyle rStyle = new StdPolygonStyle();
            rStyle.BndColor = this.BndColor;
            rStyle.FillColor = this.FillColor;
            rStyle.UseFill = this.UseFill;
            rStyle.ShowBnd = this.ShowBnd;
            rStyle.Highlight = this.Highlight;
            rStyle.LineWidth = this.LineWidth;
            return rStyle;
        }
    }
    #region MetaData
    /// <summary>
    /// Keys are kept in insertion order in a list, and the properties are looked up by signature in
    /// a hashtable. Setting through the integer indexer replaces the property stored under the
    /// existing key, even if the new property has another signature.
    /// </summary>
    public class MapMetaData
    {
        private Hashtable _Props;
        private ArrayList _Keys;
        public int Count { get { return _Keys.Count; } }
        public MapProperty this[int idx]
        {
            get { return _Props[_Keys[idx]] as MapProperty; }
            set { _Props[_Keys[idx]] = value; }
        }
        public MapProperty this[string str]
        {
            get { return _Props[str] as MapProperty; }
            // A new key is appended to the order, and an existing key keeps its place.
            set { if (!_Keys.Contains(str)) _Keys.Add(str); _Props[str] = value; }
        }
        public MapMetaData()
        {
            _Props = new Hashtable();
            _Keys = new ArrayList();
        }
        public bool Contains(string ASignature) { return _Keys.Contains(ASignature); }
        public bool Contains(MapProperty AProp) { return _Keys.Contains(AProp.Signature); }
        /// <summary>
        /// Throws on a signature that is already present. AddOrUpdate replaces the property
        /// instead.
        /// </summary>
        public void Add(MapProperty AProp)
        {
            if (_Keys.Contains(AProp.Signature)) throw new Exception("Map Properties Table already contains key " + AProp.Signature);
            _Keys.Add(AProp.Signature);
            _Props.Add(AProp.Signature, AProp);
        }
        public void AddOrUpdate(MapProperty AProp)
        {
            string key = AProp.Signature;
            if (_Keys.Contains(key))
            {
                _Props[key] = AProp;
            }
            else
            {
                _Keys.Add(key);
                _Props.Add(key, AProp);
            }
        }
        public void Remove(string AKey)
        {
            _Keys.Remove(AKey);
            _Props.Remove(AKey);
        }
        /// <summary>
        /// Sorts the key order only, which changes what the integer indexer returns.
        /// </summary>
        public void Sort() { _Keys.Sort(); }
        public void Clear()
        {
            _Keys.Clear();
            _Props.Clear();
        }
    }
    #endregion

    #region Base FormatProvider class
    /// <summary>
    /// Base for format handlers. Export and Import report Unsupported unless a subclass overrides
    /// them, and failures are described through ErrorMessage.
    /// </summary>
    public abstract class FormatProvider
    {
        protected string _ErrorMessage;

        public abstract string Version { get; }
        public abstract string Vendor { get; }
        public abstract string Description { get; }
        public abstract string FileFilter { get; }
        public abstract bool IsAble(FormatCaps fc);

        public string ErrorMessage { get { return _ErrorMessage; } }

        // Empty method:
        public virtual FormatResult Export(MapGroup AMap, string Dst)
        {
            return FormatResult.Unsupported;
        }

        // Empty method:
        public virtual FormatResult Import(MapGroup AMap, string Src)
        {
            return FormatResult.Unsupported;
        }

        /// <summary>
        /// Adds a counter until the name is free among the direct children of AMap: if "Roads" and
        /// "Roads (1)" are taken, the result is "Roads (2)".
        /// </summary>
        protected virtual string GetFreeLayerName(MapGroup AMap, string AName)
        {
            string buf = AName;
            int idx = 0;
            while (AMap.Contains(buf))
            {
                idx++;
                buf = AName + " (" + idx + ")";
            }
            return buf;
        }
    }
    #endregion
    public class SwathPolygonLayer : PolygonLayer
    {
        public double SwathWidth;

        public override string ToString()
        {
            return "Swath Polygons. Swath width = " + SwathWidth.ToString() + ", Count = " + this.Count;
        }
    }
    #region Point Style
    /// <summary>
    /// Defaults to a black cross with its boundary and label shown and no fill.
    /// </summary>
    public class StdPointStyle
    {
        public System.Drawing.Color BndColor;
        public System.Drawing.Color FillColor;
        public bool UseFill;
        public bool ShowBnd;
        public bool Highlight;
        public bool ShowLabel;
        public double LineWidth; // Map Units
        public PointFigure Figure;

        public StdPointStyle()
        {
            BndColor = System.Drawing.Color.Black;
            FillColor = System.Drawing.Color.White;
            UseFill = false;
            ShowBnd = true;
            Highlight = false;
            ShowLabel = true;
            Figure = PointFigure.Cross;
        }
    }
    #endregion

    #region NamedNode
    /// <summary>
    /// A node's signature joins the names from the root down with no separator: a root "A" with
    /// child "B" gives "AB". The parameterless constructor leaves the signature null.
    /// </summary>
    public class NamedNode
    {
        protected string _Signature;
        public string Signature { get { return _Signature; } }
        protected string _Name;
        public string Name { get { return _Name; } }
        public object Tag;
        protected NamedNode _Root;
        public NamedNode Root { get { return _Root; } }
        public bool IsRoot { get { return _Root == null; } }
        public bool IsLeaf;
        protected NamedNodeCollection _Leafs = new NamedNodeCollection();
        public NamedNodeCollection Leafs { get { return _Leafs; } }

        public NamedNode()
        {
            _Name = "";
        }
        public NamedNode(string AName)
        {
            _Name = AName;
            _Signature = AName;
        }
        /// <summary>
        /// Registers itself with ARoot, whose Add sets the same signature again.
        /// </summary>
        public NamedNode(NamedNode ARoot, string AName)
        {
            _Name = AName;
            _Root = ARoot;
            _Signature = ARoot._Signature + AName;
            ARoot.Add(this);
        }

        /// <summary>
        /// Only AChild's own signature is set; nodes already under AChild keep theirs.
        /// </summary>
        public virtual void Add(NamedNode AChild) 
        {
            _Leafs.Add(AChild);
            AChild._Signature = this._Signature + AChild.Name;
        }

        /// <summary>
        /// Walks the Root chain upward collecting names, then joins them from the outermost root
        /// down, which gives the same form as the constructors use.
        /// </summary>
        protected string CreateSignature()
        {
            ArrayList buf = new ArrayList();
            buf.Add(_Name);
            NamedNode n = _Root;
            while(n!= null)
            {
                buf.Add(n.Name);
                n = n.Root;
            }
            string rSig = "";
            for (int i = buf.Count - 1; i >= 0; i--)rSig += buf[i] as string;
            return rSig;
        }
    }
    #endregion

    #region MapProperty subclasses
    /// <summary>
    /// Holds a string value. Parse and Dump pass it through unchanged, and setting Value to
    /// something that is not a string throws InvalidCastException.
    /// </summary>
    public class MPStr : MapProperty
    {
        protected string _Val;
        public override object Value
        {
            set { _Val = (string)value; }
            get { return _Val; }
        }
        public override string DisplayVal { get { return _Val; } }

        public MPStr() : base() { }
        public MPStr(string ASignature, string AName, string ADescription)
        {
            Create(ASignature, AName, ADescription);
        }

        public MPStr(string ASignature, string AName, string ADescription, string AValue)
        {
            Create(ASignature, AName, ADescription);
            _Val = AValue;
        }

        public override void Parse(string AString)
        {
            _Val = AString;
        }
        public override string Dump()
        {
            return _Val;
        }
        public override string ToString()
        {
            return this.Name + " = " + _Val.ToString();
        }
    }
    public class MPUID : MapProperty
    {
        protected Guid _Val;
        public override object Value
        {
            set { _Val = (Guid)value; }
            get { return _Val; }
        }
        public override string DisplayVal { get { return this.Dump(); } }

        public MPUID() : base() { }
        public MPUID(string ASignature, string AName, string ADescription)
        {
            Create(ASignature, AName, ADescription);
        }

        public MPUID(string ASignature, string AName, string ADescription, Guid AValue)
        {
            Create(ASignature, AName, ADescription);
            _Val = AValue;
        }
        public override void Parse(string AString)
        {
            _Val = new Guid(AString);
        }
        public override string Dump()
        {
            // Uppercase GUID in braces. new Guid(string) accepts that form, so Parse reads back
            // what Dump writes.
            return "{" + _Val.ToString().ToUpper() + "}";
        }
        public override string ToString()
        {
            return this.Name + " = " + _Val.ToString();
        }
    }
    #endregion

    #region AngularVal
    /// <summary>
    /// Stores an angle in radians, always passed through Normalize, and offers it in radians, in
    /// degrees from -180 to 180, or in degrees from 0 to 360.
    /// </summary>
    public class AngularVal
    {
        private const double Pi = 3.141592653589793;  
        private const double Pi2 = 6.283185307179586; 
        private const double To_Deg = 57.29577951308232; 
        private const double To_Rad = 0.017453292519943295; 

        private double _Val; // in Radians!

        // In Radians -Pi..Pi
        public double RadVal
        {
            get { return _Val; }
            set { _Val = Normalize(value); }
        }

        // In Degrees -180..180
        public double DegVal
        {
            get { return _Val * To_Deg; }
            set { _Val = Normalize(value * To_Rad); }
        }

        // In Degrees 0..360
        public double Deg360
        {
            // Negative angles get 360 added: -90 degrees reads as 270.
            get { if (_Val >= 0.0) return _Val * To_Deg; else return 360.0 + _Val * To_Deg; }
            set { _Val = Normalize(value * To_Rad); }
        }

        public AngularVal() { }

        public AngularVal(double dx, double dy) { Create(dx, dy); }
        public AngularVal(Pt pFrom, Pt pTo) { Pt p = pTo - pFrom; Create(p.x, p.y); }

        /// <summary>
        /// Angle of the vector (dx, dy) from the x axis, with its sign taken from dy: (0, -1) gives
        /// -Pi/2. A zero vector divides by zero and yields NaN.
        /// </summary>
        private void Create(double dx, double dy)
        {
            double l = Math.Sqrt(dx * dx + dy * dy);
            if (dy >= 0.0) RadVal = Math.Acos(dx / l);
            else RadVal = -Math.Acos(dx / l);
        }

        /// <summary>
        /// Brings x into (-Pi, Pi] by removing at most one full turn and then folding above Pi, so
        /// the result is in range for |x| below 4Pi. Example: -4 gives ang 4, which is above Pi, so
        /// 4 - 2Pi = -2.283, and flipping the sign gives 2.283. -Pi gives Pi.
        /// </summary>
        private double Normalize(double x)
        {
            double ang = Math.Abs(x);
            double neg; // Sign of normalized value
            if (x < 0.0) neg = -1.0; else neg = 1.0;

            if (ang >= Pi2)
            {
                ang -= Pi2;
            }
            if (ang > Pi) ang -= Pi2;
            double rResult = ang * neg;
            if (rResult <= -Pi) rResult = Pi;
            return rResult;
        }

        public override string ToString()
        {
            return this.DegVal.ToString();
        }

        /// <summary>
        /// The difference is normalized through the RadVal setter.
        /// </summary>
        public static AngularVal operator -(AngularVal a1, AngularVal a2) 
        { 
            AngularVal r = new AngularVal();
            r.RadVal = a1.RadVal - a2.RadVal;
            return r;
        }
        /// <summary>
        /// The sum is normalized too: 170 degrees plus 20 degrees gives -170 degrees.
        /// </summary>
        public static AngularVal operator +(AngularVal a1, AngularVal a2) 
        { 
            AngularVal r = new AngularVal();
            r.RadVal = a1.RadVal + a2.RadVal;
            return r;
        }
    }
    #endregion
}
