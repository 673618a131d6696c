namespace Fenleza.RCD
{
	/// <summary>What a reader's Load returns: accepted (0, like every other reader) or cancelled by the user (10).</summary>
	internal static class ActionResult
	{
		public const int lrAccept = 0;
		public const int lrCancelled = 10;
	}
}
