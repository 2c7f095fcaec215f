using System.Collections.Generic;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// A statement handed to the SQL rewrite module (CreateSQLToLab).
    /// </summary>
    public partial class WFSSQLToLab
    {
        public string ConnectionProfile;
        public string SetDatabase;
        public string SetSchema;
        public string SQLText;
        public string TempTableScript;
    }

    /// <summary>
    /// A statement handed to the plan-control module (CreateSQLToPC).
    /// </summary>
    public partial class WFSSQLTOPlanControl
    {
        public string ConnectionProfile;
        public string SetDatabase;
        public string SetSchema;
        public string SQLText;
        public string OriginalSQLText;
        public string TempTableScript;
        public string SQLFromType;
        public string ObjectName;
        public string DatabaseObjectName;
        public string DatabaseSchemaName;
    }

    /// <summary>
    /// Statements handed to index analysis (CreateSQLtoGI): the STATEMENTS document and where to parse them.
    /// </summary>
    public partial class WFSJobToUIA
    {
        public string StatsXML;
        public string ConProfile;
        public string ParsingDatabase;
        public string ParsingUser;
        public TBaseCommon.ProductModule SourceModule;
    }

    /// <summary>
    /// A module's answer to AskToTerminate.
    /// </summary>
    public partial class WFSProgramTerminate
    {
        public TMessageLocation MessageFrom;
        public string Message;
        public bool AllowedToTerminate;
    }
}
