/*
 * Holds small shared helpers: numbers tagged with a unit code that UnitMan converts and labels,
 * fuzzy string matching by a position-weighted character score, a string-keyed metadata bag, a
 * key/value store built on two parallel lists, a length-capped string, a tree indexed by node ID,
 * a double carrying display precision, and a static logger that appends to a file. The types do
 * not call one another except through Log, whose static constructor must set the log file path
 * before WriteLine and everything built on it can write. Most types pair a Clone that copies
 * fields into a new instance with a ToString meant for display.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Fenleza.Common;
using Fenleza.Common.Support;

namespace Fenleza.Common
{
    /// <summary>
    /// Summary description for SMValue.
    /// </summary>
    public class SMValue
    {
        /// <summary>
        /// Val is expressed in UOM; both fields are public and independent, so Domain, Label and
        /// conversions are computed from whatever UOM holds at call time.
        /// </summary>
        public double Val;
        public string UOM;

        // Properties

            public string Domain { get {
                return UnitMan.DomainOf(UOM);
            } }

            public string Label { get {
                return UnitMan.LabelOf(UOM);
            } }

        // Methods

            public SMValue()
            {
                // Without arguments the value is zero in the "ea" unit, the same default MPPrecVal
                // uses.
                Create(0, "ea");
            }

            public SMValue(string AnUOM)
            {
                Create(0, AnUOM);
            }

            public SMValue(double AValue, string AnUOM)
            {
                Create(AValue, AnUOM);
            }

            private void Create(double AValue, string AnUOM)
            {
                Val = AValue;
                UOM = AnUOM;
            }

            public double GetValueIn(string AnUOM)
            {
                // The conversion itself is UnitMan's; this instance is not changed, and
                // TranslateTo wraps the result in a new SMValue tagged with the target unit.
                return UnitMan.Translate(Val, UOM, AnUOM);
            }

            public SMValue TranslateTo(string AnUOM)
            {
                double AValue = GetValueIn(AnUOM);
                return new SMValue(AValue, AnUOM);
            }

            public override string ToString()
            {
                // Shows the unit label from UnitMan rather than the raw UOM code, and formats Val
                // with the current culture.
                return Val.ToString() + " " + Label;
            }

            public SMValue Clone()
            {
                return new SMValue(Val, UOM);
            }
    }

    /// <summary>
    /// Summary description for StringMaster.
    /// </summary>
    static public class StringMaster
    {
        /// <summary>
        /// Returns the candidate whose signature scores highest against the sample's; a candidate
        /// exactly equal to the untrimmed sample returns at once, and ties keep the earlier
        /// candidate because the test is strictly greater. An empty set gives "". Because scores
        /// are non-negative, the first candidate is taken initially unless its score is NaN, which
        /// happens when both signatures are empty. Each element is cast to string, so a non-string
        /// element throws.
        /// </summary>
        public static string Match(string ASample, IEnumerable ASet)
        {
            string Signature = SignatureOf(ASample);
            string MatchingString = "";
            double SimilarityIndex = -1;
            double Similarity;

            foreach (string Candidate in ASet)
            {
                if (ASample == Candidate) return ASample;
                Similarity = GetSimilarity(Signature, SignatureOf(Candidate));
                if (Similarity > SimilarityIndex) 
                {
                    SimilarityIndex = Similarity;
                    MatchingString = Candidate;
                }
            }

            return MatchingString;
        }

        /// <summary>
        /// Same search, also reporting the winning score: 1 for an exact match, and -100000 with ""
        /// returned when the set is empty.
        /// </summary>
        public static string Match(string ASample, IEnumerable ASet, out double ASimilarity)
        {
            string Signature = SignatureOf(ASample);
            string MatchingString = "";
            ASimilarity = - 100000;
            double Similarity;

            foreach (string Candidate in ASet)
            {
                if (ASample == Candidate) 
                {
                    ASimilarity = 1;
                    return ASample;
                }
                Similarity = GetSimilarity(Signature, SignatureOf(Candidate));
                if (Similarity > ASimilarity)
                {
                    ASimilarity = Similarity;
                    MatchingString = Candidate;
                }
            }

            return MatchingString;
        }


        // Removes characters that we don' care
        private static string SignatureOf(string AString)
        {
            // For example "Cut (Rough)" becomes "cut (rough)" and then "cutrough" once the space
            // and parentheses are dropped. ToLower follows the current culture.
            string temp = AString.Trim().ToLower();
            string signature = "";

            for (int i = 0; i < temp.Length; i++)
                if (IgnoredChars.IndexOf(temp[i]) < 0)
                    signature += temp[i];

            return signature;
        }

        /// <summary>
        /// Space is in this set, so interior spaces vanish too: "a b" and "ab" get the same
        /// signature.
        /// </summary>
        private static string IgnoredChars = "'\" ()_%&";


        /// <summary>
        /// Slides str2 along str1 over offsets i from -str2.Length to str1.Length-1, and for each
        /// equal pair str1[j]==str2[j+i] adds 1/(|i|+1), so aligned matches count 1 and matches
        /// shifted by d positions count 1/(d+1). The total is divided by the mean length. Example
        /// "ab" vs "ba": offsets -1 and 1 each match one letter for 1/2, total 1, divided by 2
        /// gives 0.5. Repeated letters push scores past 1 ("aa" vs "aa" gives 3/2 = 1.5), and two
        /// empty strings give 0/0 = NaN.
        /// </summary>
        public static double GetSimilarity(string str1, string str2)
        {
            double similarity = 0;

            for (int i = -str2.Length; i < str1.Length; i++)
            {
                for (int j = 0; j < str1.Length; j++)
                {
                    int k = j + i;
                    if ((k >= 0) && (k < str2.Length) && (str1[j] == str2[k]))
                        similarity += 1.0 / (Math.Abs(j - k) + 1);

                }
            }

            double normalizingConstant = (str1.Length + str2.Length) / ((double)2);

            return (similarity / normalizingConstant);
        }


        private static double SumSec(double x)
        {
            // Triangular number x(x+1)/2, e.g. 4 gives 10.
            return (x * x + x) / (2);
        }
    }


    /// <summary>
    /// Summary description for GenericMethadata.
    /// </summary>
    public class GenericMethadata
    {
        // Fields
            public Guid ObjRef = Guid.Empty;
            /// <summary>
            /// -1 marks no season; ToString prints "(NA)" for any value of zero or below.
            /// </summary>
            public int Season = -1;
            public string Description = "";
            public string Source = "";
            /// <summary>
            /// String keys to string values; the indexer returns "" for a missing key instead of
            /// throwing, and its setter overwrites or adds.
            /// </summary>
            private Hashtable Properties;

        // Properties
            public string this[string str]
            {
                get {
                    if (Properties.ContainsKey(str)) return (string) Properties[str];
                    else return "";
                }

                set {
                    if (Properties.ContainsKey(str)) 
                        Properties[str] = value;
                    else
                        Properties.Add(str, value);
                }
            }

            /// <summary>
            /// These expose the Hashtable's own collections, so their order is the hash order, not
            /// insertion order.
            /// </summary>
            public ICollection Keys { get { return Properties.Keys; } }
            public ICollection Values { get { return Properties.Values; } }
            public int Count { get { return Properties.Count; } }

            
        // Methods

            public GenericMethadata()
            {
                Properties = new Hashtable();
            }

            public override string ToString()
            {
                string Desc = "";
                // Example: Season 3 and Description "Spring" give "-3-Spring"; Season 0 and empty
                // Description give "(NA)". ObjRef and Source are not shown.
                if (Season > 0) Desc += "-" + Season.ToString();
                else Desc += "(NA)";
                if (Description.Length > 0) Desc += "-" + Description;

                return Desc;
            }

            public GenericMethadata Clone()
            {
                GenericMethadata Clone = new GenericMethadata();
                Clone.ObjRef = ObjRef;
                Clone.Season = Season;
                Clone.Description = Description;
                Clone.Source = Source;
                // Hashtable.Clone is shallow, but the values are immutable strings, so later sets
                // on either copy do not affect the other.
                Clone.Properties = Properties.Clone() as Hashtable;

                return Clone;
            }
    }

    /// <summary>
    /// A in-memory indexed array that is indexable by key or by index
    /// </summary>
    public class DataList
    {
        // Fields
            private ArrayList _Keys;
            /// <summary>
            /// _Keys[i] pairs with _Values[i]; Add and Clear keep both lists the same length, but
            /// Keys and Values hand out the lists themselves, so outside edits can break the
            /// pairing.
            /// </summary>
            private ArrayList _Values;
          
        // Properties
            public ArrayList Keys { get { return _Keys; } }
            public ArrayList Values { get { return _Values; } }

            public object this[object AKey]
            {
                // IndexOf is a linear search using Equals, and the first match wins when a key was
                // added twice; a missing key gives -1, which makes the ArrayList indexer throw, so
                // the setter cannot add new keys.
                get { return _Values[_Keys.IndexOf(AKey)]; }
                set { _Values[_Keys.IndexOf(AKey)] = value; }
            }
           
        // Methods

            public DataList()
            {
                _Keys = new ArrayList();
                _Values = new ArrayList();
            }

            public void Clear()
            {
                _Keys.Clear();
                _Values.Clear();
            }

            public void ClearValues()
            {
                // Keeps every key and sets each value to null, so ContainsKey results do not
                // change.
                for (int i = 0; i < _Values.Count; i++)
                {
                    Values[i] = null;
                }
            }

            public void Add(object AKey, object AValue)
            {
                // No duplicate check; a repeated key is shadowed by its first entry in lookups.
                _Keys.Add(AKey);
                _Values.Add(AValue);
            }

            public bool ContainsKey(object AKey)
            {
                return _Keys.Contains(AKey);
            }

    }


    /// <summary>
    /// Summary description for StrDbf.
    /// </summary>
    public class StrDbf
    {
        // Fields
            private string _Val;
            /// <summary>
            /// -1 means no cap yet; the first Val assignment adopts its length as the cap. Example:
            /// new StrDbf(), then Val = "abc" sets the cap to 3, and a later Val = "abcdef" stores
            /// "abc".
            /// </summary>
            private int _Length;

        // Properties
            public string Val
            {
                get { return _Val; }
                set { 
                    if (_Length < 0) _Length = value.Length;
                    if (value.Length <= _Length) {
                        _Val = value;
                    }
                    else { 
                        _Val = value.Substring(0,_Length);
                    }
                }
            }

            public int Length
            {
                get { return _Length;}
                set { 
                    // Lowering the cap cuts the stored text at once, e.g. "hello" with Length = 3
                    // becomes "hel".
                    _Length = value;
                    if (_Val.Length > value) {
                        _Val = _Val.Substring(0,value);
                    }
                }
            }
            
        // Methods
            
            public StrDbf()
            {
                _Val = "";
                _Length = -1;
            }

            public StrDbf(string str)
            {
                // Null gives the uncapped default; otherwise the cap is the string's own length,
                // so later values can only be as long or shorter.
                if (str == null) 
                {
                    _Val ="";
                    _Length = -1;
                }
                else
                {
                    _Val = str;
                    _Length = str.Length;
                } 
            }
            
            public StrDbf(int ALength)
            {
                _Val = "";
                _Length = ALength;
            }

            public StrDbf(string str, int ALength)
            {
                if (str.Length > ALength) 
                {
                    _Val = str.Substring(0,ALength);
                }
                else
                    _Val = str;
    
                // The cap is ALength even when str was shorter, so a later Val can grow up to it.
                _Length = ALength;
            }

            public static implicit operator string(StrDbf x)
            {
                return x._Val;
            }
            
            public static implicit operator StrDbf(string x)
            {
                // Conversion from string goes through the one-argument constructor, so the cap
                // equals the string's length.
                return new StrDbf(x);
            }

            public StrDbf Clone()
            {
                return new StrDbf(_Val, _Length);
            }
            
            public override string ToString()
            {
                // Example: value "abc" with cap 5 gives "abc (5)".
                return _Val + " (" + _Length + ")";       
            }
    }

    /// <summary>
    /// Roots holds nodes whose Parent ID was not yet registered when they were added, and AllNodes
    /// indexes every registered node by ID. Order matters: a node added before its parent becomes a
    /// root and is not moved later.
    /// </summary>
    public class SMTree
    {
        // fields

            private Hashtable Roots;
            private Hashtable AllNodes;

        // Properties

            public int RootCount {get { return Roots.Count; }}
            public int NodeCount {get { return AllNodes.Count; }}

        // Methods

            public SMTree()
            {
                Roots = new Hashtable();
                AllNodes = new Hashtable();
            }

            public void Add(SMTreeNode ANode)
            {
                // A duplicate ID makes Hashtable.Add throw ArgumentException.
                if (AllNodes.ContainsKey(ANode.Parent))
                {
                    SMTreeNode Parent = AllNodes[ANode.Parent] as SMTreeNode;
                    Parent.AddChild(ANode);
                    AllNodes.Add(ANode.ID, ANode);
                }
                else
                {
                    Roots.Add(ANode.ID, ANode);
                    AllNodes.Add(ANode.ID, ANode);
                }

                // adds children nodes
                if (ANode.IsLeaf == false)
                {
                    // Registers the node's existing descendants, depth first; AddChild looks up
                    // each child's Parent in AllNodes, so a child whose Parent is not a registered
                    // ID gets null there and throws.
                    foreach (SMTreeNode ChildNode in ANode.Childs)
                    {
                        this.AddChild(ChildNode);
                    }
                }
            }

            private void AddChild(SMTreeNode AChildNode)
            {
                SMTreeNode ParentNode = AllNodes[AChildNode.Parent] as SMTreeNode;
                ParentNode.AddChild(AChildNode);
                AllNodes.Add(AChildNode.ID, AChildNode);

                if (!AChildNode.IsLeaf)
                {
                    foreach (SMTreeNode ChildNode in AChildNode.Childs)
                    {
                        AddChild(ChildNode);
                    }
                }
            }

            public void Add(SMTree ATree)
            {
            }
    }


    ///<summary>
    /// Class MPPrecVal
    ///</summary>
    public class MPPrecVal : Fenleza.Map.MPDbl
    {
        public string UOM;

        /// <summary>
        /// Shows only the number with default formatting; the unit is left out.
        /// </summary>
        public override string DisplayVal
        {
            get { return _Val.ToString(); }
        }


        public MPPrecVal() : base() { UOM = "ea"; }

        public MPPrecVal(string ASignature, string AName, string ADescription)
            : base(ASignature, AName, ADescription)
        {
            UOM = "ea";
        }

        public override void Parse(string AString)
        {
            CSVParser parser = new CSVParser(AString,";");
            _Val = Convert.ToDouble(parser[0]);
            if (parser.Count>1) UOM = parser[1];
        }

        public override string Dump()
        {
            // Writes the same "value;unit" layout that Parse reads.
            return _Val.ToString() + ";" + UOM;
        }
    }


    /// <summary>
    /// Class for handling numbers that need truncated display but total precision
    /// </summary>
    public class Numeric
    {
        // Public fields

            public double Val;
            /// <summary>
            /// Precision sets the decimals ToString shows; Length is only stored and printed, never
            /// enforced.
            /// </summary>
            public int Precision;
            public int Length;

        public Numeric()
        {
            Precision = 3;
            Length = 10;
        }

        public Numeric(double x, int Prec)
        {
            Val = x;
            // Length defaults to ten more than the precision, e.g. precision 2 gives 12.
            Length = Prec + 10;
            Precision = Prec;
        }

        public Numeric(double x, int Prec, int Len)
        {
            Val = x;
            Precision = Prec;
            Length = Len;
        }

        public Numeric(int x)
        {
            Val = (double) x;
            Length = 10;
            Precision = 0;
        }

        public Numeric(int x, int Prec)
        {
            Val = (double) x;
            Length = Prec + 10;
            Precision = Prec;
        }

        public static implicit operator double(Numeric x)
        {
            return x.Val;
        }

       public static implicit operator Numeric(double x)
        {
            // Plain doubles convert with precision 3, which makes Length 13.
            return new Numeric(x,3);
        }

        public Numeric Clone()
        {
            Numeric Clone = new Numeric();
            Clone.Val = Val;
            Clone.Precision = Precision;
            Clone.Length = Length;
            return Clone;
        }

        public override string ToString()
        {
            // The "N" format adds group separators and rounds only the text, e.g. 1234.5678 with
            // precision 2 and Length 12 gives "1,234.57 (12)" in an en-US culture.
            return Val.ToString("N" + Precision.ToString()) + " (" + Length + ")";
        }
    }

// Class Log ---------------------------------------------------------------
//
// Static class for logging
// ------------------------------------------------------------------------

    public static class Log
    {

        // Fields
           
            private static string _ErrMode;
            /// <summary>
            /// Modes are kept as strings, and Err and Close compare them against literal strings.
            /// </summary>
            private static string _MsgMode;
            private static string _ExitMode;
            private static string _LogFileName;
            static private System.DateTime StartTime;
            static private string _LastError;

        // Properties
            public static string LogFileName { get {return _LogFileName;}}

            /// <summary>
            /// The getter maps the stored string to the enum and the setter maps back; Mode.Ignore
            /// is stored as "Igmore".
            /// </summary>
            public static Log.Mode ErrMode
            {
                get { return ModeOf(_ErrMode); }
                set { _ErrMode = ModeOf(value); }
            }

            public static Log.Mode MsgMode
            {
                get { return ModeOf(_MsgMode); }
                set { _MsgMode = ModeOf(value); }
            }

            public static string LastError { get { return _LastError; }}

        //Methods
            public enum Mode {Ignore, Dump, Show};

            /// <summary>
            /// Runs once before the first use of any Log member: builds a path under the user's
            /// application data folder, reads the three modes from RegStr with fallbacks, and
            /// writes a header line. Any exception is shown and swallowed, which can leave
            /// _LogFileName null so later writes throw.
            /// </summary>
            static Log()
            {
                _LastError = "";
                try
                {
                    string LogDirName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fenleza\Precision Data Processor";
                    if (!System.IO.Directory.Exists(LogDirName))
                    {
                        System.IO.Directory.CreateDirectory(LogDirName);
                    }
                    _LogFileName = LogDirName+@"\PDPLog1.txt";
                    _ErrMode   = (string) new RegStr("Log_ErrorMode","Show");
                    _MsgMode   = (string) new RegStr("Log_MessageMode","Log");
                    _ExitMode  = (string) new RegStr("Log_ExitMode","Silent");

                    StartTime = DateTime.Now;
                    WriteLine("Fenleza Smart Machines Diagnstics Log.\r\nCreated " + StartTime.ToString() 
                        + ", Core Smart Machines Version " + new SMVersion("3.5.0").Description + "\r\n");                    
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + "\r\n" + e.StackTrace, "Log constructor crashed");
                }
            }

            /// <summary>
            /// On a static method Synchronized locks the type, so concurrent callers append one
            /// whole line at a time.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public static void WriteLine(string AText)
            {
                // The file is opened, created if absent, and closed for each line, so no handle
                // stays open; if opening fails, the exception reaches the caller.
                System.IO.StreamWriter wr = System.IO.File.AppendText(_LogFileName);

                try
                {
                    wr.WriteLine(AText);
                }
                catch (Exception e)
                {
                    // Detection relies on the runtime's message text; any other write error is
                    // dropped silently.
                    if (e.Message.IndexOf("Unable to translate Unicode") >= 0)
                        wr.WriteLine("LOG ERROR: Non Unicode character found in the input string");
                }
                wr.Close();
            }


            public static void Err(string msg)
            {
                string message = "ERR " + DateTime.Now.ToString() + ": " + msg;
                // LastError keeps the bare message without prefix or timestamp.
                _LastError = msg;
                Log.WriteLine(message);
                // The dialog opens modally only when the mode string is exactly "Show"; "Dump",
                // "Log" and "Igmore" just log.
                if (_ErrMode == "Show") 
                {
                    Fenleza.Common.Support.FrmCrash Crash = new Fenleza.Common.Support.FrmCrash();
                    Crash.Message = message;
                    Crash.ShowDialog();
                }
            }

            public static void Err(string ASummary, System.Exception e)
            {
                string Dump
                     = ASummary + "\r\n\r\nSystem Message: " + e.Message + "\r\n" + e.StackTrace;
                Log.Err(Dump);
            }

            public static void Msg(string msg)
            {
                // The four spaces match the width of "ERR " so timestamps line up in the file.
                string message = "    " + DateTime.Now.ToString() + ": " + msg;
                Log.WriteLine(message);
            }

            public static void Warn(string ACaption, string AMessage)
            {
                Log.Msg("Warning: " + ACaption + ". " + AMessage);
                // The modal box blocks the caller until dismissed.
                MessageBox.Show(AMessage, ACaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            public static void Close()
            {
                // Opens the log file with the shell's default program; the "Silent" default does
                // nothing.
                if (_ExitMode == "ShowLog" ) System.Diagnostics.Process.Start(_LogFileName);
            }

            static private Mode ModeOf(string mode)
            {
                switch (mode) 
                {
                    // "Igmore" is accepted because the enum-to-string ModeOf writes it for
                    // Mode.Ignore.
                    case "Igmore" :
                    case "Ignore" :
                        return Mode.Ignore;
                    case "Log" :
                    case "Dump" :
                        return Mode.Dump;
                    case "Show" :
                        return Mode.Show;
                    default: 
                        // _ErrMode is forced to "Show" so Err pops the dialog, then restored; the
                        // unknown value reads as Ignore.
                        string oldmode = _ErrMode;
                        _ErrMode = "Show";
                        Log.Err("Invalid Log Mode: " + mode);
                        _ErrMode = oldmode;
                    return Mode.Ignore;
                }
            }

            static private string ModeOf(Mode mode)
            {
                switch (mode) 
                {
                    case Mode.Ignore :
                        return "Igmore";
                    case Mode.Dump :
                        return "Dump";
                    case Mode.Show :
                        return "Show";
                    default:
                        // Reached only for enum values outside the three names, such as an int
                        // cast to Mode.
                        string oldmode = _ErrMode;
                        _ErrMode = "Show";
                        Log.Err("Invalid Log Mode: " + mode);
                        _ErrMode = oldmode;
                        return "Ignore";
                }
            }
    }
}
