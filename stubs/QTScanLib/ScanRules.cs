// Stand-in for the native scan engine QTScanLib.dll (not available here): its scanning rules. Source text is split
// into statements, SQL Profiler XML trace files give their events' TextData, and each statement is classified,
// honouring the scanner preferences of Settings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace QTScanLib
{
    /// <summary>
    /// The scanner preferences the engine reads (Settings.xml in the data folder, keys of TParaBase.SSParameterKey,
    /// booleans "T"/"F"; a missing key keeps the default below), plus the job's eliminate-duplicates flag.
    /// </summary>
    public partial class ScanOptions
    {
        public bool SkipComment = true;
        public bool SkipTables = false;
        public bool WholeWord = true;
        public int SkipChars = 0;
        public string ContinChar = "";
        public bool EliminateDuplicates = false;

        public static ScanOptions Load(string aFolder)
        {
            ScanOptions lOptions = new ScanOptions();
            string lFile = Path.Combine(aFolder, "Settings.xml");
            if (!File.Exists(lFile))
                return lOptions;
            foreach (XElement lPara in XDocument.Load(lFile).Descendants("Parameter"))
            {
                string lValue = lPara.Value;
                switch ((string)lPara.Attribute("Key"))
                {
                    case "SC_SkipComment": lOptions.SkipComment = lValue == "T"; break;
                    case "SC_SkipTables": lOptions.SkipTables = lValue == "T"; break;
                    case "SC_EnableWholeWordMatching": lOptions.WholeWord = lValue == "T"; break;
                    case "SC_NumSkipChars": int.TryParse(lValue, out lOptions.SkipChars); break;
                    case "SC_ContinCharacter": lOptions.ContinChar = lValue.Trim(); break;
                }
            }
            return lOptions;
        }
    }

    /// <summary>One statement found: its text, 1-based line/column in the source, and the trace columns it came with.</summary>
    public partial class FoundSQL
    {
        public string Text;
        public int Line;
        public int Col;
        public Dictionary<string, string> Trace;
    }

    /// <summary>
    /// Finds statements in text. A statement begins at a statement keyword anywhere in the text (in host code, in its
    /// string literals or, unless comments are skipped, in its comments: --, //, /* */, COBOL's * or / line); it ends at ';',
    /// a GO line, END-EXEC, or the end of the literal/comment holding it; a text that SQL Server's parser reads as several
    /// T-SQL statements with no ';' between them gives each of them. In text and COBOL files lines lose their first
    /// SkipChars characters and a line ending in the continuation character is joined to the next. In binary files
    /// control characters end a statement.
    /// </summary>
    public partial class SqlSplitter
    {
        static readonly string[] CKeywords = { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "WITH", "CREATE", "ALTER", "DROP", "EXECUTE", "EXEC", "TRUNCATE" };
        static readonly char[] CEol = { '\r', '\n' };
        readonly ScanOptions FOptions;
        readonly TSql160Parser FTSqlParser = new TSql160Parser(true);
        string FText;
        List<int[]> FLines;
        bool FBinary;
        bool FCobol;
        int FDone;

        public SqlSplitter(ScanOptions aOptions)
        {
            FOptions = aOptions;
        }

        /// <summary>Share of the current text gone through, 0..1.</summary>
        public double Done
        {
            get { return FText == null || FText.Length == 0 ? 1 : (double)FDone / FText.Length; }
        }

        /// <summary>Statements of a text; aKind is the job's sub-type name (Binary, Cobol, else text); aFile applies the line rules.</summary>
        public IEnumerable<FoundSQL> Split(string aText, string aKind, bool aFile)
        {
            FBinary = aKind == "ScanJobSubType_Binary";
            FCobol = aKind == "ScanJobSubType_Cobol";
            Load(aText, aFile && !FBinary);
            int n = FText.Length;
            for (int i = 0; i < n; )
            {
                FDone = i;
                char c = FText[i];
                bool lCobolComment = FCobol && (c == '*' || c == '/') && (i == 0 || FText[i - 1] == '\n');
                if (Starts(i, "--") || Starts(i, "//") || Starts(i, "/*") || lCobolComment)
                {
                    bool lBlock = Starts(i, "/*") && !lCobolComment;
                    int lTo = lBlock ? IndexOrEnd("*/", i + 2, n) : LineEnd(i);
                    if (!FOptions.SkipComment)
                        foreach (FoundSQL lSQL in Find(lCobolComment ? i + 1 : i + 2, lTo, false))
                            yield return lSQL;
                    i = lBlock ? Math.Min(lTo + 2, n) : lTo;
                }
                else if (c == '\'' || c == '"')
                {
                    int lTo = LiteralEnd(i);
                    foreach (FoundSQL lSQL in Find(i + 1, lTo, false))
                        yield return lSQL;
                    i = lTo + 1;
                }
                else if (Starts(i, "END-EXEC"))
                    i += 8;
                else if (KeywordAt(i, n) > 0)
                {
                    // A statement at the top level runs to ';', a GO line, END-EXEC or the end of the text.
                    foreach (FoundSQL lSQL in Find(i, n, true))
                        yield return lSQL;
                    i = Math.Max(FDone, i + 1);
                }
                else
                    i++;
            }
            FDone = n;
        }

        /// <summary>SQL Profiler "Save as XML" trace: the TextData of each statement/batch/RPC event, split into statements.</summary>
        public IEnumerable<FoundSQL> SplitTrace(Stream aTrace)
        {
            XmlReaderSettings lSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreWhitespace = true };
            using (XmlReader r = XmlReader.Create(aTrace, lSettings))
            {
                string lEvent = null;
                Dictionary<string, string> lColumns = new Dictionary<string, string>();
                int lLine = 0, lPos = 0;
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.Element && r.LocalName == "Event")
                    {
                        lEvent = r.GetAttribute("name") ?? "";
                        lColumns = new Dictionary<string, string>();
                    }
                    else if (r.NodeType == XmlNodeType.Element && r.LocalName == "Column" && lEvent != null && !r.IsEmptyElement)
                    {
                        string lName = r.GetAttribute("name") ?? "";
                        r.Read();
                        if (r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.CDATA)
                        {
                            if (lName == "TextData")
                            {
                                lLine = ((IXmlLineInfo)r).LineNumber;
                                lPos = ((IXmlLineInfo)r).LinePosition;
                            }
                            lColumns[lName] = r.Value;
                        }
                    }
                    else if (r.NodeType == XmlNodeType.EndElement && r.LocalName == "Event" && lColumns.ContainsKey("TextData")
                        && (lEvent.StartsWith("SQL:") || lEvent.StartsWith("RPC:") || lEvent.StartsWith("SP:Stmt")))
                    {
                        foreach (FoundSQL lSQL in Split(lColumns["TextData"], "", false))
                        {
                            lSQL.Col = lSQL.Line == 1 ? lPos + lSQL.Col - 1 : lSQL.Col;
                            lSQL.Line = lLine + lSQL.Line - 1;
                            lSQL.Trace = lColumns;
                            yield return lSQL;
                        }
                        lEvent = null;
                    }
                }
            }
        }

        void Load(string aText, bool aLineRules)
        {
            StringBuilder lSB = new StringBuilder(aText.Length);
            FLines = new List<int[]>();
            int lSkip = aLineRules ? FOptions.SkipChars : 0;
            string lCont = aLineRules ? FOptions.ContinChar ?? "" : "";
            for (int i = 0, lLine = 1; ; lLine++)
            {
                int lEnd = aText.IndexOfAny(CEol, i);
                if (lEnd < 0)
                    lEnd = aText.Length;
                int lStart = Math.Min(i + lSkip, lEnd);
                string l = aText.Substring(lStart, lEnd - lStart);
                FLines.Add(new[] { lSB.Length, lLine, lStart - i + 1 });
                bool lJoin = lCont.Length > 0 && l.TrimEnd().EndsWith(lCont);
                if (lJoin)
                {
                    l = l.TrimEnd();
                    l = l.Substring(0, l.Length - lCont.Length) + " ";
                }
                lSB.Append(l);
                if (lEnd >= aText.Length)
                    break;
                if (!lJoin)
                    lSB.Append('\n');
                i = lEnd + (aText[lEnd] == '\r' && lEnd + 1 < aText.Length && aText[lEnd + 1] == '\n' ? 2 : 1);
            }
            FText = lSB.ToString();
            FDone = 0;
        }

        /// <summary>Statements found in [aFrom, aTo); at the top level only the first one (the caller goes on after it).</summary>
        IEnumerable<FoundSQL> Find(int aFrom, int aTo, bool aTopLevel)
        {
            for (int j = aFrom; j < aTo; )
            {
                int lLen = KeywordAt(j, aTo);
                if (Starts(j, "END-EXEC"))
                {
                    FDone = j + 8;
                    if (aTopLevel) yield break;
                    j += 8;
                    continue;
                }
                if (lLen == 0)
                {
                    j++;
                    continue;
                }
                // "EXEC SQL" only introduces embedded SQL (COBOL, C): the statement follows it.
                int lWord = SkipBlanks(j + lLen, aTo);
                if (lLen >= 4 && Starts(j, "EXEC") && WordIs(lWord, aTo, "SQL"))
                {
                    FDone = j = lWord + 3;
                    if (aTopLevel) yield break;
                    continue;
                }
                int lNext;
                List<FoundSQL> lSQLs = Statements(j, aTo, out lNext);
                FDone = j = lNext;
                foreach (FoundSQL lSQL in lSQLs)
                    yield return lSQL;
                if (aTopLevel)
                    yield break;
            }
            FDone = aTo;
        }

        List<FoundSQL> Statements(int aStart, int aLimit, out int aNext)
        {
            char q = '\0';
            int lEnd = aLimit, lDepth = 0, lFirstEnd = aStart + KeywordAt(aStart, aLimit);
            bool lSeveral = false;
            aNext = aLimit;
            for (int k = aStart; k < aLimit; k++)
            {
                char c = FText[k];
                if (FBinary && c < ' ' && c != '\t' && c != '\r' && c != '\n')
                {
                    lEnd = aNext = k;
                    break;
                }
                if (q != '\0')
                {
                    if (c == q) q = '\0';
                }
                else if (c == '\'' || c == '"')
                    q = c;
                else if (c == '[')
                    q = ']';
                else if (Starts(k, "--"))
                    k = Math.Min(LineEnd(k), aLimit) - 1;
                else if (Starts(k, "/*"))
                    k = Math.Min(IndexOrEnd("*/", k + 2, aLimit) + 1, aLimit);
                else if (c == ';')
                {
                    lEnd = k;
                    aNext = k + 1;
                    break;
                }
                else if (Starts(k, "END-EXEC"))
                {
                    lEnd = k;
                    aNext = k + 8;
                    break;
                }
                else if ((c == 'G' || c == 'g') && WordIs(k, aLimit, "GO") && Blank(k > 0 ? FText.LastIndexOf('\n', k - 1) + 1 : 0, k)
                    && Blank(k + 2, Math.Min(LineEnd(k), aLimit)))
                {
                    lEnd = k;
                    aNext = k + 2;
                    break;
                }
                else if (c == '(' || c == ')')
                    lDepth += c == '(' ? 1 : -1;
                else if (lDepth == 0 && k >= lFirstEnd && KeywordAt(k, aLimit) > 0)
                    lSeveral = true;
            }
            // Only a statement in which another statement keyword follows the first word, outside brackets, is parsed.
            List<FoundSQL> lSQLs = new List<FoundSQL>();
            foreach (int[] lPart in (lSeveral ? TSqlParts(aStart, lEnd) : null) ?? new[] { new[] { aStart, lEnd } })
            {
                FoundSQL lSQL = Found(lPart[0], lPart[1]);
                if (lSQL != null)
                    lSQLs.Add(lSQL);
            }
            return lSQLs;
        }

        /// <summary>
        /// [from, to) of each statement of a text that SQL Server's parser reads as several T-SQL statements with no ';'
        /// between them; else null.
        /// </summary>
        IEnumerable<int[]> TSqlParts(int aStart, int aEnd)
        {
            IList<ParseError> lErrors;
            TSqlScript lScript = FTSqlParser.Parse(new StringReader(FText.Substring(aStart, aEnd - aStart)), out lErrors) as TSqlScript;
            List<TSqlStatement> lParts = lScript == null || lErrors.Count > 0 ? null : lScript.Batches.SelectMany(b => b.Statements).ToList();
            return lParts == null || lParts.Count < 2 ? null : lParts.Select(s => new[] { aStart + s.StartOffset, aStart + s.StartOffset + s.FragmentLength });
        }

        FoundSQL Found(int aStart, int aEnd)
        {
            StringBuilder lText = new StringBuilder(FText, aStart, aEnd - aStart, aEnd - aStart);
            for (int k = 0; k < lText.Length; k++)
                if (lText[k] < ' ' && lText[k] != '\t' && lText[k] != '\n' && lText[k] != '\r') lText[k] = ' ';
            string lSQL = lText.ToString().Trim();
            if (lSQL.Length == 0)
                return null;
            int lLine = FLines.BinarySearch(new[] { aStart }, Comparer<int[]>.Create((a, b) => a[0].CompareTo(b[0])));
            if (lLine < 0)
                lLine = ~lLine - 1;
            int[] lSeg = FLines[lLine];
            return new FoundSQL { Text = lSQL, Line = lSeg[1], Col = aStart - lSeg[0] + lSeg[2] };
        }

        int KeywordAt(int i, int aLimit)
        {
            char c = char.ToUpperInvariant(FText[i]);
            if ("SIUDMWCAET".IndexOf(c) < 0 || (FOptions.WholeWord && i > 0 && IsWordChar(FText[i - 1])))
                return 0;
            foreach (string lKey in CKeywords)
                if (Starts(i, lKey) && i + lKey.Length <= aLimit && (!FOptions.WholeWord || i + lKey.Length == aLimit || !IsWordChar(FText[i + lKey.Length])))
                    return lKey.Length;
            return 0;
        }

        bool WordIs(int i, int aLimit, string aWord)
        {
            return i + aWord.Length <= aLimit && Starts(i, aWord) && (i == 0 || !IsWordChar(FText[i - 1]))
                && (i + aWord.Length == aLimit || !IsWordChar(FText[i + aWord.Length]));
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        bool Starts(int i, string s)
        {
            return i + s.Length <= FText.Length && string.Compare(FText, i, s, 0, s.Length, StringComparison.OrdinalIgnoreCase) == 0;
        }

        bool Blank(int aFrom, int aTo)
        {
            for (int k = aFrom; k < aTo; k++)
                if (!char.IsWhiteSpace(FText[k])) return false;
            return true;
        }

        int SkipBlanks(int i, int aLimit)
        {
            while (i < aLimit && char.IsWhiteSpace(FText[i])) i++;
            return i;
        }

        int LineEnd(int i)
        {
            int l = FText.IndexOf('\n', i);
            return l < 0 ? FText.Length : l;
        }

        int IndexOrEnd(string s, int i, int aLimit)
        {
            int l = FText.IndexOf(s, i, aLimit - i, StringComparison.Ordinal);
            return l < 0 ? aLimit : l;
        }

        /// <summary>Index of the closing quote of the host literal opening at i ('' or \' escape it); end of line when unclosed.</summary>
        int LiteralEnd(int i)
        {
            char q = FText[i];
            for (int k = i + 1; k < FText.Length; k++)
            {
                if (FText[k] == '\\' && q == '"')
                    k++;
                else if (FText[k] == q)
                {
                    if (k + 1 < FText.Length && FText[k + 1] == q)
                        k++;
                    else
                        return k;
                }
            }
            return LineEnd(i);
        }
    }

    /// <summary>
    /// Classifies one statement: Invalid when the server cannot explain it, Problematic for DDL and dynamic SQL,
    /// Complex with a sub-query, else Simple.
    /// </summary>
    public partial class SqlClassifier
    {
        const string CObjects = " TABLE VIEW INDEX UNIQUE CLUSTERED NONCLUSTERED PROCEDURE PROC FUNCTION TRIGGER SCHEMA DATABASE SYNONYM TYPE SEQUENCE STATISTICS USER ROLE LOGIN OR ";

        /// <summary>Class name (Simple/Complex/Problematic/Invalid) and the reason for it.</summary>
        public string Classify(string aSQL, string aConnectionProfile, out string aReason)
        {
            List<string> t = Tokens(aSQL, out aReason);
            if (aReason == null && !CanExplain(aSQL, t, aConnectionProfile, out aReason))
                aReason = aReason ?? "The statement cannot be parsed.";
            if (aReason != null)
                return "Invalid";
            if (t[0] == "CREATE" || t[0] == "ALTER" || t[0] == "DROP" || t[0] == "TRUNCATE")
            {
                aReason = "DDL statement.";
                return "Problematic";
            }
            if (((t[0] == "EXEC" || t[0] == "EXECUTE") && t[1] == "(") || t.Contains("SP_EXECUTESQL"))
            {
                aReason = "Dynamic SQL.";
                return "Problematic";
            }
            for (int i = 0; i + 1 < t.Count; i++)
                if (t[i] == "(" && (t[i + 1] == "SELECT" || t[i + 1] == "WITH"))
                {
                    aReason = "Has a sub-query.";
                    return "Complex";
                }
            aReason = "";
            return "Simple";
        }

        /// <summary>True when the statement reads or changes a table (for the skip-SQL-without-tables preference).</summary>
        public bool HasTable(string aSQL)
        {
            string lReason;
            List<string> t = Tokens(aSQL, out lReason);
            return t.Count > 0 && (t[0] == "DELETE" || t.Exists(w => w == "FROM" || w == "JOIN" || w == "INTO" || w == "TABLE" || w == "UPDATE" || w == "MERGE" || w == "TRUNCATE"));
        }

        /// <summary>
        /// Whether the server can explain the statement. The seam for the server: with no server yet, a statement the
        /// engine cannot parse stands for one the server cannot explain (an estimated plan on the job's connection later).
        /// </summary>
        protected virtual bool CanExplain(string aSQL, List<string> t, string aConnectionProfile, out string aReason)
        {
            aReason = null;
            string lFirst = t[0];
            int lParens = 0;
            foreach (string w in t)
            {
                lParens += w == "(" ? 1 : w == ")" ? -1 : 0;
                if (lParens < 0) break;
            }
            if (lParens != 0)
                aReason = "Unbalanced parentheses.";
            else if (t.Count < 2 || t[1] == ";")
                aReason = "Incomplete statement.";
            else if (lFirst == "UPDATE" && !t.Contains("SET") || lFirst == "MERGE" && !t.Contains("USING")
                || lFirst == "INSERT" && !t.Exists(w => w == "VALUES" || w == "SELECT" || w == "EXEC" || w == "EXECUTE" || w == "DEFAULT")
                || lFirst == "WITH" && !(t.Contains("AS") && t.Exists(w => w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "MERGE"))
                || (lFirst == "CREATE" || lFirst == "ALTER" || lFirst == "DROP") && CObjects.IndexOf(" " + t[1] + " ", StringComparison.Ordinal) < 0
                || lFirst == "TRUNCATE" && t[1] != "TABLE")
                aReason = "Not a complete " + lFirst + " statement.";
            return aReason == null;
        }

        /// <summary>Upper-cased words and punctuation, without comments; string literals become "'". Sets aReason when it cannot tokenize.</summary>
        static List<string> Tokens(string aSQL, out string aReason)
        {
            List<string> t = new List<string>();
            aReason = null;
            for (int i = 0; i < aSQL.Length; i++)
            {
                char c = aSQL[i];
                if (char.IsWhiteSpace(c))
                    continue;
                if (c == '-' && i + 1 < aSQL.Length && aSQL[i + 1] == '-')
                {
                    int l = aSQL.IndexOf('\n', i);
                    i = l < 0 ? aSQL.Length : l;
                }
                else if (c == '/' && i + 1 < aSQL.Length && aSQL[i + 1] == '*')
                {
                    int l = aSQL.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = l < 0 ? aSQL.Length : l + 1;
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char q = c == '[' ? ']' : c;
                    int l = aSQL.IndexOf(q, i + 1);
                    while (l >= 0 && q != ']' && l + 1 < aSQL.Length && aSQL[l + 1] == q)
                        l = aSQL.IndexOf(q, l + 2);
                    if (l < 0)
                    {
                        aReason = "Unclosed quote or bracket.";
                        break;
                    }
                    t.Add(c == '\'' ? "'" : "IDENT");
                    i = l;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    int l = i;
                    while (l < aSQL.Length && (char.IsLetterOrDigit(aSQL[l]) || "_@#$".IndexOf(aSQL[l]) >= 0)) l++;
                    t.Add(aSQL.Substring(i, l - i).ToUpperInvariant());
                    i = l - 1;
                }
                else
                    t.Add(c.ToString());
            }
            if (aReason == null && (t.Count == 0 || Array.IndexOf(new[] { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "WITH", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE", "TRUNCATE" }, t[0]) < 0))
                aReason = "No statement keyword first.";
            return t;
        }
    }
}
