namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's GridView: the vendor's control as the program's designers create it.
    /// </summary>
    public partial class DevExpressGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
