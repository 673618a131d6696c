/*
 * Converts between degrees and metres by multiplying or dividing coordinate differences by a
 * per-axis scale in metres per degree. The scale is shared static state. SetLocalScale measures it
 * around a point with GCDist. CheckAndUpdate measures it again whenever a point lies more than
 * 0.05 degrees from the last reference point, with the differences on both axes added together.
 * The Fast methods use whatever scale is current, while ToMeters, ToDegrees, Dist and GetTransform
 * may replace it first, so the order of calls decides which scale later Fast calls see.
 */
using System;

namespace Fenleza.Map
{
    /// <summary>
    /// Предоставляет методы для перевода между географическими координатами (в градусах) и картографическими
    /// координатами (в метрах).
    /// </summary>
    /// <remarks>
    /// Преобразования между координатными системами осуществляются, строго говоря, в проекциях. Однако задачи,
    /// в которых они применяются, локальны (а самое грубое приближение Меркатора, которое лежит в основе веб-карт
    /// типа Гугла и Яндекса, к укрупнению масштаба стремится). Поэтому для преобразований используется эллипсоидальное
    /// приближение, которое учитывает кривизну большой нормали земного эллипсоида, что обеспечивает линейность перехода
    /// и одновременно не требует тригонометрии на каждый чих. Точность эллипсоидального приближения - миллиметры.
    /// </remarks>
    public static class ReferenceEllipsoid
    {

        /// <summary>
        /// Metres per degree along x and y. SetLocalScale changes the fields of this same object,
        /// and LocalScale returns it, so a reference obtained earlier reflects later rescaling.
        /// </summary>
        private static Pt _LocalScale; 

        private static Pt RefPoint;

        public static Pt LocalScale { get { return _LocalScale; } }

        /// <summary>
        /// Статический конструктор устанавливает начальный масштаб в метрах на градус.
        /// </summary>
        static ReferenceEllipsoid()
        {
            // The object must exist before SetLocalScale, which only assigns its fields. RefPoint
            // is then replaced by a new Pt, so the first CheckAndUpdate measures drift from that
            // point rather than from (1, 1).
            _LocalScale = new Pt();
            SetLocalScale(new Pt(1.0, 1.0));
            RefPoint = new Pt();
        }

        /// <summary>
        /// Простейший метод, который вычисляет плоскую дистанцию между двумя точками в градусах
        /// и переводит результат в метры, основываясь на эллипсоидальном приближении.
        /// </summary>
        /// <param name="a">Пепрвая точка</param>
        /// <param name="b">Вторая точка</param>
        /// <returns>Дистанция в метрах</returns>
        /// <remarks>Точность метода на территории РФ 0.005%. Рекомендуется везде, где допустима такая точность,
        /// использовать как основной длину дуги большой нормали (Гаусса-Симпсона).</remarks>
        public static double SfDist(Pt a, Pt b)
        {
            // dX and dY are in degrees, and 0.000001 is added to each before use, so a dY of
            // exactly zero does not divide by zero in the ratio. The cosine of the mean y,
            // converted to radians, scales that ratio before the arctangent. The result is the
            // scaled y difference divided by the cosine of that angle, times 1000, taken as an
            // absolute value.
            double dY = b.y - a.y;
            double dX = b.x - a.x;
            double dLat = 111.08956*(dY+0.000001);
            double Coef = System.Math.Cos(3.141592653589793 * (a.y + dY / 2) / 180);
            double ab = (dX + 0.000001) / (dY + 0.000001);
            double dLng = 1000*dLat / System.Math.Cos(System.Math.Atan(ab * Coef));
            return System.Math.Abs(dLng);
        }

