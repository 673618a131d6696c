using System;

namespace Fenleza.Common
{
	/// <summary>
	/// Mathematical functions
	/// </summary>
	public delegate double Func(double x);
	/// <summary>
	/// Mathematical functions of two arguments
	/// </summary>
	public delegate double Func2(double x, double y);

	/// <summary>
	/// Mathematical functions returning bool
	/// </summary>
	public delegate bool CheckFunc(double x);

	/// <summary>
	/// Procedure without arguments
	/// </summary>
	public delegate void Proc();

}
