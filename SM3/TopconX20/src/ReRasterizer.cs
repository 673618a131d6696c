/*
 * Redraws every prescription of a VRT project onto one shared 10 m pixel grid, so that all layers
 * end up as MapImage rasters of the same size. ReRenderPrescriptions builds a single WGS envelope
 * over all layers and projects it to metres with a transform anchored at its minimum corner. It
 * then sizes the grid from that envelope. Polygon layers are filled colour by colour through
 * RenderPolygon, and raster layers are resampled pixel by pixel through ReRenderBitmap. Each
 * prescription's Zones is replaced in place.
 */
using System;
using System.Drawing;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;

namespace SM3.TopconX20
{
    static class ReRasterizer
    {
        public static void ReRenderPrescriptions(VRTProject prj)
        {
            MBR Envelope = null;
            // The first layer's kind decides the cast for every layer, so all prescriptions in the
            // project are expected to hold the same kind of zones.
            if (prj[0].Zones is PolygonLayer)
            {
                Envelope = ((PolygonLayer)prj[0].Zones).MbrWGS.Clone() as MBR;
                for (int i = 1; i < prj.Count; i++)
                    Envelope.Update(((PolygonLayer)prj[i].Zones).MbrWGS);
            }
            else
            {
                Envelope = ((MapImage)prj[0].Zones).MbrWGS.Clone() as MBR;
                for (int i = 1; i < prj.Count; i++)
                    Envelope.Update(((MapImage)prj[i].Zones).MbrWGS);
            }

            // One transform, anchored at the envelope's minimum corner, is shared by every layer
            // so that their pixels line up.
            Transform t = ReferenceEllipsoid.GetTransform(Envelope.Min);
            MBR mbrMetres = t.Direct(Envelope);
            double ImageRes = 10.0; // metres per pixel
            Pt res = new Pt((1 / ImageRes), (1 / ImageRes));
            TrSS xf = new TrSS(new Pt(), res);
            // Sizes round up so the grid covers the whole envelope: 1234 m by 805 m at 10 m per
            // pixel gives 124 by 81 pixels.
            int Width = (int)Math.Ceiling(mbrMetres.Width / ImageRes);
            int Height = (int)Math.Ceiling(mbrMetres.Height / ImageRes);
            mbrMetres = new MBR(Width * ImageRes, Height * ImageRes);
            t.Inverse(mbrMetres);

            for (int x = 0; x < prj.Count; x++)
            {
                SMVRTPrescription aSMVRTPrescription = prj[x];
                Bitmap bm = null;
                if (aSMVRTPrescription.Zones is PolygonLayer)
                {
                    bm = new Bitmap(Width, Height);
                    Graphics g = Graphics.FromImage(bm);
                    foreach (SpatialObject poly in aSMVRTPrescription.Zones as PolygonLayer)
                    {
                        StdPolygonStyle style = poly.Style;
                        Color c = style.FillColor;
                        RenderPolygon(g, c, poly, t, xf);
                    }
                    g.Dispose();
                    aSMVRTPrescription.Zones = new MapImage(Width, Height);
                    (aSMVRTPrescription.Zones as MapImage).Img = bm;
                }
                else
                {
                    bm = new Bitmap(Width, Height);
                    ReRenderBitmap(bm, aSMVRTPrescription.Zones as MapImage, t, xf);
                    aSMVRTPrescription.Zones = new MapImage(Width, Height);
                    (aSMVRTPrescription.Zones as MapImage).Img = bm;
                }
            }
        }

        /// <summary>
        /// Projects each boundary vertex to metres and then to pixels, and builds one path from the
        /// outer ring. When the polygon has holes, the path also gets every ring the polygon
        /// enumerates. Alternate (even-odd) filling leaves areas covered by an even number of rings
        /// unpainted. A ring that cannot be added is logged and left out; any other failure is
        /// logged and nothing is drawn.
        /// </summary>
        static void RenderPolygon(Graphics g, Color AFillColor, SpatialObject APolygon, Transform FromWGS, Transform toPix)
        {
            PointF[] Pts = new PointF[((MapPolygon)APolygon).Boundary.Count];
            for (int i = 0; i < ((MapPolygon)APolygon).Boundary.Count; i++)
            {
                Pt pp = FromWGS.Direct(((MapPolygon)APolygon).Boundary[i]);
                Pts[i] = (PointF)toPix.Direct(pp);
            }
            System.Drawing.Drawing2D.GraphicsPath mbr = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                mbr.StartFigure();
                mbr.AddPolygon(Pts);
                
                if (((MapPolygon)APolygon).HaveHoles)
                {
                    foreach (Ring rng in (MapPolygon)APolygon)
                    {
                        Pts = new PointF[rng.Count];
                        for (int i = 0; i < rng.Count; i++)
                        {
                            Pt pp = FromWGS.Direct(rng[i]);
                            Pts[i] = (PointF)toPix.Direct(pp);
                        }
                        try
                        {
                            mbr.AddPolygon(Pts);
                        }
                        catch (Exception e)
                        {
                            Log.Msg("Bad Polygon Hole: " + e.Message + "\r\n" + e.StackTrace);
                        }
                    }
                }
                mbr.CloseFigure();
                mbr.FillMode = System.Drawing.Drawing2D.FillMode.Alternate;
                using (Brush b = new SolidBrush(AFillColor))
                    g.FillPath(b, mbr);
            }
            catch (Exception e)
            {
                Log.Msg("Bad Polygon: " + e.Message + "\r\n" + e.StackTrace);
            }
            finally
            {
                mbr.Dispose();
            }
        }


        // Write the sMap onto the empty target bitmap in FromWGS/toPix space.
        static void ReRenderBitmap(Bitmap bmDst, MapImage img, Transform FromWGS, Transform toPix)
        {
            Bitmap bmSrc = img.Img;
            Pt res = img.Resolution;
            // Works backwards from each destination pixel: pixel to metres to WGS through the
            // shared transforms, then into the source image's own projected space, then divided by
            // its resolution to get a source cell. Destination pixels that fall outside the source
            // stay untouched.
            for (int Y = 0; Y < bmDst.Height; Y++)
            {
                for (int X = 0; X < bmDst.Width; X++)
                {
                    Pt ptDst = new Pt((double)X, (double)Y);
                    Pt ptWGS = FromWGS.Inverse(toPix.Inverse(ptDst));
                    Pt PtUTM = img.FromWGS.Direct(ptWGS);
                    Pt PtRast = PtUTM / res;
                    // The cast truncates toward zero, so values just above -1 still land in cell
                    // 0. Example: (125, 37) metres at 10 m cells gives (12.5, 3.7) and cell (12,
                    // 3).
                    int iX = (int)PtRast.x;
                    int iY = (int)PtRast.y;
                    if ((iX >= 0) && (iX < bmSrc.Width) && (iY >= 0) && (iY < bmSrc.Height))
                    {
                        // Source cell rows count up from the bottom, so row iY is read from bitmap
                        // row Height - iY - 1; with a height of 50, cell row 3 comes from row 46.
                        Color c = bmSrc.GetPixel(iX, bmSrc.Height - iY - 1);
                        bmDst.SetPixel(X, Y, c);
                    }
                }
            }
        }
    }

}
