/*
 * Splits one line of text on a separator into trimmed fields held in order, read back by Count,
 * the indexer and IndexOf. Create strips every double quote, then FirstTag reads the first field
 * and NextTag reads each further one from the saved position until it sets EOL. In GenerateNulls
 * mode empty fields are kept; in the other mode they are dropped. Example with ",": "a, ,b," gives
 * a, "", b or a, b, and the trailing separator adds no field.
 */
using System;
using System.Collections;

namespace Fenleza.Common
{
    /// <summary>
    /// CSV Parser.
    /// </summary>
    public class CSVParser
    {
        ///<summary>
        /// Constructor.
        /// </summary>
        public CSVParser(string str, string separator)
        {
            Create(str, separator, CSVParseMode.GenerateNulls);
        }

        ///<summary>
        /// Constructor.
        /// </summary>
        public CSVParser(string str, string separator, CSVParseMode AMode)
        {
            Create(str, separator, AMode);
        }

        /// <summary>
        /// Create
        /// </summary>
        private void Create(string str, string separator, CSVParseMode AMode)
        {
            Separator = separator;
            Strings = new ArrayList();

            // Quotes are removed, not honoured: "x,y" inside quotes still splits into x and y. A
            // null str throws here.
            str = str.Replace("\"","");

	        EOL = false;

	        // An empty line still yields one empty field in GenerateNulls mode, because EOL is
	        // only set by the NextTag call after it.
	        string t = FirstTag(str);			
	        while ( ! EOL) {
                if ( AMode == CSVParseMode.GenerateNulls) {
                    Strings.Add(t);
                } else {
                    if ( t.Length > 0 ) {
                        Strings.Add(t);
                    }
                }
		        t = NextTag();
	        }
        }

        /// <summary>
        /// Index accessor.
        /// </summary>
        public int Count
        {
            get
            {
                return Strings.Count;
            }
        }

        /// <summary>
        /// Index of Node
        /// </summary>
        public int IndexOf(string str)
        {
            // Exact, case-sensitive match; -1 when absent.
            return(Strings.IndexOf(str));
        }
    
        /// <summary>
        /// Index accessor.
        /// </summary>
        public string this[int idx]
        {
            get
            {
                return (string) Strings[idx];
            }
        }
    
        #region Private Functions
	  
        /// <summary>
        /// Parse to first tag.
        /// </summary> 
        /// <returns>First tag</returns>
        protected string FirstTag(string str)
        {
	        strIdx = 0;

	        strCurrent = str.Trim();

	        string t = "";
	        int idx = strCurrent.IndexOf(this.Separator);
	        if ( idx >= 0 ) {
		        t = strCurrent.Substring(0, idx);
		        t = t.Trim();
		        strIdx = idx + 1;
	        } else {
		        // With no separator the whole input is the one field, untrimmed, and strIdx moves
		        // to its end so the next NextTag sets EOL.
		        t = str;
		        strIdx = str.Length;
	        }
	        return t;
        }

        protected string NextTag()
        {
	        string t = "";
	        if ( strIdx >= strCurrent.Length ) {
                EOL = true;
		        return "";
	        } else {
		        int idx = strCurrent.IndexOf(this.Separator, strIdx);
		        // strIdx is at least 1 here, so idx > 0 holds for every separator found; a
		        // separator directly at strIdx gives an empty field.
		        if ( idx > 0 ) {
			        t = strCurrent.Substring(strIdx, idx - strIdx);
			        t = t.Trim();
			        strIdx = idx + 1;
		        } else {
			        if ( strIdx < strCurrent.Length ) {
				        t = strCurrent.Substring(strIdx);
				        t = t.Trim();
				        strIdx = strCurrent.Length;
			        }
		        }
	        }
            return t;
        }
        #endregion

        #region Protected Data Members
        /// <summary>Separator string.</summary>
        string Separator;

        /// <summary>Array of values.</summary>
        ArrayList Strings;

        /// <summary>End of Line indicator</summary>
        bool EOL;

        /// <summary>Index used to extract tags.</summary>
        int strIdx;
        /// <summary>Cached String.</summary>
        string strCurrent;
        #endregion
    }
}
