/*
 * Pairs a numeric record key with display text, and wraps an integer that can be built from a
 * string, any object or a named column of a table row. Each DBInt source is turned into text and
 * parsed, so every path fails the same way on non-numeric input. Implicit operators let a DBInt
 * stand in for int or double, and let an int or numeric string become a DBInt.
 */
using System;
using System.Data;

namespace Fenleza.Data
{
    /// <summary>
    /// IDRef contains information about a unique number and a name
    /// </summary>
    public class IDRef
    {
        /// <summary>
        /// A unique numeric identification
        /// </summary>
        public int ID;
        /// <summary>
        /// A text description
        /// </summary>
        public string Text;
        /// <summary>
        /// Create a blank ID Ref
        /// </summary>
        public IDRef()
        {
            // A key of -1 marks a blank reference that points at no record.
            ID = -1;
            Text = "";
        }
        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="AnID">Database ID</param>
        /// <param name="AText">String description</param>
        public IDRef(int AnID,string AText)
        {
            ID = AnID;
            Text = AText;
        }
        /// <summary>
        /// Convert for display
        /// </summary>
        /// <returns>The Text string</returns>
        public override string ToString()
        {
            // List controls show an item by calling ToString, so a list of IDRef items displays
            // only the text and keeps the key hidden.
            return Text;
        }
    }
    /// <summary>
    /// DBInt is an integer that is directly compatible with other integers and doubles and strings, but that has additional constructors that
    /// facilitate extracting integers from datasets with automatic conversion.
    /// </summary>
    public class DBInt
    {
        // the integer we're hiding
        int Val;
        // String Constructor
        public DBInt(string str)
        {
            // "42" gives 42, but "4.5" or "abc" throws FormatException.
            Val = Convert.ToInt32(str);
        }
        // Object constructor - assumes this is either a string (usually) or a number
        public DBInt(object obj)
        {
            // A null object throws before parsing, and a double 4.5 becomes "4.5", which throws
            // FormatException.
            Val = Convert.ToInt32(obj.ToString());
        }
        // Integer Constructor
        public DBInt(int i)
        {
            Val = i;
        }
        // DataRow constructor - reads from dataset object
        public DBInt(DataRow ARow,string AColumn)
        {
            // A missing column throws ArgumentException, and a DBNull cell throws FormatException
            // when parsed.
            Val = Convert.ToInt32(ARow[AColumn].ToString());
        }
        // Compatibility
        public static implicit operator int(DBInt dbi) { return dbi.Val; }
        /// <summary>
        /// Any int fits exactly in a double.
        /// </summary>
        public static implicit operator double(DBInt dbi) { return dbi.Val; }
        public static implicit operator DBInt(int i) { return new DBInt(i); }
        /// <summary>
        /// A non-numeric string throws in the constructor during the conversion.
        /// </summary>
        public static implicit operator DBInt(string str) { return new DBInt(str); }

        // Convert for display
        public override string ToString()
        {
            return Val.ToString();
        }

    }

}
