/*
 * Keeps a numeric interval that includes Min and excludes Max. The constructors order their
 * arguments so Min never exceeds Max, Update widens the range to cover a value, and the operators
 * shift or scale both ends into a new range.
 */
namespace Fenleza.Map
{
  using System;
  using Fenleza.Common;
  using MelviDex;

  internal class DataRange
  {
    public double Min;
    public double Max;

    public DataRange() { }

    public DataRange(double x)
    {
      Min = x;
      Max = x;
    }

    public DataRange(double x1, double x2)
    {
      Min = Math.Min(x1, x2);
      Max = Math.Max(x1, x2);
    }

    public double Size { get { return Max - Min; } }

    /// <summary>
    /// For [2, 5), Inside(2) is true and Inside(5) is false. A range built from a single value
    /// contains nothing.
    /// </summary>
    public bool Inside(double x)
    {
      return (x >= Min) && (x < Max);
    }

    public bool Outside(double x)
    {
      return (x < Min) || (x >= Max);
    }

    /// <summary>
    /// This can only widen the range. The default constructor starts at [0, 0], so Update(3) gives
    /// [0, 3] and 0 stays inside.
    /// </summary>
    public void Update(double x)
    {
      if (x < Min) Min = x;
      if (x > Max) Max = x;
    }

    /// <summary>
    /// Returns the adjacent range of equal width above this one: [2, 5] gives [5, 8].
    /// </summary>
    private DataRange Next()
    {
      return new DataRange(Max, Max + Size);
    }

    private DataRange Prev()
    {
      return new DataRange(Min - Size, Min);
    }

    public static DataRange operator +(DataRange r, double d)
    {
      return new DataRange(r.Min + d, r.Max + d);
    }

    public static DataRange operator -(DataRange r, double d)
    {
      return new DataRange(r.Min - d, r.Max - d);
    }

    /// <summary>
    /// The two-argument constructor reorders the ends, so [1, 3] * -2 gives [-6, -2].
    /// </summary>
    public static DataRange operator *(DataRange r, double d)
    {
      return new DataRange(r.Min * d, r.Max * d);
    }

    public static DataRange operator /(DataRange r, double d)
    {
      return new DataRange(r.Min / d, r.Max / d);
    }
  }
}
