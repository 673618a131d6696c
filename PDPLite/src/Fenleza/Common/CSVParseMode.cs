/*
 * Declares CSVParseMode with its two values, GenerateNulls and MergeSeparators.
 */
using System.Windows.Forms;

namespace Fenleza.Common
{
  public enum CSVParseMode {GenerateNulls, MergeSeparators}

}
