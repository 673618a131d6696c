/*
 * The progress sink DlgSimpleProgress gives its source when the user aborts and the dialog closes:
 * every further update of the source answers RequestAbort, so the processing stops.
 */
namespace Fenleza.Common
{
    public static class DummyProgress
    {
        public static UserAction DummyUpdate(int ACurrentValue, int ATotalValue, string AComment)
        {
            return UserAction.RequestAbort;
        }
    }
}
