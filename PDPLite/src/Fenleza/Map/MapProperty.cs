/*
 * Named map properties that convert between a typed value, display text and a string form. MPDbl
 * stores a double: Parse reads it, Dump and DisplayVal write it, and an implicit conversion yields
 * it directly.
 */
using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Свойство карты
	/// </summary>
	public abstract class MapProperty
	{
		public string Signature;
		public string Name;
		public string Description;

		// Свойство значения
		public abstract object Value{
      get;
			set;
		}
		// Текст для вывода
		public abstract string DisplayVal{
			get;
		}
    // Парсинг строки
		public abstract void Parse( string AString);
		public abstract string Dump();

    public virtual void Create( string ASignature, string AName, string ADescription)
		{
			Signature = ASignature;
			Name = AName;
			Description = ADescription;
		}
	}

  public class MPDbl: MapProperty
  {
    protected double _Val;

    public override object Value{
			get{
        return _Val;
      }
			set{
        // Unboxing needs a boxed double; a boxed int or string throws InvalidCastException.
        _Val = (double)value;
      }
		}

		public override string DisplayVal{
			get{
        return Dump();
      }
		}
    public MPDbl(){}
    public MPDbl( string ASignature, string AName, string ADescription)
		{
			Create( ASignature, AName, ADescription);
		}

    public MPDbl( string ASignature, string AName, string ADescription, double AValue)
		{
			Create( ASignature, AName, ADescription);
			_Val = AValue;
		}

    public override void Parse( string AString)
		{
			_Val = Convert.ToDouble( AString);;
		}
		public override string Dump()
		{
			return _Val.ToString();
		}
		// Конвертация в вещественный тип
    public static implicit operator double( MPDbl mpi)
    {
      // A null MPDbl throws NullReferenceException here.
      return mpi._Val;
    }
		public override string ToString()
		{
			return Name +" = " + _Val.ToString();
		}
  }
}
