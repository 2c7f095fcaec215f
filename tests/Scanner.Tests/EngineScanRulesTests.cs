using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QTScanLib;
using Xunit;

namespace Scanner.Tests
{
    /// <summary>The engine stand-in's scanning rules, driven through ScanEngine.Execute with commands as the controller sends them.</summary>
    [Collection("SCANNER_DATA")]
    public class EngineScanRulesTests : IDisposable
    {
        readonly string FDir = Path.Combine(Path.GetTempPath(), "EngineScanRules" + Guid.NewGuid().ToString("N"));
        readonly string FFormerDir = Environment.GetEnvironmentVariable("SCANNER_DATA");
        readonly ScanEngine FEngine = new ScanEngine();

        public EngineScanRulesTests()
        {
            Directory.CreateDirectory(FDir);
            Environment.SetEnvironmentVariable("SCANNER_DATA", FDir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SCANNER_DATA", FFormerDir);
        }

        List<string> Run(string aName, string aPayload)
        {
            List<string> lReplies = new List<string>();
            FEngine.Execute("<Command Name=\"" + aName + "\" Type=\"MSSQL\">" + aPayload + "</Command>", lReplies.Add);
            Assert.Equal("<Complete/>", lReplies.Last());
            Assert.DoesNotContain(lReplies, r => r.StartsWith("<Error>"));
            return lReplies;
        }

        /// <summary>Scans aSource as a job of the given type in a new group; returns its statements as (class, text, line).</summary>
        List<Tuple<string, string, int>> Scan(string aSource, string aEliSQL = "0", string aType = "ScanJobType_File", string aSubType = "ScanJobSubType_Default")
        {
            File.WriteAllText(Path.Combine(FDir, "source.txt"), aSource);
            string lGroup = XElement.Parse(Run("ScanCreateGroup", "<Group><GroupName><![CDATA[g]]></GroupName></Group>")[0]).Element("GroupID").Value;
            string lAdded = Run("ScanAddJobs", "<Group><GroupID>" + lGroup + "</GroupID><Job JobType=\"" + aType + "\" SubType=\"" + aSubType + "\" EliSQL=\"" + aEliSQL
                + "\"><Name><![CDATA[source.txt]]></Name><SchemaOrPath><![CDATA[" + FDir + "]]></SchemaOrPath></Job></Group>")[0];
            string lJob = "<Group><GroupID>" + lGroup + "</GroupID><Job><ID>" + XElement.Parse(lAdded).Element("Job").Element("ID").Value + "</ID></Job></Group>";
            Run("ScanScanJob", lJob);
            XElement lList = XElement.Parse(Run("ScanGetSQLList", lJob)[0]);
            Assert.StartsWith("Completed", (string)lList.Element("Job").Element("Status").Attribute("Type"));
            return lList.Descendants("SQL").Select(s => Tuple.Create(s.Element("Classification").Value, System.Net.WebUtility.HtmlDecode(s.Element("SQLText").Value),
                (int)s.Element("Line"))).ToList();
        }

        [Fact]
        public void SourceStatementsAreSplitAndClassified()
        {
            List<Tuple<string, string, int>> lSQLs = Scan("string s = \"SELECT a FROM t WHERE b = 'x;y'\";\n"
                + "UPDATE t SET a = 1 WHERE b IN (SELECT b FROM u);\nGO\n"
                + "cmd.Execute(\"DROP TABLE t\"); cmd.Execute(\"EXEC sp_executesql @s\");\n"
                + "string bad = \"SELECT (a FROM t\";");

            Assert.Equal(new[] { "Simple", "Complex", "Problematic", "Problematic", "Invalid" }, lSQLs.Select(s => s.Item1));
            Assert.Equal("SELECT a FROM t WHERE b = 'x;y'", lSQLs[0].Item2);
            Assert.Equal(new[] { 1, 2, 4, 4, 5 }, lSQLs.Select(s => s.Item3));
        }

        [Fact]
        public void SkipCommentsAndEliminateDuplicatesAreHonoured()
        {
            string lSource = "-- SELECT a FROM hidden\nSELECT a FROM t;\nselect  a\nFROM t;\n";
            Assert.Equal(new[] { "SELECT a FROM t", "select  a\nFROM t" }, Scan(lSource).Select(s => s.Item2));
            Assert.Single(Scan(lSource, "1"));

            File.WriteAllText(Path.Combine(FDir, "Settings.xml"), "<Settings><Parameter Key=\"SC_SkipComment\">F</Parameter></Settings>");
            Assert.Equal("SELECT a FROM hidden", Scan(lSource)[0].Item2);
        }

        [Fact]
        public void TraceFileGivesTheStatementsOfSqlEvents()
        {
            List<Tuple<string, string, int>> lSQLs = Scan("<?xml version=\"1.0\"?>\n<TraceData xmlns=\"http://tempuri.org/TracePersistence.xsd\"><Events>\n"
                + "<Event id=\"12\" name=\"SQL:BatchCompleted\"><Column id=\"1\" name=\"TextData\">SELECT a FROM t WHERE b &lt; 3; DELETE FROM t</Column></Event>\n"
                + "<Event id=\"15\" name=\"Audit Logout\"><Column id=\"1\" name=\"TextData\">SELECT x FROM y</Column></Event>\n"
                + "<Event id=\"10\" name=\"RPC:Completed\"><Column id=\"1\" name=\"TextData\">exec sp_executesql N'SELECT 1'</Column></Event>\n"
                + "</Events></TraceData>", "0", "ScanJobType_SQLProfiler", "ScanJobSubType_TraceFile");

            Assert.Equal(new[] { "SELECT a FROM t WHERE b < 3", "DELETE FROM t", "exec sp_executesql N'SELECT 1'" }, lSQLs.Select(s => s.Item2));
            Assert.Equal(new[] { "Simple", "Simple", "Problematic" }, lSQLs.Select(s => s.Item1));
            Assert.Equal(new[] { 3, 3, 5 }, lSQLs.Select(s => s.Item3));
        }
    }
}
