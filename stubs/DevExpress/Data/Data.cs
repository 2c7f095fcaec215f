// Stand-in for DevExpress.Data (the vendor's library is not available here): sort orders, unbound column types, selection events.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public partial class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    // src/ only names this namespace in a using line.
    public abstract partial class CriteriaOperator
    {
    }
}
