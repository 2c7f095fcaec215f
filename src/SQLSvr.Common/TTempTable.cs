// XML of one temp table (inside <TempTableList>, and in the sync ScanLoadTempTables/ScanModifyTempTables replies):
// <TempTable><TableName><![CDATA[#name]]></TableName><Script><![CDATA[CREATE TABLE ...]]></Script></TempTable>
// Text values are CDATA of TXMLOperator.HtmlEncode(value). A temp-table reply that fails carries <ErrMsg>text</ErrMsg>.
using System.Xml.Linq;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A temp table a job's statements use, with the script that creates it.
    /// </summary>
    public partial class TTempTable
    {
        public TTempTable(string aXML)
        {
            XElement lTable = XElement.Parse(aXML);
            TableName = TXMLOperator.ElementValue(lTable, "TableName");
            FormartedSQL = TXMLOperator.ElementValue(lTable, "Script");
        }

        public string TableName { get; set; }

        /// <summary>
        /// The script that creates the table.
        /// </summary>
        public string FormartedSQL { get; set; }

        public string ToXML()
        {
            return new XElement("TempTable", TXMLOperator.TextElement("TableName", TableName), TXMLOperator.TextElement("Script", FormartedSQL))
                .ToString(SaveOptions.DisableFormatting);
        }
    }
}
