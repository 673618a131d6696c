/*
 * Pairs a column name with one of the reader's value kinds and maps between those kinds and .NET
 * types. SysType turns a kind into the type used for its values, while the SDRTypeOf overloads
 * classify an object, a Type or a piece of text. CSVReader2 uses the text overload to infer column
 * kinds from file contents.
 */
using System;
using System.Globalization;

namespace Fenleza.Common
{
    /// <summary>
    /// Simple Data Reader column type.
    /// </summary>
    public class SDRColumn
    {
        /// <summary>
        /// Column name.
        /// </summary>
        public string Name;
        /// <summary>
        /// Column data type.
        /// </summary>
        public SDRType DataType;
        /// <summary>
        /// Return the system type that is logically using by the reader to represent the column's values.
        /// </summary>
        public Type SysType
        {
            get
            {
                switch (DataType)
                {  
                   case SDRType.sdrInt: return typeof(Int32);
                   case SDRType.sdrDouble: return typeof(Double);
                   case SDRType.sdrString: return typeof(string);
                   // sdrObject, like any other value, reports typeof(object).
                   default: return typeof(object);
                }
            }
        }
        /// <summary>
        /// SDRColumn constructor.
        /// </summary>
        /// <param name="AName">Column name.</param>
        /// <param name="AType">Column data type.</param>
        public SDRColumn(string AName, SDRType AType)
        {
            Name = AName;
            DataType = AType;
        }
        /// <summary>
        /// Identify SDR type by actual data.
        /// </summary>
        /// <param name="obj">Column.</param>
        /// <returns>SDR type.</returns>
        public static SDRType SDRTypeOf(object obj)
        {
            Type t = obj.GetType();
            return SDRTypeOf(t);
        }
        /// <summary>
        /// Identify SDR type by data type.
        /// </summary>
        /// <param name="t">System type of column's values.</param>
        /// <returns>SDR type.</returns>
        public static SDRType SDRTypeOf(Type t)
        {
            if (t == typeof(Int32)) return SDRType.sdrInt;
            else
                if (t == typeof(Double)) return SDRType.sdrDouble;
            else
                if (t == typeof(string)) return SDRType.sdrString;
            else
               if ((t == typeof(long))||(t == typeof(ulong))||
                    (t == typeof(ushort))||(t == typeof(uint))||
                    (t == typeof(Int16))) 
                  return SDRType.sdrInt;
            else
                if ((t == typeof(float))||(t == typeof(Decimal))) return SDRType.sdrDouble;
            else return SDRType.sdrString;
        }

        /// <summary>
        /// Classifies the trimmed text by its characters: only digits, plus and minus signs and E
        /// are allowed, plus the current culture's decimal separator at most once. One separator
        /// makes it sdrDouble, so 1.5E-3 is a double under a culture using a dot, while 1,5 is a
        /// string there because the comma is not allowed.
        /// </summary>
        public static SDRType SDRTypeOf(string str)
        {
            int decCnt = 0;
            int minusCnt = 0;
            string digitSet = "+-0123456789Ee";
            char ch;
            string s = str.Trim();
            
            char Dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            for (int i=0; i<s.Length;i++)
            {
                ch = s[i];
                if (ch=='-') minusCnt++;
                if (digitSet.IndexOf(ch)<0)
                { 
                    if (ch == Dec) decCnt++;
                    else return SDRType.sdrString;
                    if (decCnt>1) return SDRType.sdrString;
                }
            }

            if (decCnt==1)
                return SDRType.sdrDouble;
            
            // Checks the first character of the untrimmed text, if any. More than one minus is
            // accepted only when the text starts with one, so 1-2-3 is a string while 1-2 stays
            // sdrInt.
            if (((str.Length==0)||(str[0]!='-'))&&(minusCnt>1)) 
                return SDRType.sdrString;

            return SDRType.sdrInt;
        }
    }
}
