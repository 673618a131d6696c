/*
 * Shows a modal error dialog with the given message and the exception's message and stack trace.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PDPLite {
  static class ErrHnd { // Error Handler
    public static void Handle(string AMessage, Exception AnException) {
      FrmError dialog = new FrmError();
      dialog.Message = AMessage;
      dialog.Exception = AnException.Message;
      dialog.StackTrace = AnException.StackTrace;
      dialog.ShowDialog();
    }
  }
}
