using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Преобразование координат: прямое и обратное
	/// </summary>
	public abstract class Transform: IEquatable<Transform>, ICloneable
	{
		// Функция преобразования точки
		public delegate Pt Convert( Pt p);

		public abstract Pt Direct( Pt p);
		public abstract Pt Inverse( Pt p);
		public abstract Pt3 Direct( Pt3 p);
		public abstract Pt3 Inverse( Pt3 p);
		public abstract bool Equals( Transform t);
		public abstract object Clone();

		// Прямое преобразование описывающего контейнера
		public MBR Direct( MBR m)
		{
			MBR res = new MBR( m, this);
			res.Update( Direct( m.TopLeft));
			res.Update( Direct( m.BottomRight));
			return res;
		}

		// Обратное преобразование описывающего контейнера
		public MBR Inverse( MBR m)
		{
			MBR res = new MBR( Inverse( m.Min), Inverse( m.Max));
			res.Update( Inverse( m.TopLeft));
			res.Update( Inverse( m.BottomRight));
			return res;
		}

		// Прямое преобразование отрезка
		public Dash Direct( Dash s)
		{
			return new Dash( Direct( s.p0), Direct( s.p1));
		}

		// Обратное преобразование отрезка
		public Dash Inverse( Dash s)
		{
			return new Dash( Inverse( s.p0), Inverse( s.p1));
		}
	}
}
