using System;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Map;
using MelviDex;
using System.Drawing;
using Fenleza.SmartMachines;
using System.Drawing.Drawing2D;

namespace SM3.FlexiCoil
{
  /*enum used to determine the type of multicell method used*/
  enum MultiCellMethodType
  {
    Average = 0,
    Min     = 1,
    Max     = 2,
    Center  = 3
  };


  /* /enum used to determine the type of "out-of-field" method used*/
  enum OutOfFieldMethodType
  {
    Zero         = 0,
    HoldCurrent  = 1,
    UseDefault   = 2
  }; 

  /*Structure that handles the product information that will be needed elsewhere
     to create the appropriate 3026 or import.pre files*/
  struct ProductSetup
  {
    public string Name;
    public int    MapIdx;
    public MultiCellMethodType MCMethod;
    public OutOfFieldMethodType OOFMethod;
    public double DefaultRate;
    public double[] RateValues;
    public byte[,] Map;
  }

  class FlexiExporter : SMExporter

  {
    private string CardPath;
    public FlexiExporter()
    {
      _Progress    = new GeneralProcessor();
      _Progress.Title = "Flexicoil VRT Export";
      _DevName = "Flexicoil Compatible Controller";
      _DevDescription = "Flexicoil Compatible Controller";

      _VRTEditor = new FlexiVRTEditor(this);
    }

    public override bool  IsCardCompatible(string ACardPath)
    {
       return true;
    }


  public override bool IsAble(ExportCaps AFeature)
  {
    switch ( AFeature)
    {
    case ExportCaps.CanRenderVRTID:
    case ExportCaps.CanRenderIso:
    case ExportCaps.CanRenderGIS:
    case ExportCaps.CanRenderPre3026:
    case ExportCaps.CanRenderImportPre:
    case ExportCaps.ExportVRT:
    case ExportCaps.ExportVrtPrescriptions:
    case ExportCaps.PerformsDownload:
    case ExportCaps.HasNoIDvrt:
    case ExportCaps.HasNoVRTFile:
    case ExportCaps.UseImageForVRT:
    case ExportCaps.UsePolygonsForVRT:
        return true;

    case ExportCaps.HasMultiCellOption:
    case ExportCaps.HasMultiTankUploads:
    case ExportCaps.HasControllerVRTSelect:
    case ExportCaps.NoInterTankCrossOver:
    case ExportCaps.HasVariableCycleSpeed:
    default:
        return false;
    }
  }

  public override GenericData Connect(string ASource)
    {
        CardPath = ASource;
        return null;
    }

    private static void ReRenderBitmap(Bitmap bmDst, MapImage img, Transform FromWGS, Transform toPix)
    {
      Bitmap bmSrc = img.Img;
      Pt res = img.Resolution;
      for (int row = 0; row < bmDst.Height; row++)
      {
        for (int col = 0; col < bmDst.Width; col++)
        {
          Pt ptSrc = new Pt(col, row);
          ptSrc = FromWGS.Inverse(toPix.Inverse(ptSrc));
          ptSrc = img.FromWGS.Direct(ptSrc);
          ptSrc = ptSrc / res;
          int bX = (int)ptSrc.x;
          int bY = (int)ptSrc.y;
          if (bX >= 0 && bX < bmSrc.Width && bY >= 0 && bY < bmSrc.Height)
          {
            Color cl = bmSrc.GetPixel(bX, bmSrc.Height - bY - 1);

            bmDst.SetPixel(col, row, cl);
          }
        }
      }
    }

