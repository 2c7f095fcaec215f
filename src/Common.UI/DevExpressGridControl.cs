namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's GridControl: the vendor's control as the program's designers create it.
    /// </summary>
    public partial class DevExpressGridControl : DevExpress.XtraGrid.GridControl
    {
    }
}
