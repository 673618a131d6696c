/*
 * Reads a delimited text file as typed rows. Connect opens the file, picks the separator from the
 * first five lines, and decides from the first two lines whether the first row holds names. It
 * then creates every column as sdrDouble and samples up to fifteen more lines to demote columns
 * that hold text. Reset reopens the file past any header, and each MoveNext reads one line and
 * splits it through FirstTag and NextTag, which share strCurrent and strIdx as a cursor. Connect
 * must run before the other reading calls.
 */
using System;
using System.IO;
using System.Collections;
using System.Globalization;

namespace Fenleza.Common
{
    /// <summary>
    /// Comma Separated Values type ISimpleDataReader implementation.
    /// </summary>
    public class CSVReader2 : ISimpleDataReader
    {
        private SDRColumn[] _Columns;
        private Hashtable ColumnsByName;
        /// <summary>
        /// Holds the values of the last line read by MoveNext, one slot per column; empty or
        /// unconvertible fields stay null.
        /// </summary>
        private object[] _Row;
        /// <summary>
        /// True if file opened; False otherwise.
        /// </summary>
        public bool FileOpened;
        /// <summary>
        /// Specify separator in comma separated values.
        /// </summary>
        public char Separator;

        /// <summary>
        /// Counts fields that MoveNext could not convert to their column's type; Connect sets it
        /// back to zero.
        /// </summary>
        private int _ErrorCount;
        /// <summary>
        /// Error count.
        /// </summary>
        public int ErrorCount;

        private bool _HasHeaders;

        /// <summary>
        /// SDR columns.
        /// </summary>
        public SDRColumn[] Columns
        {
           get { return _Columns; }
        }
        /// <summary>
        /// Number of columns.
        /// </summary>
        public int ColumnCount
        {
            get { if (_Columns != null) return _Columns.Length; else return 0; }
        }
        /// <summary>
        /// Current row.
        /// </summary>
        public object[] CurrentRow
        {
            get { return _Row; }
        }
        /// <summary>
        /// Current line of the file.
        /// </summary>
        public string CurrentString
        {
            get { return strCurrent; }
        }
        /// <summary>
        /// True if the first line of the file holds column names.
        /// </summary>
        public bool HasHeaders
        {
            get { return _HasHeaders; }
        }
        /// <summary>
        /// File name of the source.
        /// </summary>
        public string Source
        {
            get { return FileName; }
        }

        StreamReader SR;
        string FileName;
        string strCurrent;
        int strIdx;

        /// <summary>
        /// CSVReader2 constructor.
        /// </summary>
        public CSVReader2()
        {
            FileOpened = false;
            Separator = ',';
        }

        private class SepStat
        {
            private int[] Cnts;
            private char[] Seps = { '.', ',', ';', '\t' };
            private int _Total;
            public int Total { get { return _Total; } }

            public SepStat()
            {
                Cnts = new int[4];
                for (int i = 0; i < 4; i++) Cnts[i] = 0;
            }

            private int IndexOf(char c)
            {
                switch (c)
                { 
                   case '.': return 0;
                   case ',': return 1;
                   case ';': return 2;
                   case '\t': return 3;
                }
                return -1;
            }

            public void Add(char c)
            { 
                int i = IndexOf(c);
                if (i < 0) return;
                Cnts[i]++;
                _Total++;
            }

            public char Max
            {
                get
                {
                    int k = 0;
                    int max = 0;
                    for (int i = 0; i < 4; i++)
                        if (Cnts[i] > max)
                        {
                            max = Cnts[i];
                            k = i;
                        }
                    return Seps[k];
                }
            }

            /// <summary>
            /// Picks the most frequent of comma, semicolon and tab, ignoring the dot. Earlier
            /// entries win ties, and comma is returned when none of them appears.
            /// </summary>
            public char Best
            {
                get
                {
                    int k = 1;
                    int max = 0;
                    for (int i = 1; i < 4; i++)
                        if (Cnts[i] > max)
                        {
                            max = Cnts[i];
                            k = i;
                        }
                    return Seps[k];
                }
            }

            /// <summary>
            /// Returns c2 only when it appears strictly more often, so a tie keeps c1.
            /// </summary>
            public char BestOf(char c1, char c2)
            { 
               if (Cnts[IndexOf(c2)]>Cnts[IndexOf(c1)]) return c2;
               return c1;
            }
        }

