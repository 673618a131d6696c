/*
 * Stores a geographic position as two angles in radians. Each angle is wrapped into (-π, π] on
 * every assignment, whether it is given in radians or degrees.
 */
using System;

namespace Fenleza.Map
{
    /// <summary>
    /// Координата точки, представленной географическими координатами
    /// </summary>
    class GeoPt
    {
        private Double _Lat;
        private Double _Lng;
        /// <summary>
        /// Свойство обеспечивает задание координат в радианах
        /// </summary>
        public Double rLat { get { return _Lat; } set { _Lat = Normalize(value); } }

        /// <summary>
        /// Свойство обеспечивает задание координат в радианах
        /// </summary>
        public Double rLng { get { return _Lng; } set { _Lng = Normalize(value); } }

        /// <summary>
        /// Свойство обеспечивает задание координат в градусах
        /// </summary>
        public Double Lat { get { return _Lat * 180 / 3.141592653589793; } set { _Lat = Normalize(value * 3.141592653589793 / 180); } }

        /// <summary>
        /// Свойство обеспечивает задание координат в градусах
        /// </summary>
        public Double Lng { get { return _Lng * 180 / 3.141592653589793; } set { _Lng = Normalize(value * 3.141592653589793 / 180); } }

        /// <summary>
        /// Arguments come longitude first, latitude second, matching the Lng;Lat order of ToString.
        /// </summary>
        public GeoPt(Double ALng, Double ALat)
        {
            Lat = ALat;
            Lng = ALng;
        }

        private Double Normalize(Double val)
        {
            if ((val <= 3.141592653589793) && (val > -3.141592653589793)) {
                return val;
            }
            // Values already in range are returned unchanged. Otherwise turns counts whole 2π
            // turns, which leaves res in [0, 2π), and a res above π is moved down by 2π. For val =
            // 4, turns is 0 and res becomes 4 − 2π ≈ −2.28; for val = −4, turns is −1 and res
            // becomes ≈ 2.28.
            Int32 turns = (Int32)System.Math.Floor(0.5 * val / 3.141592653589793);
            Double res = val - 2 * turns * 3.141592653589793;
            if (res > 3.141592653589793) {
                res -= 6.283185307179586;
            }
            if (res <= -3.141592653589793) {
                res += 6.283185307179586;
            }
            return res;
        }

        public override String ToString()
        {
            return Lng.ToString()+";"+Lat.ToString();
        }
    }
}
