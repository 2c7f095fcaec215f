namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's VGridControl: the vendor's control as the program's designers create it.
    /// </summary>
    public partial class DevExpressVGridControl : DevExpress.XtraVerticalGrid.VGridControl
    {
    }
}
