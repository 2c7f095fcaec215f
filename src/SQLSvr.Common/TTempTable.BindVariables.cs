using System.Collections.Generic;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    public partial class TTempTable
    {
        private List<BindVariables> FBindVariablesList;

        /// <summary>
        /// A table given by its script; aId -1 and an empty name for one the engine has not stored yet (it names it from the script).
        /// </summary>
        public TTempTable(int aId, string aName, string aSQLText)
        {
            Id = aId;
            TableName = aName;
            FormartedSQL = aSQLText;
        }

        public int Id { get; set; }

        public string Name
        {
            get { return TableName; }
            set { TableName = value; }
        }

        /// <summary>
        /// The variables the script uses without declaring them (found once, then kept with the values given to them).
        /// </summary>
        public List<BindVariables> BindVariablesList
        {
            get { return FBindVariablesList ?? (FBindVariablesList = BindVariables.Find(FormartedSQL)); }
        }
    }
}