        /// <summary>
        /// Вычисляет длину дуги большой нормали между двумя точками и переводит результат в метры, основываясь на
        /// эллипсоидальном приближении.
        /// </summary>
        /// <param name="a">Пепрвая точка</param>
        /// <param name="b">Вторая точка</param>
        /// <returns>Расстояние в метрах</returns>
        public static double GCDist(Pt a, Pt b)
        {
            // Applies the spherical law of cosines to rLat and rLng of both points, then
            // multiplies the central angle from Acos by 20001600 and divides by π. Identical
            // points give Acos(1) = 0.
            double p1 = a.rLat;
            double p2 = b.rLat;
            double l = b.rLng - a.rLng;
            return 20001600*System.Math.Acos(System.Math.Min(1, System.Math.Sin(p1)*System.Math.Sin(p2)+System.Math.Cos(p1)*System.Math.Cos(p2)*System.Math.Cos(l)))/System.Math.PI;
        }

        /// <summary>
        /// Переводит смещение в метрах в смещение в градусах по локальному масштабу
        /// </summary>
        /// <param name="p">Смещение в метрах</param>
        /// <returns>Смещение в градусах</returns>
        public static Pt DegOffset(Pt p)
        {
            // Divides each metre component by the current scale without checking it first; for
            // example, 500 m at 62 500 m per degree gives 0.008 degrees.
            return new Pt(p.x / _LocalScale.x, p.y / _LocalScale.y);
        }


        /// <summary>
        /// Конструкция предназначена для определения масштаба перевода из метров в градусы.
        /// </summary>
        public static void SetLocalScale(Pt p)
        {
            // p1 lies 0.01 degrees below p in y and p2 lies 0.01 degrees below it in x. Each
            // great-circle distance over that step, times 100, gives metres per degree, so a step
            // of 625 m yields a scale of 62 500. RefPoint keeps the passed object itself.
            Pt p1 = new Pt(p.x, p.y - 0.01);
            Pt p2 = new Pt(p.x - 0.01, p.y);
            _LocalScale.x = 100*ReferenceEllipsoid.GCDist(p, p2);
            _LocalScale.y = 100*ReferenceEllipsoid.GCDist(p, p1);
            RefPoint = p;
        }
        /// <summary>
        /// Возвращает трансформер, который через дифференциалы локального масштаба приводит градусы в метры
        /// и одновременно отсчитывает в метрах начало координат картографического слоя.
        /// </summary>
        public static Transform GetTransform(Pt origin)
        {
            // Rescales at origin unconditionally, then expresses origin in metres from (0, 0) with
            // that scale; the negated offset and the scale are passed to TrSS.
            SetLocalScale(origin);
            Pt offset = ToMetersFast(origin, new Pt(0, 0));
            return new TrSS(-offset, _LocalScale);
        }

        public static Transform GetTransform(MBR mbr)
        {
            // The scale is measured at the box centre, but the metre offset is taken from Min.
            SetLocalScale(mbr.Center);
            Pt offset = ToMetersFast(mbr.Min, new Pt(0, 0));
            return new TrSS(-offset, _LocalScale);
        }



        /// <summary>
        /// Быстро переводит точку из градусов в метры. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// разницей масштабов север-юг и запад-восток, методы не рассчитывают кривизну.
        /// </summary>
        /// <param name="deg">Координаты в градусах</param>
        /// <param name="origin">Начало координат в градусах</param>
        /// <returns>Координаты в метрах</returns>
        public static Pt ToMetersFast(Pt deg, Pt origin)
        {
            // Pure arithmetic on the current scale: with origin (37, 55), deg (37.01, 55) and
            // scale x 62 500, m.x is 0.01 × 62 500 = 625.
            Pt m = new Pt();
            m.x = (deg.x - origin.x) * _LocalScale.x;
            m.y = (deg.y - origin.y) * _LocalScale.y;
            return m;
        }
        /// <summary>
        /// Переводит точку из градусов в метры. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// кривизной большой нормали.
        /// </summary>
        /// <param name="deg">Координаты в градусах</param>
        /// <param name="origin">Начало координат в градусах</param>
        /// <returns>Координаты в метрах</returns>
        public static Pt ToMeters(Pt deg, Pt origin)
        {
            // Measures the scale again only if deg has drifted more than 0.05 degrees from the
            // reference point.
            CheckAndUpdate(deg);
            return ToMetersFast(deg, origin);
        }

