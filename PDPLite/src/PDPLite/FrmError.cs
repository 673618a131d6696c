namespace PDPLite {
  /// <summary>
  /// The dialog ErrHnd.Handle shows for a handled failure: the error dialog Log.Err shows too
  /// (message, exception, stack trace).
  /// </summary>
  public class FrmError : Fenleza.Common.Support.FrmCrash {
  }
}
