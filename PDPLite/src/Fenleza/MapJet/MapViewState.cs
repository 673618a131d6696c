using System;

using Fenleza.Map;

namespace Fenleza.MapJet
{
    /// <summary>
    /// The view state.
    /// </summary>
    public class MapViewState
    {
        public Pt WGSCenter; 
        public double Resolution;
        public Guid SelectedLayerUID;

        /// <summary>
        /// Constructor of the MapViewState object.
        /// </summary>
        /// <param name="AWGSCenter"></param>
        /// <param name="AResolution"></param>
        public MapViewState(Pt AWGSCenter, double AResolution)
        {
            this.Resolution = AResolution;
            this.WGSCenter = (Pt)AWGSCenter.Clone();
        }

        /// <summary>
        /// Operator ==.
        /// </summary>
        /// <param name="mvs1"></param>
        /// <param name="mvs2"></param>
        /// <returns></returns>
        public static bool operator ==(MapViewState mvs1, MapViewState mvs2)
        {
            if (ReferenceEquals(mvs1, null) || ReferenceEquals(mvs2, null)) return ReferenceEquals(mvs1, mvs2);
            return mvs1.WGSCenter == mvs2.WGSCenter && mvs1.Resolution == mvs2.Resolution &&
                mvs1.SelectedLayerUID == mvs2.SelectedLayerUID;
        }

        /// <summary>
        /// Operator !=
        /// </summary>
        /// <param name="mvs1"></param>
        /// <param name="mvs2"></param>
        /// <returns></returns>
        public static bool operator !=(MapViewState mvs1, MapViewState mvs2)
        {
            if (ReferenceEquals(mvs1, null) || ReferenceEquals(mvs2, null)) return !ReferenceEquals(mvs1, mvs2);
            return mvs1.WGSCenter != mvs2.WGSCenter || mvs1.Resolution != mvs2.Resolution ||
                mvs1.SelectedLayerUID != mvs2.SelectedLayerUID;
        }
    }
}
