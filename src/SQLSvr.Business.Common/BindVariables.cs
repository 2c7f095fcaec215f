using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// A variable a statement or temp-table script uses without declaring it, with the type and value the user gives it.
    /// </summary>
    public partial class BindVariables
    {
        public string Id { get; set; }
        public string DataType { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// The @variables of aSQL that it does not DECLARE (nor @@ globals), one each, in order of first use.
        /// </summary>
        public static List<BindVariables> Find(string aSQL)
        {
            List<BindVariables> lList = new List<BindVariables>();
            if (string.IsNullOrEmpty(aSQL))
            {
                return lList;
            }
            string lText = Regex.Replace(aSQL, @"'([^']|'')*'|--[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline);
            HashSet<string> lDeclared = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match lDeclare in Regex.Matches(lText, @"\bDECLARE\s+(@\w+)(\s*,\s*(@\w+))*", RegexOptions.IgnoreCase))
            {
                lDeclared.Add(lDeclare.Groups[1].Value);
                foreach (Capture lMore in lDeclare.Groups[3].Captures)
                {
                    lDeclared.Add(lMore.Value);
                }
            }
            foreach (Match lVar in Regex.Matches(lText, @"(?<![\w@])@\w+"))
            {
                if (!lDeclared.Contains(lVar.Value) && !lList.Exists(b => string.Equals(b.Id, lVar.Value, StringComparison.OrdinalIgnoreCase)))
                {
                    lList.Add(new BindVariables() { Id = lVar.Value, DataType = "nvarchar(4000)" });
                }
            }
            return lList;
        }
    }
}
