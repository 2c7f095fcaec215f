// The SQL information that ucHtmlSQLInfo shows: SQLInfoToXMLs gives one XML document a section,
// <Section Title="..">
//   <Item Name="..">value</Item>           a value; Code="True" marks SQL text (shown as such)
// </Section>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    public partial class TSQL
    {
        private List<BindVariables> FBindVariableList;

        /// <summary>
        /// The variables the statement uses without declaring them (found once, then kept with the values given to them).
        /// </summary>
        public List<BindVariables> BindVariableList
        {
            get { return FBindVariableList ?? (FBindVariableList = BindVariables.Find(FOriginalSQL.SQLText)); }
        }

        /// <summary>
        /// True when the engine rewrote the statement to run it.
        /// </summary>
        public bool HasConversion
        {
            get { return !string.IsNullOrEmpty(FConvertedSQL.SQLText) && FConvertedSQL.SQLText != FOriginalSQL.SQLText; }
        }

        /// <summary>
        /// True when the converted text makes the rewrite: CursorRepalce = the original declares a cursor that the converted text no longer has.
        /// </summary>
        public bool CheckSpecialConversion(TConversionType aType)
        {
            Regex lCursor = new Regex(@"\bCURSOR\b", RegexOptions.IgnoreCase);
            return HasConversion && lCursor.IsMatch(FOriginalSQL.SQLText ?? "") && !lCursor.IsMatch(FConvertedSQL.SQLText);
        }

        /// <summary>
        /// Takes the values that aSQL (the same statement, read again) has; those it lacks keep theirs.
        /// </summary>
        public void Merge(TSQL aSQL)
        {
            ClassificationType = aSQL.ClassificationType;
            ClassificationReason = aSQL.ClassificationReason ?? ClassificationReason;
            Line = aSQL.Line != -1 ? aSQL.Line : Line;
            Col = aSQL.Col != -1 ? aSQL.Col : Col;
            SQLRunCost = aSQL.SQLRunCost != -1 ? aSQL.SQLRunCost : SQLRunCost;
            PlanXML = aSQL.PlanXML ?? PlanXML;
            HasTempTable |= aSQL.HasTempTable;
            FOriginalSQL.SQLText = aSQL.OriginalSQL.SQLText ?? FOriginalSQL.SQLText;
            FConvertedSQL.SQLText = aSQL.ConvertedSQL.SQLText ?? FConvertedSQL.SQLText;
            if (aSQL.TempTableList.Count > 0)
            {
                FTempTableList.Clear();
                FTempTableList.AddRange(aSQL.TempTableList);
            }
        }

        /// <summary>
        /// No information (what the information view shows when no statement is selected).
        /// </summary>
        public static List<string> BlankSQLInformation
        {
            get { return new List<string>(); }
        }

        /// <summary>
        /// The statement's information, a section each: classification, position, temp tables, conversion, bind variables.
        /// aPrefix names the module asking; it heads the first section.
        /// </summary>
        public List<string> SQLInfoToXMLs(string aPrefix)
        {
            List<XElement> lSections = new List<XElement>();
            lSections.Add(Section(aPrefix + " SQL Classification", Item("Classification", ClassificationType.ToString()),
                Item("Reason", ClassificationReason ?? "")));
            lSections.Add(Section("Position", Item("Line", Line == -1 ? "Unknown" : Line.ToString()), Item("Column", Col == -1 ? "Unknown" : Col.ToString()),
                Item("Estimated Cost", SQLRunCost == -1 ? "No plan" : SQLRunCost.ToString("0.######", CultureInfo.CurrentCulture))));
            XElement lTemp = Section("Temp Tables");
            foreach (TTempTable lTable in FTempTableList)
            {
                lTemp.Add(Item(lTable.TableName, lTable.FormartedSQL, true));
            }
            if (FTempTableList.Count == 0)
            {
                lTemp.Add(Item("Temp Tables", HasTempTable ? "Used, none created for the job" : "None"));
            }
            lSections.Add(lTemp);
            XElement lConversion = Section("Conversion", Item("Converted", HasConversion ? "Yes" : "No"));
            if (HasConversion)
            {
                lConversion.Add(Item("Cursor Replaced", CheckSpecialConversion(TConversionType.CursorRepalce) ? "Yes" : "No"),
                    Item("Converted SQL", FConvertedSQL.SQLText, true));
            }
            lSections.Add(lConversion);
            XElement lBind = Section("Bind Variables");
            foreach (BindVariables lVar in BindVariableList)
            {
                lBind.Add(Item(lVar.Id, lVar.DataType + (lVar.Value == null ? "" : " = " + lVar.Value)));
            }
            if (BindVariableList.Count == 0)
            {
                lBind.Add(Item("Bind Variables", "None"));
            }
            lSections.Add(lBind);
            return lSections.ConvertAll(s => s.ToString(SaveOptions.DisableFormatting));
        }

        private static XElement Section(string aTitle, params XElement[] aItems)
        {
            return new XElement("Section", new XAttribute("Title", aTitle), aItems);
        }

        private static XElement Item(string aName, string aValue, bool aCode = false)
        {
            XElement lItem = new XElement("Item", new XAttribute("Name", aName ?? ""), aValue ?? "");
            if (aCode)
            {
                lItem.Add(new XAttribute("Code", "True"));
            }
            return lItem;
        }
    }
}
