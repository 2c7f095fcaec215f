using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The base of the program's own XtraForms.
    /// </summary>
    public partial class BaseXtraForm : XtraForm
    {
    }
}