        /// <summary>
        /// Open comma separated values file for reading.
        /// </summary>
        /// <param name="AFileName">Full path name of file.</param>
        public int Connect(string AFileName)
        {
            // A missing file returns 1 before anything is closed, so an already open file stays
            // open.
            if (!File.Exists(AFileName)) return 1;

            if (FileOpened)
                Close();
            SR = new StreamReader(AFileName);
            FileName = AFileName;
            FileOpened = true;
            _ErrorCount = 0;
            ErrorCount = 0;

            string s = ""; 
            // The lines are joined without line breaks, because only the character counts matter.
            for (int i=0; (i<5)&&(!SR.EndOfStream); i++)
                s += SR.ReadLine();

            // When the culture's decimal separator is a comma, commas inside numbers would outvote
            // a real separator, so the fallback becomes a semicolon.
            char dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            char other; 
            if (dec == ',') other = ';';
            else other = ',';
             
            SepStat stat = new SepStat();
            for (int i=0; i<s.Length; i++)
                stat.Add(s[i]);

            // The fallback is chosen when the sample holds no dot, comma, semicolon or tab at all.
            if (stat.Total==0)
                Separator = other;
            else
            {
                // Example with a comma decimal culture and the sample 1,5;2,5: comma counts 2 and
                // semicolon 1, so Best is comma. Comma is then set aside for the better of tab and
                // semicolon, giving semicolon; a tie between those two gives tab.
                char ch = stat.Best;
                if (ch != ',') Separator = ch;
                else
                    if (dec == ',') Separator = stat.BestOf('\t',';');
                    else Separator = ',';
            }

            // prepare to reading file
            _HasHeaders = false;
            // Reopens at the very start, since _HasHeaders is false, so the next two reads get the
            // first and second lines. A missing first line reads as empty, and a missing second
            // line repeats the first.
            Reset();

            string r = SR.ReadLine() ?? "";
            r = r.Replace("\"", "");
            CSVParser cpc = new CSVParser(r, new string(Separator, 1));
            ArrayList H = new ArrayList();

            _HasHeaders = true;
            bool CanHasHdrs = false;

            // CanHasHdrs turns true when any non-empty field of the first line reads as a number.
            for (int i = 0; i < cpc.Count; i++)
            { 
              if (cpc[i].Length!=0)
              { 
                SDRType t = SDRColumn.SDRTypeOf(cpc[i]);
                if (t!=SDRType.sdrString)
                  CanHasHdrs = true; 
              }
            }

            bool NoHdrsDefinitionally = true;
            string r1 = SR.ReadLine() ?? r;
            r1 = r1.Replace("\"", "");
            CSVParser cp1 = new CSVParser(r1, new string(Separator, 1));
            SDRType[] ctypes = TypesOf(cpc);
            SDRType[] types1 = TypesOf(cp1);
            if (cp1.Count != cpc.Count)
                NoHdrsDefinitionally = false;
            else
                for (int i = 0; i < cp1.Count; i++)
                {
                    if (ctypes[i] != types1[i])
                    {
                        NoHdrsDefinitionally = false;
                        break;
                    }
                }

            // Only the first branch clears _HasHeaders: the first line must contain a number and
            // NoHdrsDefinitionally must have stayed true. So 3.5,7 followed by 4.1,8 is read as
            // data, while Name,Rate followed by numbers is a header row.
            if ((NoHdrsDefinitionally) && (CanHasHdrs != false))
                _HasHeaders = false;
            else
                if ((!NoHdrsDefinitionally) && (!CanHasHdrs))
                    _HasHeaders = true;
                else
                    _HasHeaders = true;


            int cnt = 1;
            if (_HasHeaders)
            {
                // Empty header names become Column1, Column2 and so on, counted over the empty
                // ones only. A repeated name gets (1), (2) appended, so Rate,,Rate gives Rate,
                // Column1 and Rate(1).
                for (int i = 0; i < cpc.Count; i++)
                {
                    string s1 = cpc[i];
                    if (s1.Length == 0)
                    {
                        s1 = "Column" + cnt.ToString();
                        cnt++;
                    }
                    int c = 1;
                    while (H.Contains(s1))
                    {
                        s1 = cpc[i] + "(" + c.ToString() + ")";
                        c++;
                    }
                    H.Add(s1);
                }
            }
            else
                for (int i=0; i<cpc.Count; i++)
                    H.Add("Column "+(i+1).ToString());

            // Without a header row the names are Column 1, Column 2 and so on, with a space. Every
            // column starts as sdrDouble, and CheckTypes can only demote a column to sdrString, so
            // after Connect each column is either sdrDouble or sdrString.
            _Columns = new SDRColumn[H.Count];
            for (int i=0; i<H.Count; i++)
                _Columns[i] = new SDRColumn((string)H[i], SDRType.sdrDouble);
            ColumnsByName = new Hashtable();
            foreach (SDRColumn col in _Columns)
                ColumnsByName[col.Name] = col;

            // Reads on from the third line, at most 15 lines, and stops at the first blank line,
            // the first line without a separator, or the end of the file.
            for (int i = 0; i < 15; i++)
                if (!CheckTypes()) break;

            Reset();

            return 0;
        }

