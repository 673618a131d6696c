/*
 * Integer map property that exposes its value boxed, as text, and through an implicit int
 * conversion.
 */
using System;

namespace Fenleza.Map {
	/// <summary>
	/// Целочисленный параметр.
	/// </summary>
	public class MPInt : MapProperty {
		protected int _Val;
		/// <summary>
		/// The setter unboxes directly, so only a boxed int is accepted; a boxed long or double
		/// throws InvalidCastException.
		/// </summary>
		public override object Value { get { return _Val; } set { _Val = (int)value; } }
		public override string DisplayVal { get { return Dump(); } }

		public MPInt() {}
		public MPInt(string ASignature, string AName, string ADescription) {
			Create(ASignature, AName, ADescription);
		}
		public MPInt(string ASignature, string AName, string ADescription, int AValue) {
			Create(ASignature, AName, ADescription);
			_Val = AValue;
		}
		public override void Parse(string AString) {
			// Convert.ToInt32 turns a null string into 0 and throws FormatException or
			// OverflowException for non-numeric or out-of-range text.
			_Val = Convert.ToInt32(AString);
		}
		public override string Dump() {
			return _Val.ToString();
		}

		/// <summary>
		/// A null MPInt throws NullReferenceException when it is converted.
		/// </summary>
		public static implicit operator int(MPInt mpi) {
			return mpi._Val;
		}
		public override string ToString() {
			return Name + " = " + _Val.ToString();
		}
	}
}
