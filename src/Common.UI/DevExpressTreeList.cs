namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's TreeList: the vendor's control as the program's designers create it.
    /// </summary>
    public partial class DevExpressTreeList : DevExpress.XtraTreeList.TreeList
    {
    }
}