        /// <summary>
        /// Identify type of column.
        /// </summary>
        public SDRType TypeOf(string AColumnName)
        {
            if (ColumnsByName != null)
            {
                SDRColumn sc = ColumnsByName[AColumnName] as SDRColumn;
                if (sc != null) return sc.DataType;
            }
            return SDRType.sdrString;
        }

        /// <summary>
        /// Empty fields are marked sdrObject, so in the header test an empty field matches only
        /// another empty field.
        /// </summary>
        private SDRType[] TypesOf(CSVParser p)
        {
           SDRType[] tt = new SDRType[p.Count];
           for (int i=0; i<p.Count; i++)
           {    
              if (p[i].Length==0)
                  tt[i]=SDRType.sdrObject;
              else tt[i]=SDRColumn.SDRTypeOf((string)p[i]);
           }
           return tt; 
        }

        /// <summary>
        /// Return index of column.
        /// </summary>
        /// <param name="AColumnName">Column name.</param>
        /// <returns>Index of column in Columns array.</returns>
        public int IndexOf(string AColumnName)
        {
            // An exact, case-sensitive match that returns the first column with that name; Columns
            // must have been set by Connect first.
            for (int i = 0; i < Columns.Length; i++)
                if (Columns[i].Name == AColumnName)
                  return i;
            return -1;
        }

        /// <summary>
        /// Return index of column.
        /// </summary>
        /// <param name="ACaseInsensitiveColumnName">Case insensitive column name.</param>
        /// <returns>Index of column in Columns array.</returns>
        public int SafeIndexOf(string ACaseInsensitiveColumnName)
        {
            // Compares upper-cased, trimmed names on both sides, so rate with spaces around it
            // finds RATE; the upper-casing follows the current culture.
            string s = ACaseInsensitiveColumnName.ToUpper().Trim();
            for (int i = 0; i < Columns.Length; i++)
                if (Columns[i].Name.ToUpper().Trim() == s)
                    return i;
            return -1;
        }

        /// <summary>
        /// Identify columns with data of AType type.
        /// </summary>
        /// <param name="ADataType">Data type.</param>
        /// <returns>Array of columns with data of AType type.</returns>
        public string[] ColumnsOf(SDRType ADataType)
        {
            // Before Connect there are no columns, and the result is an empty array.
            if (_Columns == null) 
                return new string[0];
            ArrayList al = new ArrayList();
            foreach(SDRColumn c in _Columns)
                if (c.DataType == ADataType)
                 al.Add(c);
            string[] res = new string[al.Count];
            for (int i=0; i<al.Count; i++)
                res[i] = (al[i] as SDRColumn).Name;
            return res;                    
        }

