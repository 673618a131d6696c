/*
 * ProgressFunc reports current and total counts with a comment and returns a UserAction, Calm or
 * RequestAbort. IProgressive carries such a callback alongside a title and a description.
 */
namespace Fenleza.Common
{
	/// <summary>
	/// User calls
	/// </summary>
	public enum UserAction{Calm, RequestAbort};
	/// <summary>
	/// Function for reporting progress. 
	/// </summary>
	public delegate UserAction ProgressFunc(int ACurrentValue, int ATotalValue, string AComment);

	/// <summary>
	/// Interface
	/// </summary>
	public interface IProgressive
	{
		string Title {get;set;}
		string Description {get;set;}
		ProgressFunc UpdateFunc {get; set;}
	}
}
