// XML of one scanned statement, read by TSQL(xml)/FillDataFromXML and written by toXML (inside a job: <SQLs><SQL>..</SQL>..</SQLs>):
// <SQL>
//   <SQLID>n</SQLID>                                  0-based number of the statement within its job (the key; ScanGetSQL names it)
//   <Classification>Simple</Classification>           a TClassificationType name: Simple, Complex, Problematic, Invalid
//   <ClassificationReason><![CDATA[text]]></ClassificationReason>   why it got that class (optional)
//   <Line>n</Line> <Column>n</Column>                 1-based position of the statement's start in the source; -1 = unknown
//   <SQLText><![CDATA[text]]></SQLText>               the statement as found
//   <ConvertedSQL><![CDATA[text]]></ConvertedSQL>     optional: the statement rewritten to run (bind variables/continuations resolved)
//   <Plan><![CDATA[showplan xml]]></Plan>             optional: the estimated plan, only in ScanGetSQL's reply
//   <RunCost>n.n</RunCost>                            optional: the plan's estimated cost (invariant culture); absent = -1
//   <HasTempTable>True</HasTempTable>                 optional
//   <TempTableList><TempTable>..</TempTable>..</TempTableList>       optional: the temp tables it uses (TTempTable format)
//   <InstanceName/> <ServerName/> <OSUserName/> <ProgramName/>      optional: where a trace/PA statement came from
// </SQL>
// Text values are CDATA of TXMLOperator.HtmlEncode(value). ScanGetSQLList's reply lists every statement without <Plan>; ScanGetSQL's has the one asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A statement's text.
    /// </summary>
    public partial class TSQLText
    {
        public string SQLText { get; set; }
    }

    /// <summary>
    /// One scanned statement of a job.
    /// </summary>
    public partial class TSQL
    {
        private TSQLText FOriginalSQL = new TSQLText();
        private TSQLText FConvertedSQL = new TSQLText();
        private List<TTempTable> FTempTableList = new List<TTempTable>();

        public TSQL()
        {
            SQLID = -1;
            Line = -1;
            Col = -1;
            SQLRunCost = -1;
        }

        public TSQL(string aXML) : this()
        {
            FillDataFromXML(aXML);
        }

        public int SQLID { get; set; }
        public TClassificationType ClassificationType { get; set; }
        public string ClassificationReason { get; set; }
        public int Line { get; set; }
        public int Col { get; set; }
        public string PlanXML { get; set; }
        public double SQLRunCost { get; set; }
        public bool HasTempTable { get; set; }

        public TSQLText OriginalSQL
        {
            get { return FOriginalSQL; }
        }

        public TSQLText ConvertedSQL
        {
            get { return FConvertedSQL; }
        }

        public List<TTempTable> TempTableList
        {
            get { return FTempTableList; }
        }

        /// <summary>
        /// Takes the values present in an SQL element; absent ones keep theirs.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            XElement lSQL = XElement.Parse(aXML);
            int lInt;
            TClassificationType lClass;
            if (Int32.TryParse(TXMLOperator.ElementValue(lSQL, "SQLID"), out lInt)) SQLID = lInt;
            if (Enum.TryParse(TXMLOperator.ElementValue(lSQL, "Classification"), out lClass)) ClassificationType = lClass;
            if (Int32.TryParse(TXMLOperator.ElementValue(lSQL, "Line"), out lInt)) Line = lInt;
            if (Int32.TryParse(TXMLOperator.ElementValue(lSQL, "Column"), out lInt)) Col = lInt;
            if (lSQL.Element("RunCost") != null) SQLRunCost = TCommon.TryParseDoubleWithConversion(TXMLOperator.ElementValue(lSQL, "RunCost"));
            if (lSQL.Element("HasTempTable") != null) HasTempTable = TXMLOperator.ElementValue(lSQL, "HasTempTable") == "True";
            ClassificationReason = TXMLOperator.ElementValue(lSQL, "ClassificationReason") ?? ClassificationReason;
            FOriginalSQL.SQLText = TXMLOperator.ElementValue(lSQL, "SQLText") ?? FOriginalSQL.SQLText;
            FConvertedSQL.SQLText = TXMLOperator.ElementValue(lSQL, "ConvertedSQL") ?? FConvertedSQL.SQLText;
            PlanXML = TXMLOperator.ElementValue(lSQL, "Plan") ?? PlanXML;
            if (lSQL.Element("InstanceName") != null || lSQL.Element("ServerName") != null || lSQL.Element("OSUserName") != null || lSQL.Element("ProgramName") != null)
            {
                PARepInfo = new TPARepInfo() { InstanceName = TXMLOperator.ElementValue(lSQL, "InstanceName") ?? "", ServerName = TXMLOperator.ElementValue(lSQL, "ServerName") ?? "",
                    OSUserName = TXMLOperator.ElementValue(lSQL, "OSUserName") ?? "", ProgramName = TXMLOperator.ElementValue(lSQL, "ProgramName") ?? "" };
            }
            if (lSQL.Element("TempTableList") != null)
            {
                FTempTableList.Clear();
                foreach (XElement lTable in lSQL.Element("TempTableList").Elements("TempTable"))
                {
                    FTempTableList.Add(new TTempTable(lTable.ToString(SaveOptions.DisableFormatting)));
                }
            }
        }

        /// <summary>
        /// The SQL element with the values that are set.
        /// </summary>
        public string toXML()
        {
            XElement lSQL = new XElement("SQL", new XElement("SQLID", SQLID));
            if (FOriginalSQL.SQLText != null)
            {
                lSQL.Add(new XElement("Classification", ClassificationType), TXMLOperator.TextElement("ClassificationReason", ClassificationReason),
                    new XElement("Line", Line), new XElement("Column", Col), TXMLOperator.TextElement("SQLText", FOriginalSQL.SQLText));
            }
            lSQL.Add(TXMLOperator.TextElement("ConvertedSQL", FConvertedSQL.SQLText), TXMLOperator.TextElement("Plan", PlanXML));
            if (SQLRunCost != -1) lSQL.Add(new XElement("RunCost", SQLRunCost.ToString("R", CultureInfo.InvariantCulture)));
            if (HasTempTable) lSQL.Add(new XElement("HasTempTable", "True"));
            if (FTempTableList.Count > 0)
            {
                XElement lList = new XElement("TempTableList");
                foreach (TTempTable lTable in FTempTableList)
                {
                    lList.Add(XElement.Parse(lTable.ToXML()));
                }
                lSQL.Add(lList);
            }
            return lSQL.ToString(SaveOptions.DisableFormatting);
        }

        public override bool Equals(object obj)
        {
            TSQL lSQL = obj as TSQL;
            return lSQL != null && lSQL.SQLID == SQLID;
        }

        public override int GetHashCode()
        {
            return SQLID;
        }
    }
}
