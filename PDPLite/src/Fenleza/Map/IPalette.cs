/*
 * Declares a cloneable palette that maps numeric values between Min and Max to colours, with
 * indexed colours and per-index data ranges.
 */
using System;
using System.Drawing;

namespace Fenleza.Map {
	/// <summary>
	/// Summary description for IPalette.
	/// </summary>
	public interface IPalette : ICloneable {
		int Count {get;}
		double Min {get;}
		double Max {get;}
		Color this[double val] {get;}
		Color this[int idx] {get; set;}
		int IndexOf(double val);
		DataRange GetRange(int idx);
		IPalette Expand();
	}
}
