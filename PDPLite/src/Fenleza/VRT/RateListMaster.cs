using System;
using Fenleza;
using Fenleza.Map;
using MelviDex;

/// <summary>
/// VRT Zone/Color/Rate Interconnection Logic
/// </summary>
namespace Fenleza.VRT
{
    internal static class RateListMaster
    {
        public static void CreateRateList(SMVRTPrescription psc)
        {
            psc.ClearRateList();

            if (psc.Zones is PolygonLayer)
            { // Each zone is simple polygon spaial object with fill color
                PolygonLayer pzones = psc.Zones as PolygonLayer;
                foreach (SpatialObject obj in pzones)
                {
                    System.Drawing.Color c = obj.Style.FillColor;
                    if (psc.IndexOf(c) < 0)
                        psc.AddRate(c, 0);
                }
                return;
            }

            if (psc.Zones is MapImage)
            {
                // Each solid color in MapImage is one zone
                MapImage img = psc.Zones as MapImage;
                System.Drawing.Color[] colors = img.GetSolidColors();
                foreach (System.Drawing.Color c in colors)
                {
                    if (psc.IndexOf(c) < 0)
                        psc.AddRate(c, 0);
                }
            }
        }

    }
}
