/*
 * Stand-in for the John Deere EIC SDK unit and representation systems (JohnDeere.UnitSystem,
 * JohnDeere.RepresentationSystem): numbers with a unit, the unit table and the named representations.
 * The SDK's unit and representation tables are not here, so both tables are empty.
 */
using System;
using System.Collections;

namespace JohnDeere.UnitSystem
{
	public class UnitType
	{
		public string DomainID;
	}

	public class UnitOfMeasure
	{
		public string DomainID;
		public UnitType UnitType;
	}

	public class UnitSystemManager
	{
		static readonly UnitSystemManager _Instance = new UnitSystemManager();

		public static UnitSystemManager Instance { get { return _Instance; } }

		public readonly UnitOfMeasureCollection UnitOfMeasures = new UnitOfMeasureCollection();

		public class UnitOfMeasureCollection
		{
			readonly Hashtable _Units = new Hashtable();

			/// <summary>The unit of that name; null for a unit the table lacks.</summary>
			public UnitOfMeasure this[string AName] { get { return _Units[AName] as UnitOfMeasure; } }
		}
	}

	public interface INumber
	{
		UnitOfMeasure TargetUnitOfMeasure { get; set; }
		double TargetValue { get; }
		double SourceValue { get; }
	}

	public class BaseNumber
	{
		public double Value;
		public UnitOfMeasure UnitOfMeasure;

		public BaseNumber(double AValue, UnitOfMeasure AUnit)
		{
			Value = AValue;
			UnitOfMeasure = AUnit;
		}
	}

	/// <summary>A number of a named representation. With no unit table no conversion is known: the target value is the source value.</summary>
	public class VariableNumber : INumber
	{
		public object Representation;
		readonly BaseNumber _Number;

		public VariableNumber(string ARepresentation, BaseNumber ANumber)
		{
			Representation = ARepresentation;
			_Number = ANumber;
		}

		public VariableNumber(JohnDeere.RepresentationSystem.VariableRepresentation ARepresentation, BaseNumber ANumber)
		{
			Representation = ARepresentation;
			_Number = ANumber;
		}

		public UnitOfMeasure TargetUnitOfMeasure { get; set; }
		public double SourceValue { get { return _Number.Value; } }
		public double TargetValue { get { return _Number.Value; } }
	}

	public static class JDMath
	{
		public static bool IsNull(INumber ANumber) { return ANumber == null; }
	}
}

namespace JohnDeere.RepresentationSystem
{
	using System.Collections;

	public class Representation
	{
		public string DomainID;
	}

	public class VariableRepresentation : Representation { }

	public class EnumerationMember
	{
		public string Name;
		public string DomainID;
	}

	public class DefinedRepresentation : Representation
	{
		public readonly EnumerationMemberCollection EnumerationMembers = new EnumerationMemberCollection();
	}

	public class EnumerationMemberCollection
	{
		readonly Hashtable _Members = new Hashtable();

		public EnumerationMember this[string ADomainID] { get { return _Members[ADomainID] as EnumerationMember; } }
	}

	public class DefinedTypeValue
	{
		public DefinedRepresentation Representation;
		public EnumerationMember EnumerationMember;

		public DefinedTypeValue(DefinedRepresentation ARepresentation) { Representation = ARepresentation; }

		public override string ToString()
		{
			return EnumerationMember == null ? "" : EnumerationMember.DomainID;
		}
	}

	public class RepresentationManager
	{
		static readonly RepresentationManager _Instance = new RepresentationManager();

		public static RepresentationManager Instance { get { return _Instance; } }

		public readonly Hashtable Representations = new Hashtable();
	}
}
