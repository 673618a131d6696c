/*
 * Value type for the four spacing distances around an element, with per-side arithmetic, equality
 * and a left/right swap. The setters reject negative values, but the constructor and the + and -
 * operators store whatever values they get, so a subtraction result can hold negatives. Add and
 * Subtract rebuild the whole struct through the operators. They change only the variable they are
 * called on, so calling them on a copy returned by a property changes nothing visible.
 */
using System;
using System.Windows.Forms;

namespace Xceed.SmartUI.UIStyle
{

  public struct Margins
  {
    private int m_marginsLeft;
    private int m_marginsRight;
    private int m_marginsTop;
    private int m_marginsBottom;

    /// <summary>
    /// Assigns the fields directly, without the non-negative checks the setters apply.
    /// </summary>
    public Margins( int left, int right, int top, int bottom )
    {
      m_marginsLeft = left;
      m_marginsRight = right;
      m_marginsTop = top;
      m_marginsBottom = bottom;
    }

    public int Left
    {
      get
      {
        return m_marginsLeft;
      }

      set
      {
        if( value < 0 )
        {
          throw new ArgumentOutOfRangeException( "Left", value, "The left margin must be greater than or equal to zero.");
        }
        m_marginsLeft = value;
      }
    }

    public int Right
    {
      get
      {
        return m_marginsRight;
      }

      set
      {
        if( value < 0 )
        {
          throw new ArgumentOutOfRangeException( "Right", value, "The right margin must be greater than or equal to zero.");
        }
        m_marginsRight = value;
      }
    }

    public int Top
    {
      get
      {
        return m_marginsTop;
      }

      set
      {
        if( value < 0 )
        {
          throw new ArgumentOutOfRangeException( "Top", value, "The top margin must be greater than or equal to zero.");
        }
        m_marginsTop = value;
      }
    }

    public int Bottom
    {
      get
      {
        return m_marginsBottom;
      }

      set
      {
        if( value < 0 )
        {
          throw new ArgumentOutOfRangeException( "Bottom", value, "The bottom margin must be greater than or equal to zero.");
        }
        m_marginsBottom = value;
      }
    }

    /// <summary>
    /// Total vertical space taken, e.g. Top 2 and Bottom 3 give 5.
    /// </summary>
    internal int TopPlusBottom
    {
      get
      {
        return (m_marginsTop + m_marginsBottom);
      }
    }

    internal int LeftPlusRight
    {
      get
      {
        return (m_marginsLeft + m_marginsRight);
      }
    }

    /// <summary>
    /// Swaps only the horizontal sides, e.g. Left 2 and Right 5 become Left 5 and Right 2, while
    /// Top and Bottom stay. Because Margins is a struct, only the variable it is called on changes.
    /// </summary>
    internal void Mirror()
    {
      int margins = m_marginsLeft;
      m_marginsLeft = m_marginsRight;
      m_marginsRight = margins;
    }

    public static Margins Empty
    {
      get
      {
        return new Margins( 0, 0, 0, 0 );
      }
    }

    public bool IsEmpty
    {
      get
      {
        return ( ( m_marginsLeft == 0 ) && ( m_marginsRight == 0 ) && ( m_marginsTop == 0 ) && ( m_marginsBottom == 0 ) );
      }
    }

    /// <summary>
    /// Assigning to this replaces all four fields at once with the operator's result.
    /// </summary>
    public void Add( Margins margins )
    {
      this = this + margins;
    }

    public void Subtract( Margins margins )
    {
      this = this - margins;
    }

    public static Margins operator + ( Margins margins1, Margins margins2 )
    {
      return new Margins( margins1.Left + margins2.Left, margins1.Right + margins2.Right, margins1.Top + margins2.Top, margins1.Bottom + margins2.Bottom );
    }

    public static Margins operator - ( Margins margins1, Margins margins2 )
    {
      return new Margins( margins1.Left - margins2.Left, margins1.Right - margins2.Right, margins1.Top - margins2.Top, margins1.Bottom - margins2.Bottom );
    }

    public static bool operator == ( Margins margins1, Margins margins2 )
    {
      return ( ( margins1.Left == margins2.Left ) && ( margins1.Right == margins2.Right ) && ( margins1.Top == margins2.Top ) && ( margins1.Bottom == margins2.Bottom ) );
    }

    public static bool operator != ( Margins margins1, Margins margins2 )
    {
      return ( ( margins1.Left != margins2.Left ) || ( margins1.Right != margins2.Right ) || ( margins1.Top != margins2.Top ) || ( margins1.Bottom != margins2.Bottom ) );
    }

    /// <summary>
    /// Only a boxed Margins can compare equal; any other type, including null, gives false.
    /// </summary>
    public override bool Equals( object obj )
    {
      return ( ( obj is Margins ) && ( (Margins)obj == this ) );
    }

    /// <summary>
    /// Multiplies each side into its own byte position before combining, e.g. Left 1, Right 2, Top
    /// 0, Bottom 0 give 1 ^ 0x200 = 0x201. A side above 255 spills into the next side's byte.
    /// </summary>
    public override int GetHashCode()
    {
      return ( (int)( m_marginsLeft ^ ( m_marginsRight * 0x100 ) ^ (m_marginsTop * 0x10000) ^ (m_marginsBottom * 0x1000000 )));
    }
  }
}