    private static void RenderPolygon(Graphics g, Color AFillColor, SpatialObject APolygon, 
                                      Transform FromWGS, Transform toPix)
    {
      PointF[] points = new PointF[((MapPolygon)APolygon).Boundary.Count];
      Pt ptt_loc;
      for (int i = 0; i < ((MapPolygon)APolygon).Boundary.Count; i++)
      {
        ptt_loc = FromWGS.Direct(((MapPolygon)APolygon).Boundary[i]);
        points[i] = (PointF) toPix.Direct(ptt_loc);
      }

      GraphicsPath path = new GraphicsPath();
      try
      {
        path.StartFigure();
        path.AddPolygon(points);

        // holes
        if (((MapPolygon)APolygon).HaveHoles)
          foreach (Ring ring in ((MapPolygon)APolygon))
          {
            points = new PointF[ring.Count];
            for (int k = 0; k < ring.Count; k++)
            {
              ptt_loc = FromWGS.Direct(ring[k]);
              points[k] = (PointF) toPix.Direct(ptt_loc);
            }
            try
            {
              path.AddPolygon(points);
            }
            catch (Exception e)
            {
              Log.Msg("Bad Polygon Hole: " + e.Message + "\r\n" + e.StackTrace);
            }
          }

        path.CloseFigure();
        path.FillMode = FillMode.Alternate;

        using (SolidBrush br = new SolidBrush(AFillColor))
          g.FillPath(br, path);
      }
      catch (Exception e)
      {
        Log.Msg("Bad Polygon: " + e.Message + "\r\n" + e.StackTrace);
      }
      finally
      {
        path.Dispose();
      }
    }
    private void RenderPrescriptions(VRTProject prj, FlexiVRTFile fvf)
    {

      MBR mbr = null;
      // get the mbr for the project...
      if (prj[0].Zones is PolygonLayer)
      {
        mbr = (prj[0].Zones as PolygonLayer).MbrWGS.Clone() as MBR;
        for (int i = 1; i < prj.Count; i++)
          mbr.Update((prj[i].Zones as PolygonLayer).MbrWGS);
      }
      else
      {
        mbr = (prj[0].Zones as MapImage).MbrWGS.Clone() as MBR;
        for (int i = 1; i < prj.Count; i++)
          mbr.Update((prj[i].Zones as MapImage).MbrWGS);
      }

      fvf.Products = new ProductSetup[prj.Count];

      // now, convert that mbr to mbr in meters and then figure out how many pixels we need
      Transform XForm = ReferenceEllipsoid.GetTransform(mbr.Min);
      MBR mbrMtrs = XForm.Direct(mbr);

      // Area in sq meters
      double area = mbrMtrs.Width * mbrMtrs.Height;

      // We want to get the number of pixels as close to 64,000 as we can...

      double pixppx = area / 64000.0;
      double pixpp = Math.Sqrt(pixppx);

      if (pixpp < 12) pixpp = 12;          // no smaller than 12m

      Pt res = new Pt(1.0 / pixpp, 1.0 / pixpp);
      Transform toPix = new TrSS(new Pt(), res);
      // figure out the total width and height of the image in pixels
      int sizeX = (int)Math.Ceiling(mbrMtrs.Width / pixpp);
      int sizeY = (int)Math.Ceiling(mbrMtrs.Height / pixpp);

      // we need to recompute mbrMtrs
      mbrMtrs = new MBR(sizeX * pixpp, sizeY * pixpp);
      MBR mbrWGS = XForm.Inverse(mbrMtrs);

      // all we need to produce a pre-3026 or import.pre file is an array of 8-bit pixel values, which will be the array of products,
      // and the columns and rows and their values ... byte[size][size]
      // On the receiving end, the pixels are simply read across and down.   
      // We'll need the bottom corner of the bottom left pixel in WGS coords

      fvf.Width = sizeX;
      fvf.Height = sizeY;
      fvf.SouthWestCorner = mbrWGS.Min;
      fvf.PixelSize = new Pt(pixpp, pixpp);

      // We'll make one pass for each layer.   Each layer will get an array this size.
      for (int products = 0; products < prj.Count; products++)
      {
        ProductSetup ps;
        ps = new ProductSetup();
        SMVRTPrescription p = prj[products];
        ps.Name = p.Consumable.Name;
        ps.MCMethod = MultiCellMethodType.Center;
        ps.OOFMethod = OutOfFieldMethodType.UseDefault;
        ps.RateValues = new double[256];
        // We need to produce the units that we'll need in lb/ac, or gal/ac depend on what we have...

        string units;
        if (p.Consumable is SMVariety) units = "lb1ac-1";
        else
        {
          SMUOM uom = new SMUOM(p.UOM);
          if (UnitMan.DomainOf(uom[0]) == "Volume") units = "gal1ac-1";
          else units = "lb1ac-1";
        }

        ps.DefaultRate = UnitMan.Translate(p.DefaultRate, p.UOM, units);
        for (int i = 0; i < p.RateCount; i++)
        {
          double rate = p.GetRate(i);
          ps.RateValues[i] = UnitMan.Translate(rate, p.UOM, units);
        }
        ps.RateValues[255] = ps.DefaultRate;

        Bitmap bSrc = null;
        if (p.Zones is PolygonLayer)
        {
          // Create that size bitmap in the background
          bSrc = new Bitmap(sizeX, sizeY);
          using (Graphics gp = Graphics.FromImage(bSrc))
          foreach (SpatialObject po in p.Zones as PolygonLayer)
          {
            StdPolygonStyle sty = (StdPolygonStyle)po.Style;
            Color cc = sty.FillColor;
            RenderPolygon(gp, cc, po, XForm, toPix);
          }
        }
        else
        {
          bSrc = new Bitmap(sizeX, sizeY);
          ReRenderBitmap(bSrc, p.Zones as MapImage, XForm, toPix);
        }
        // now that we've rendered the bitmap...We go through all the pixels and get the color
        // of each pixel.   We think we have the pixel value, but need to check the actual colors of our areas
        // as clear pixels will end up black
        ps.Map = new byte[sizeX, sizeY];
        ps.MapIdx = products + 1;  // How the products are marked in the map
        for (int x = 0; x < sizeX; x++)
        {
          for (int y = 0; y < sizeY; y++)
          {
            Color cl = bSrc.GetPixel(x, sizeY - y - 1);
            ps.Map[x, y] = (byte)p.IndexOf(cl);
          }
        }
        bSrc.Dispose();
        fvf.Products[products] = ps;
      }
    }


  public override CmdResult Upload(GenericData ADataModel)
    {

      foreach ( ISetupObject o in ADataModel["VRT Project"])
      {
        VRTProject prj = (VRTProject)o;

        FlexiVRTFile fvf = new FlexiVRTFile();

        fvf.FormatVersion = 1;   // For file format upgrades, the format version can be used to identify new file formats easily
        fvf.Client = prj.Paddock.Farm.Client.Name;
        fvf.Farm = prj.Paddock.Farm.Name;
        fvf.Paddock = prj.Paddock.Name;
        fvf.ProductCount = prj.Count;
        fvf.Comment = "FP Flexi Exporter v0.1";
        fvf.TimeStamp = prj.TimeStamp;

        RenderPrescriptions(prj, fvf);

        string fileName = CardPath + "\\" + prj.Name + ".pre";
        fvf.Save(fileName);



      }
      return CmdResult.OK;
    }

  }
}
