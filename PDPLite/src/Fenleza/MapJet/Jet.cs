/*
 * Keeps a static table of renderers keyed by Name, filled with the image, polygon and point
 * renderers on first use, and hands each layer to the renderer its Renderer property names.
 */
using System.Windows.Forms;
using System.Drawing;
using Fenleza.Map;

namespace Fenleza.MapJet
{
    public static class Jet
    {

        static System.Collections.Hashtable Zoo;

        static Jet()
        {
            Zoo = new System.Collections.Hashtable();
            Add(new ImageRenderer());
            Add(new PolygonRenderer());
            Add(new PointRenderer());
        }

        public static bool Contains(string ARendererName)
        { return Zoo.ContainsKey(ARendererName); }


        public static int Render(System.Drawing.Graphics g, IMapVisibleLayer layer, Transform ToScreen)
        {

            // Codes: -2 for a hidden layer, -1 for an unregistered renderer name, otherwise the
            // renderer's own result.
            if (!layer.Visible)
                return -2;   // Layer Invisible

            if (!Contains(layer.Renderer))
                return -1;

            return (Zoo[layer.Renderer] as IRenderer).Render(g, layer, ToScreen);
        }

        public static void Add(IRenderer r)
        {
            // A renderer whose name is already registered is ignored; the first one stays.
            if (!Zoo.ContainsKey(r.Name))
                Zoo.Add(r.Name, r);
        }

        

    }
 
}
