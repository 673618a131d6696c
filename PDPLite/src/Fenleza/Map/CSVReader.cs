/*
 * Reads comma-separated text with a header row and returns row fields by column name. OpenFile
 * turns the first line, with double quotes stripped, into Column entries indexed by position and
 * by name. Each ReadLine splits the next line into Content, which GetStr and GetDouble read by
 * name. OpenFile must come before ReadLine, and ReadLine before any field read.
 */
using System;
using System.Collections;
using System.IO;

namespace Fenleza.Map
{
    /// <summary>
    /// Reader for CVS files of John Deere RCD and GSx Fenleza ECT: it supports columns with headers and units.
    /// </summary>
    class CSVReader
    {
        /// <summary> For each CSV file we should descibe the file structure on the level of columns</summary>
        public class Column
        {
            public int Number;
            public string Name;
            public string Header;
            public string UOM;
            public Type DataType;
        }

        /// <summary> StreamReader of the opened file </summary>
        protected StreamReader SR;
        /// <summary>
        /// Lets OpenFile close an earlier stream before reopening, and makes ReadLine report
        /// failure until a file is open.
        /// </summary>
        private bool FileOpened = false;

        /// <summary>
        /// Keyed by zero-based column position; ColumnsByName maps each column's current name to
        /// that position, and every name lookup passes through both tables.
        /// </summary>
        public Hashtable Columns;
            private Hashtable ColumnsByName;

        /// <summary>
        /// Fields of the row most recently read, indexed by column position.
        /// </summary>
        private string[] Content;
        protected int ColumnCount
        {
            get { if(Columns!=null)
                    return Columns.Count;
                return 0;
            }
        }

        public int OpenFile(string AFileName)
        {
            //-1- Check if it is opened
            if (FileOpened)
            {
                SR.Close();
                FileOpened = false;
            }

            //-2- Open
            SR = new System.IO.StreamReader(AFileName);

            //-3- Parse headers
            string str = SR.ReadLine();
            if (str == null) str = "";
            str = str.Replace("\"", "");

            int columnOrder = 0;
            Columns = new Hashtable();
            ColumnsByName = new Hashtable();
            // A blank field keeps the loop going while text remains, so "a,,b" gives three columns
            // with the middle one named ""; an empty header line gives no columns, and a trailing
            // comma adds none.
            for (string tag = FirstTag(str); tag.Length > 0 || strIdx < strCurrent.Length; tag = NextTag())
            {
                Column c = new Column();
                c.Number = columnOrder;  
                c.Header = tag;
                c.Name = tag;    // Assume name and header are same in beginning
                if (columnOrder == 0)   //First tag
                {
                    Columns = new Hashtable();
                    ColumnsByName = new Hashtable();
                }
                Columns.Add(columnOrder, c);
                // A repeated header name makes Add throw, so OpenFile fails.
                ColumnsByName.Add(tag, columnOrder++);
            }

            FileOpened = true;
            return 0;
        }

        public string SearchFor(string pattern)
        {
            if (ColumnCount == 0) return "";
            // Hashtable order is not column order, so when several headers contain the pattern,
            // which one is returned is not defined.
            foreach (Column c in Columns.Values)
                if (c.Header.Contains(pattern))
                    return c.Header;
            return "";
        }

        public double GetDouble(string AColumnName)
        {
            string str = this.GetStr(AColumnName);
            // Parsed with the current culture; an empty field throws a FormatException.
            return Convert.ToDouble(str);
        }

        protected void SetUOM(string AColumnName, string uom)
        {
            (Columns[(int)ColumnsByName[AColumnName]] as Column).UOM = uom;
        }

        protected string GetUOM(string AColumnName)
        {
            return (Columns[(int)ColumnsByName[AColumnName]] as Column).UOM;
        }

        protected string GetHeader(string AColumnName)
        {
            return (Columns[(int)ColumnsByName[AColumnName]] as Column).Header;
        }

        public string GetStr(string AColumnName)
        {
            // An unknown name throws, since the missing entry cannot unbox to int; before the
            // first ReadLine, Content is null.
            Column c = Columns[(int)ColumnsByName[AColumnName]] as Column;
            return Content[c.Number];
        }

        protected void SetColumnName(string OldName, string NewName)
        {
            if (!ColumnsByName.ContainsKey(OldName)) return;
            Column c = Columns[(int)ColumnsByName[OldName]] as Column;
            c.Name = NewName;
            // Only the lookup name changes; Header keeps the file's text. A NewName already in use
            // throws after OldName has been removed.
            ColumnsByName.Remove(OldName);
            ColumnsByName.Add(NewName, c.Number);
        }

        public int ReadLine()
        {
            if (FileOpened)
            {
                string strToParse = SR.ReadLine();
                if (strToParse != null)
                {
                    string tag = FirstTag(strToParse);
                    // Sized to the header count: a short row leaves "" in the missing slots, extra
                    // fields are dropped, and quotes are kept here.
                    Content = new string[ColumnCount];
                    for (int i = 0; i < ColumnCount; i++)
                    {
                        Content[i] = tag;
                        tag = NextTag();
                    }
                    return 0; //success
                }
            }
            // Returned at end of file or when no file is open.
            return 1; //failure to read 
        }
        public void Close()
        {
            SR.Close();
            FileOpened = false;
        }

        protected string strSeparator=",";
        protected string FirstTag(string str)
        {
            strIdx = 0;
            strCurrent = str;
            string r = "";
            // For "a, b": returns "a" and sets strIdx to 2; NextTag then finds no comma, returns
            // "b" and moves strIdx to the end, after which it returns "".
            int i = strCurrent.IndexOf(strSeparator);
            if (i >= 0)
            {
                r = strCurrent.Substring(0, i);
                r = r.Trim();
                strIdx = i+1;  //index2 - after ;
            }
            else
            {
                r = strCurrent.Trim();
                strIdx = strCurrent.Length;
            }
            return r;
        }

        protected string NextTag()
        {
            string r = "";
            int i = strCurrent.IndexOf(strSeparator,strIdx);
            if (i > 0)
            {
                r = strCurrent.Substring(strIdx,i-strIdx);
                r = r.Trim();
                strIdx = i + 1;  //index2 - after ;
            }
            else //last tag
                if (strIdx < strCurrent.Length)
                {
                    r = strCurrent.Substring(strIdx);
                    r = r.Trim();
                    strIdx = strCurrent.Length;
                }
            return r;
        }

        /// <summary>
        /// Cursor shared by FirstTag and NextTag; only FirstTag resets it.
        /// </summary>
        private int strIdx;
        private string strCurrent;
    }
}