        /// <summary>
        /// Read row from file.
        /// </summary>
        /// <returns>True if file not terminated; False otherwise.</returns>
        public bool MoveNext()
        {
            if (!FileOpened)
                return false;

            string s = SR.ReadLine();

            if (s != null)
            { 
                // Blank lines are skipped, and reaching the end while skipping ends reading.
                while (s.Length==0)
                { 
                   s = SR.ReadLine();
                   if (s==null)
                     return false;
                }   

                if (s.Length > 0)
                {
                    string tag = FirstTag(s);
                    // A line with no separator at all gives an empty first tag, which ends reading
                    // just as the end of the file does.
                    if (tag.Length == 0) return false;

                    _Row = new object[ColumnCount];
                    // Fields are taken left to right, one per column. Extra fields are ignored,
                    // and missing ones come back as empty tags, so their slots are null.
                    for (int i = 0; i < ColumnCount; i++)
                    {
                        if ((tag.Length > 0) && (tag != "#EMPTY#"))
                        {
                            // Conversion uses the current culture. A field that fails leaves its
                            // slot null and counts one error instead of stopping the row.
                            try
                            {
                                switch (_Columns[i].DataType)
                                {
                                    case SDRType.sdrInt: _Row[i] = Convert.ToInt32(tag);
                                        break;
                                    case SDRType.sdrDouble: _Row[i] = Convert.ToDouble(tag);
                                        break;
                                    default: _Row[i] = tag;
                                        break;
                                }
                            }
                            catch 
                            {
                                _ErrorCount++;
                                ErrorCount = _ErrorCount;
                            }
                        }
                        else
                            _Row[i] = null;
                    
                        tag = NextTag();
                    }
                    return true;
                }    
            }
             
            return false;
        }

        /// <summary>
        /// Reset pointer to the frist row in the file.
        /// </summary>
        public void Reset()
        {
            // Reopens the file rather than seeking, and skips the header line when there is one.
            // It does nothing before Connect or after Close.
            if (FileOpened)
            {
                SR.Close();
                SR = new StreamReader(FileName);
                if (_HasHeaders)
                    SR.ReadLine();
            }
        }

        /// <summary>
        /// Close file.
        /// </summary>
        public void Close()
        {
           if (FileOpened)
           { 
              SR.Close();
              FileOpened = false;
           }
        }



        private bool CheckTypes()
        {
            if (!FileOpened) 
                return false;

            string s = SR.ReadLine();

            if (s != null)
                if (s.Length > 0)
                {
                    string tag = FirstTag(s);
                    if (tag.Length == 0) 
                        return false;

                    for (int i = 0; i < ColumnCount; i++)
                    {
                        // A sampled field that reads as a double promotes an sdrInt column to
                        // sdrDouble. Any text field turns the column into sdrString for good, and
                        // empty fields leave the type unchanged.
                        if ((tag.Length > 0) && (tag != "#EMPTY#"))
                            switch (SDRColumn.SDRTypeOf(tag))
                            {
                                case SDRType.sdrInt: break;
                                case SDRType.sdrDouble:
                                    if (_Columns[i].DataType == SDRType.sdrInt)
                                        _Columns[i].DataType = SDRType.sdrDouble;
                                    break;
                                default : _Columns[i].DataType = SDRType.sdrString;
                                    break;
                            }

                        tag = NextTag();
                    }
                    return true;
                }

            return false;
        }




        /// <summary>
        /// Starts splitting a new line. A separator in the first position gives the #EMPTY# marker;
        /// otherwise the result is the text before the first separator. No separator at all returns
        /// an empty string and leaves the cursor at 0.
        /// </summary>
        protected string FirstTag(string str)
        {
            strIdx = 0;
            strCurrent = str;

            string res = "";
            int i = strCurrent.IndexOf(Separator); 
            if (i == 0)
            {
                strIdx = 1;
                return "#EMPTY#";
            }

            if (i > 0)
            {
                res = strCurrent.Substring(0, i);
                res.Trim();
                strIdx = i + 1;
            }

            return res;
        }

        protected string NextTag()
        {
            string res = "";
            // Trace for a,,c with a comma: after FirstTag gives a, the cursor is at 2, and the
            // separator found at 2 gives #EMPTY#. With no separator left, the rest, c, is
            // returned, and once the cursor reaches the end an empty string follows.
            int i = strCurrent.IndexOf(Separator, strIdx);

            if (i > strIdx)
            {
                res = strCurrent.Substring(strIdx, i - strIdx);
                res.Trim();
                strIdx = i + 1;
            }
            else
            {
                if ((strIdx < strCurrent.Length) && (i < 0))
                {
                    res = strCurrent.Substring(strIdx);
                    res.Trim();
                    strIdx = strCurrent.Length;
                }
                if (i == strIdx)
                {
                    strIdx = i + 1;
                    return "#EMPTY#";
                }
            }

            return res;
        }
    }
}
