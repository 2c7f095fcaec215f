using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Scanner.Tests
{
    public class DevExpressGridTreeTests
    {
        [Fact]
        public void GridViewOverADataTableReportsTheFocusedRowAndRaisesFocusedRowChanged()
        {
            DataTable lTable = new DataTable();
            lTable.Columns.Add("Name");
            lTable.Columns.Add("Count", typeof(int));
            lTable.Rows.Add("b", 2);
            lTable.Rows.Add("a", 1);
            lTable.Rows.Add("c", 1);
            using (Form lForm = new Form { ClientSize = new Size(400, 300) })
            {
                GridControl lGrid = new GridControl { Dock = DockStyle.Fill };
                GridView lView = new GridView();
                GridColumn lName = new GridColumn { FieldName = "Name", Name = "colName", Visible = true };
                GridColumn lCount = new GridColumn { FieldName = "Count", Name = "colCount", Visible = true };
                lView.Columns.AddRange(new[] { lName, lCount });
                lGrid.MainView = lView;
                lForm.Controls.Add(lGrid);
                lForm.Show();
                List<string> lEvents = new List<string>();
                lView.FocusedRowChanged += (s, e) => lEvents.Add(e.PrevFocusedRowHandle + ">" + e.FocusedRowHandle);
                lGrid.DataSource = lTable;
                Application.DoEvents();

                Assert.Equal(new[] { "-2147483648>0" }, lEvents);
                Assert.Equal(3, lView.RowCount);
                Assert.Equal(3, lGrid.Rows.Count);
                lView.FocusedRowHandle = 2;
                Assert.Equal("c", lView.GetFocusedRowCellValue(lName));
                Assert.Equal(1, lView.GetFocusedRowCellValue("Count"));
                Assert.Equal("0>2", lEvents[1]);

                // Sorting keeps the focused record; its handle follows it.
                lName.SortOrder = ColumnSortOrder.Descending;
                Assert.Equal(0, lView.FocusedRowHandle);
                Assert.Equal("c", lView.GetFocusedRowCellValue(lName));
                Assert.Same(lTable.Rows[2], lView.GetDataRow(0));

                // Grouping by Count shows a group row for each count, its rows under it.
                lCount.GroupIndex = 0;
                lView.ExpandAllGroups();
                Assert.Equal(5, lView.RowCount);
                Assert.Equal(-1, lView.GetVisibleRowHandle(0));
                Assert.Equal(1, lView.GetRowCellValue(lView.GetVisibleRowHandle(0), lCount));
                Assert.Equal("c", lView.GetRowCellValue(lView.GetVisibleRowHandle(1), lName));
                Assert.Equal(5, lGrid.Rows.Count);

                // The control's current row (where a click lands) becomes the focused row.
                Rectangle lCell = lGrid.GetCellDisplayRectangle(0, 4, false);
                lGrid.CurrentCell = lGrid.Rows[4].Cells[0];
                Assert.Equal("b", lView.GetFocusedRowCellValue(lName));
                Assert.Equal(lView.GetVisibleRowHandle(4), lView.CalcHitInfo(lCell.X + 2, lCell.Y + 2).RowHandle);
                Assert.True(lView.CalcHitInfo(lCell.X + 2, lCell.Y + 2).InRow);
            }
        }

        [Fact]
        public void TreeListHoldsValuesByColumnAndRaisesFocusAndExpandEvents()
        {
            using (Form lForm = new Form { ClientSize = new Size(300, 300) })
            {
                TreeList lTree = new TreeList { Dock = DockStyle.Fill };
                TreeListColumn lText = new TreeListColumn { Name = "colText", Visible = true };
                lTree.Columns.AddRange(new[] { lText, new TreeListColumn(), new TreeListColumn() });
                lForm.Controls.Add(lTree);
                lForm.Show();
                List<string> lEvents = new List<string>();
                lTree.BeforeFocusNode += (s, e) => e.CanFocus = (string)e.Node?.GetValue(1) != "link";
                lTree.FocusedNodeChanged += (s, e) => lEvents.Add(e.OldNode?.GetValue(0) + ">" + e.Node?.GetValue(0));
                lTree.BeforeExpand += (s, e) =>
                {
                    lEvents.Add("expand " + e.Node.GetValue(0));
                    if (e.Node.Nodes.Count == 0)
                        lTree.AppendNode(new object[] { "job", "job", 7 }, e.Node);
                };

                TreeListNode lRoot = lTree.AppendNode(new object[] { "Scanner", "root", null }, null);
                TreeListNode lLink = lTree.AppendNode(new object[] { "New group", "link", null }, lRoot);
                TreeListNode lGroup = lTree.AppendNode(new object[] { "Group 1", "group", 1 }, lRoot);
                lGroup.HasChildren = true;
                TreeListNode lGroup2 = lTree.AppendNode(new object[] { "Group 2", "group", 2 }, lRoot);
                lRoot.Expanded = true;
                Application.DoEvents();
                Assert.Equal(new[] { ">Scanner", "expand Scanner" }, lEvents);
                Assert.Same(lRoot, lGroup.ParentNode);
                Assert.Equal(3, lRoot.Nodes.Count);
                Assert.Equal(1, lGroup[2]);

                lGroup.SetValue(lText, "Group A");
                Assert.Equal("Group A", lGroup.GetValue(0));
                lTree.FocusedNode = lLink;
                Assert.Same(lRoot, lTree.FocusedNode);
                lTree.FocusedNode = lGroup;
                Assert.Equal("Scanner>Group A", lEvents[2]);
                Assert.Equal(0, lGroup.Nodes.Count);
                Assert.True(lGroup.HasChildren);

                lGroup.Expanded = true;
                Assert.Equal("expand Group A", lEvents[3]);
                Assert.True(lGroup.Expanded);
                Assert.Equal(7, lGroup.Nodes[0].GetValue(2));
                lTree.SetFocusedNode(lGroup.Nodes[0]);
                Assert.Equal("Group A>job", lEvents[4]);

                // Deleting the group that holds the focused job hands the focus to a neighbour.
                lTree.DeleteNode(lGroup);
                Assert.Same(lGroup2, lTree.FocusedNode);
                Assert.Equal("job>Group 2", lEvents[5]);
                Assert.Equal(2, lRoot.Nodes.Count);
                Assert.Equal(HitInfoType.Empty, lTree.CalcHitInfo(new Point(250, 280)).HitInfoType);
            }
        }
    }
}
