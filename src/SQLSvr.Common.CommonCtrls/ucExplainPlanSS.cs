/*
 * Reads two plan forms into TPlanNode trees: SHOWPLAN_XML, where each StmtSimple becomes a root
 * and RelOp elements become operators with their inputs, and an indented text plan in which each
 * operator line carries its cost and rows. Own keeps each element's details apart from those of
 * operators nested below it. The text reader keeps a stack of open operators by indent to decide
 * which operator each line belongs to.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Quest.Tuning.SQLSvr.Common.CommonCtrls
{
    /// <summary>
    /// The plan view for SQL Server: reads its SHOWPLAN_XML (a root a statement, its RelOp operators below), and the text
    /// plan of the stand-in server (PostgreSQL EXPLAIN: an operator a line, "->" before an input, its properties indented below it).
    /// </summary>
    public partial class ucExplainPlanSS : ucExplainPlan
    {
        /// <summary>
        /// E.g. the line "  -&gt;  Seq Scan on orders  (cost=0.00..35.50 rows=2550 width=4)" gives
        /// indent "  -&gt;  " (6 characters), op "Seq Scan on orders", cost 35.50 (the total after
        /// the two dots) and rows 2550.
        /// </summary>
        private static readonly Regex CTextOperator = new Regex(@"^(?<indent>\s*(->\s+)?)(?<op>.+?)\s+\(cost=[\d.]+\.\.(?<cost>[\d.]+) rows=(?<rows>\d+)");

        protected override List<TPlanNode> ParsePlan(string aPlan)
        {
            // The first non-space character decides the form: "<" means XML, anything else is read
            // as a text plan; a malformed plan throws, which the Xml setter reports.
            return aPlan.TrimStart().StartsWith("<") ? ParseShowPlan(XElement.Parse(aPlan)) : ParseTextPlan(aPlan);
        }

        private static double Number(XElement aElement, string aAttribute)
        {
            double lValue;
            // Reads with the invariant culture, so "0.0033" parses the same on any locale; a
            // missing or unreadable attribute gives -1, the unknown value of TPlanNode.
            return double.TryParse((string)aElement.Attribute(aAttribute), NumberStyles.Float, CultureInfo.InvariantCulture, out lValue) ? lValue : -1;
        }

        /// <summary>aElement's descendants named aName that belong to it, not to an operator below it.</summary>
        private static IEnumerable<XElement> Own(XElement aElement, string aName)
        {
            // A match counts only when the nearest RelOp above it is aElement itself, or when
            // there is none up to aElement. E.g. for a Nested Loops RelOp, its Object is kept but
            // the Object inside its input's RelOp is not; asking for RelOp gives only its direct
            // input operators.
            return aElement.Descendants().Where(e => e.Name.LocalName == aName && e.Ancestors().First(a => a.Name.LocalName == "RelOp" || a == aElement) == aElement);
        }

        private static List<TPlanNode> ParseShowPlan(XElement aPlan)
        {
            List<TPlanNode> lStatements = new List<TPlanNode>();
            // Every StmtSimple anywhere in the document becomes a root, so a batch of several
            // statements shows several roots.
            foreach (XElement lStatement in aPlan.Descendants().Where(e => e.Name.LocalName == "StmtSimple"))
            {
                TPlanNode lNode = new TPlanNode() { Operation = (string)lStatement.Attribute("StatementType") ?? "Statement",
                    Cost = Number(lStatement, "StatementSubTreeCost"), Rows = Number(lStatement, "StatementEstRows") };
                lNode.Properties.Add("Statement: " + (string)lStatement.Attribute("StatementText"));
                // Only the statement's top operators are attached; each of them attaches its own
                // inputs recursively in Operator.
                lNode.Children.AddRange(Own(lStatement, "RelOp").Select(Operator));
                lStatements.Add(lNode);
            }
            return lStatements;
        }

        private static TPlanNode Operator(XElement aRelOp)
        {
            TPlanNode lNode = new TPlanNode() { Operation = (string)aRelOp.Attribute("PhysicalOp"), Cost = Number(aRelOp, "EstimatedTotalSubtreeCost"),
                Rows = Number(aRelOp, "EstimateRows") };
            XElement lObject = Own(aRelOp, "Object").FirstOrDefault();
            if (lObject != null)
            {
                // The Table and Index attribute texts are joined by a dot, skipping whichever is
                // missing; with no Object of its own, Detail stays null.
                lNode.Detail = string.Join(".", new[] { "Table", "Index" }.Select(a => (string)lObject.Attribute(a)).Where(v => v != null));
            }
            lNode.Properties.Add("Logical operation: " + (string)aRelOp.Attribute("LogicalOp"));
            foreach (string lCost in new[] { "EstimateIO", "EstimateCPU" })
            {
                if (aRelOp.Attribute(lCost) != null)
                {
                    // EstimateIO is shown as Estimated IO cost and EstimateCPU as Estimated CPU
                    // cost, each with the raw attribute text.
                    lNode.Properties.Add(lCost.Replace("Estimate", "Estimated ") + " cost: " + (string)aRelOp.Attribute(lCost));
                }
            }
            foreach (XElement lPredicate in Own(aRelOp, "Predicate").Concat(Own(aRelOp, "SeekPredicates")))
            {
                // Only the first ScalarString below each predicate element is shown.
                XElement lScalar = lPredicate.Descendants().FirstOrDefault(e => e.Attribute("ScalarString") != null);
                if (lScalar != null)
                {
                    lNode.Properties.Add(lPredicate.Name.LocalName + ": " + (string)lScalar.Attribute("ScalarString"));
                }
            }
            lNode.Children.AddRange(Own(aRelOp, "RelOp").Select(Operator));
            return lNode;
        }

        private static List<TPlanNode> ParseTextPlan(string aPlan)
        {
            List<TPlanNode> lRoots = new List<TPlanNode>();
            List<KeyValuePair<int, TPlanNode>> lOpen = new List<KeyValuePair<int, TPlanNode>>();
            // CR characters are removed and blank lines skipped, so CRLF and LF plans read alike.
            foreach (string lLine in aPlan.Replace("\r", "").Split('\n').Where(l => l.Trim().Length > 0))
            {
                Match lOperator = CTextOperator.Match(lLine);
                // Operator lines are measured up to the op text, including any "->"; other lines
                // by their leading spaces only.
                int lIndent = lOperator.Success ? lOperator.Groups["indent"].Length : lLine.Length - lLine.TrimStart().Length;
                // Open operators at the same or a deeper indent are closed, so the last one left
                // is the nearest shallower operator, the parent.
                while (lOpen.Count > 0 && lOpen[lOpen.Count - 1].Key >= lIndent)
                {
                    lOpen.RemoveAt(lOpen.Count - 1);
                }
                TPlanNode lParent = lOpen.Count > 0 ? lOpen[lOpen.Count - 1].Value : null;
                if (!lOperator.Success)
                {
                    (lParent ?? lRoots.LastOrDefault())?.Properties.Add(lLine.Trim());
                    continue;
                }
                // The text before " on " is the operation, and the part after it becomes the
                // detail, e.g. Seq Scan and orders.
                string[] lOn = Regex.Split(lOperator.Groups["op"].Value, " on ");
                TPlanNode lNode = new TPlanNode() { Operation = lOn[0], Detail = lOn.Length > 1 ? lOn[1] : null,
                    Cost = double.Parse(lOperator.Groups["cost"].Value, CultureInfo.InvariantCulture), Rows = double.Parse(lOperator.Groups["rows"].Value, CultureInfo.InvariantCulture) };
                (lParent == null ? lRoots : lParent.Children).Add(lNode);
                // The new operator stays open for the lines that follow at a deeper indent.
                lOpen.Add(new KeyValuePair<int, TPlanNode>(lIndent, lNode));
            }
            return lRoots;
        }
    }
}
