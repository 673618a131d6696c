/*
 * Draws a VRT project layer by handing the zone layer of its active prescription to Jet.Render and
 * passing on that count. Any other layer type, or a project with no active prescription or no
 * zones, draws nothing and returns 0.
 */
using Fenleza.SmartMachines;
using Fenleza.MapJet;
using System.Drawing;
using MelviDex;

namespace Fenleza.Map
{
    /// <summary>
    /// VRT Project layer renderer
    /// </summary>
    class VRTRenderer : IRenderer
    {
        protected string _Name = "VRT Renderer";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int Render(Graphics g, IMapLayer layer, Transform t)
        {
            if (layer is VRTProjectLayer)
            {
                VRTProjectLayer vrt_layer = layer as VRTProjectLayer;
                if (vrt_layer.ActivePrescription == null)
                    return 0;
                if (vrt_layer.ActivePrescription.Zones == null)
                    return 0;
                IMapVisibleLayer map_layer = vrt_layer.ActivePrescription.Zones as IMapVisibleLayer;
                return Jet.Render(g, map_layer, t);
            }
            else
                return 0;
        }
    }
}
