namespace Fenleza.Map
{
	/// <summary>
	/// Summary description for FormatResult.
	/// </summary>
	public enum FormatResult {
		OK, 
		ReadError, 
		WriteError, 
		DataCorrupted, 
		UserAborted,
		Unsupported, 
		NothingToDo, 
		Crash
	}
}
