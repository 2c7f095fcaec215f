using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The base of the program's own XtraUserControls.
    /// </summary>
    public partial class BaseXtraUserControl : XtraUserControl
    {
    }
}
