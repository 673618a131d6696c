using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Работа с кольцами и их упрощением
	/// </summary>
	public static class RingLord
	{
    /// <summary>
    /// Удалить лишние точки, которые не определяют контур
    /// </summary>
    public static Ring Simplyfy( Ring AMetricRing, double ATolerance, double AMaxDeg)
    {
      Ring ret = null;

      if ( AMetricRing.Count < 2)
      {
        return AMetricRing;
      }

      // удалить совпадающие точки
      if ( ATolerance > 0d)
      {
        ret = new Ring();
        for ( int i = 0; i < AMetricRing.Count; i++)
        {
          Pt p0 = AMetricRing[i];
          Pt p1 = AMetricRing.GetPrevPt( i);
          double d = ( p0 - p1).Norm;
          if ( d > ATolerance)
          {
            ret.Add( p0);
          }
        }
      }
      else
      {
        ret = AMetricRing.Clone();
      }

      if ( ret.Count < 2 || AMaxDeg == 0d)
      {
        return ret;
      }

      Ring tmpRet = new Ring();
      // удалить точки с малым углом наклона
      for ( int i = 0; i < ret.Count; i++)
      {
        Pt p0 = ret.GetPrevPt( i);
        Pt p1 = ret[i];
        Pt p2 = ret.GetNextPt( i);

        AngularVal a0 = new AngularVal( p0, p1);
        AngularVal a1 = new AngularVal( p1, p2);

        AngularVal a = a0 - a1;

        if ( Math.Abs( a.DegVal) > AMaxDeg)
        {
          tmpRet.Add( p1);
        }
      }

      return tmpRet;
    }

    /// <summary>
    /// Алгоритм Дугласа-Пьюкера
    /// Simplify( MetricRing)[i] == MetricRing[i]
    /// </summary>
    public static Ring Simplify( Ring AMetricRing, double ASpatialTolerance)
    {
      Ring rgLord = AMetricRing.Clone();
      if ( rgLord.Count < 3)
      {
        return CheckAndExpire( rgLord, ASpatialTolerance);
      }
      Ring rg = new Ring();
      rg.Add( rgLord[0]);
      int b = 0;
      int x = 1;
      int e = 2;

      for ( int i=0; i<rgLord.Count; i++)
      {

        MathLine be = new MathLine( rgLord[b], rgLord[e]);
        if ( Math.Abs(be.DistanceTo( rgLord[x])) > ASpatialTolerance)
        {
          // Добавляем точку
          rg.Add( rgLord.GetPrevPt( e));
          if ( e == 0)
            break;
          b = e - 1;
          x = e;
          e = e+1;
          if ( e >= rgLord.Count)
            e = 0;
        }
        else
        {
          // выкидываем точку
          if ( e == 0)
            break;
          e = e + 1;
          if ( e >= rgLord.Count)
            e = 0;
          ++x;
        }
      }
      return CheckAndExpire( rg, ASpatialTolerance);
    }

    /// <summary>
    /// Проверить правильность кольца:
    /// кольцо из двух точек оставляется, только если точки дальше порога друг от друга
    /// </summary>
    static Ring CheckAndExpire( Ring ARing, double tol)
    {
      if ( ARing.Count < 2)
      {
        return new Ring();
      }
      else if ( ARing.Count == 2)
      {
        double dist = ARing[0].DistanceTo( ARing[1]);
        if ( dist > tol)
          return ARing;
        else
          return new Ring();
      }
      else
      {
        return ARing;
      }
    }

    //Разрезать контур
		public static void Cut( Ring ARing, MathLine ALine,
			out Ring ALeftPart, out Ring ARightPart)
		{
      // вернем левую и правую части
      ALeftPart = new Ring();
      ARightPart = new Ring();

      // разбить контур на две части
			for ( int i=0; i<ARing.Count; i++)
			{
				double d = ALine.DistanceTo( ARing[i]);
				if ( d < 0d)
				{
					// Слева
					ALeftPart.Add( ARing[i].Clone());
				}
				else
				{
					// Справа
					ARightPart.Add( ARing[i].Clone());
				}
			}
    }
	}
}
