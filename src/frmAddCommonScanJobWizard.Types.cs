using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>Which jobs the add-job wizard adds: every type, or the jobs of one page.</summary>
    public enum TAddJobsType
    {
        AllJobs,
        DatabaseObjects,
        SQLProfiler,
        SourceCode,
        QuestPARepository
    }

    /// <summary>The wizard's list of inspector groups (kept by the wizard, not filled in this module).</summary>
    public partial class JobGroups
    {
    }
}

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>The program's icon: that of its main window, else that of its executable.</summary>
        public static Icon GetProductIcon()
        {
            return Application.OpenForms.Count > 0 ? Application.OpenForms[0].Icon : Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
    }
}
