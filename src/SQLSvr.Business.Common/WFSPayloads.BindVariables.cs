/*
 * Adds the bind-variable lists both statement payloads carry, and a cursor flag on the rewrite
 * payload.
 */
using System.Collections.Generic;

namespace Quest.Tuning.SQLSvr.Business.Common
{
    public partial class WFSSQLToLab
    {
        public List<BindVariables> BindVarsList;
        public bool HasCursorConvestion;
    }

    public partial class WFSSQLTOPlanControl
    {
        public List<BindVariables> BindVarsList;
    }
}