        /// <summary>
        /// Переводит точку из градусов в метры. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// разницей масштабов север-юг и запад-восток, методы не рассчитывают кривизну. Начало координат совпадает с Min MBR.
        /// </summary>
        public static MBR ToMeters(MBR deg)
        {
            // The scale is checked at the centre and Min is the origin, so the first corner of the
            // result is computed as (0, 0).
            CheckAndUpdate(deg.Center);
            return ToMetersFast(deg, deg.Min);
        }

        /// <summary>
        /// Переводит MBR из градусов в метры. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// разницей масштабов север-юг и запад-восток, методы не рассчитывают кривизну.
        /// </summary>
        /// <param name="m">MBR в градусах</param>
        /// <param name="origin">Начало координат в градусах</param>
        public static MBR ToMetersFast(MBR m, Pt origin)
        {
            return new MBR(
                ToMetersFast(m.Min, origin), ToMetersFast(m.Max, origin));
        }


        /// <summary>
        /// Быстро переводит метры в градусы. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// разницей масштабов север-юг и запад-восток, методы не рассчитывают кривизну.
        /// </summary>
        /// <param name="m">Координаты в метрах</param>
        /// <param name="origin">Начало координат в градусах</param>
        /// <returns>Координаты в градусах</returns>
        public static Pt ToDegreesFast(Pt m, Pt origin)
        {
            Pt deg = new Pt();
            // Inverse of ToMetersFast for the same scale: 625 m at 62 500 m per degree, plus an
            // origin x of 37, gives 37.01.
            deg.x = (m.x / _LocalScale.x) + origin.x;
            deg.y = (m.y / _LocalScale.y) + origin.y;
            return deg;
        }
        /// <summary>
        /// Переводит метры в градусы. Точность быстрых методов высока на больших территориях, где можно пренебречь
        /// кривизной большой нормали.
        /// </summary>
        /// <param name="m">Координаты в метрах</param>
        /// <param name="origin">Начало координат в градусах</param>
        /// <returns>Координаты в градусах</returns>
        public static Pt ToDegrees(Pt m, Pt origin)
        {
            // The scale check uses origin, since m is in metres and cannot be compared with the
            // reference point in degrees.
            CheckAndUpdate(origin);
            return ToDegreesFast(m, origin);
        }


        /// <summary>
        /// Простейший метод, который вычисляет плоскую дистанцию между двумя точками в градусах
        /// и переводит результат в метры, основываясь на эллипсоидальном приближении.
        /// </summary>
        /// <param name="p1">Пепрвая точка</param>
        /// <param name="p2">Вторая точка</param>
        /// <returns>Дистанция в метрах</returns>
        /// <remarks>Точность метода на примыкающей к системному началу территории 1%. Таким образом он применим
        /// к небольшим территориям, лежащим вдали от полюсов.</remarks>
        public static double DistanceFast(Pt p1, Pt p2)
        {
            // Uses the current scale without CheckAndUpdate; a dx of 300 m and a dy of 400 m give
            // 500 m.
            double dx = (p2.x - p1.x)*ReferenceEllipsoid.LocalScale.x;
            double dy = (p2.y - p1.y)*ReferenceEllipsoid.LocalScale.y;
            return System.Math.Sqrt(dx * dx + dy * dy);
        }


        public static void CheckAndUpdate(Pt p)
        {
            // Drift is |dx| + |dy| in degrees. With reference (37.60, 55.70) and p (37.64, 55.72),
            // the sum is 0.06, which is above 0.05, so the scale is measured again at p and p
            // becomes the reference. A drift of exactly 0.05 keeps the old scale.
            double dx = p.x - RefPoint.x;
            if (dx < 0) {
                dx = -dx;
            }
            double dy = p.y - RefPoint.y;
            if (dy < 0) {
                dy = -dy;
            }
            if (dx+dy > 0.05) {
                SetLocalScale(p);
            }
        }

        public static double Dist(Pt p1, Pt p2)
        {
            // Only p1 takes part in the scale check, so p2 is measured with the scale near p1
            // however far away it is.
            CheckAndUpdate(p1);
            return DistanceFast(p1, p2);
        }

    }
}
