/*
 * A grid that keeps each check-all header in step with its column. After a cell click,
 * OnCheckBoxCellCheckedChange derives the header state from every row. Header clicks are passed to
 * the header cell, and OnCheckAllCheckedChange sets every extended cell in a column to one value.
 */
using System.Windows.Forms;
using DataGridViewEx.DataGridViewEx.CommonEx;
using DataGridViewEx.DataGridViewEx.ColumnEx;

namespace DataGridViewEx.DataGridViewEx
{
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
        }

        internal void OnCheckBoxCellCheckedChange(int columnIndex, int rowIndex, bool value)
        {
            bool checkedFind = false;
            bool unCheckedFind = false;
            foreach (DataGridViewRow row in Rows)
            {
                DataGridViewCheckBoxCellEx cellEx = row.Cells[columnIndex] as DataGridViewCheckBoxCellEx;
                // One row without an extended cell in this column abandons the update and leaves
                // the header as it was.
                if (cellEx == null) return;
                checkedFind |= cellEx.Checked;
                unCheckedFind |= !cellEx.Checked;
            }

            DataGridViewCheckBoxColumnHeaderCellEx headerCellEx =
                Columns[columnIndex].HeaderCell as DataGridViewCheckBoxColumnHeaderCellEx;
            if (headerCellEx == null) return;
            CheckState originalState = headerCellEx.CheckedAllState;
            // Some checked and some not gives Indeterminate, and all checked gives Checked; none
            // checked, including an empty grid, gives Unchecked.
            if (checkedFind)
                headerCellEx.CheckedAllState = unCheckedFind ? CheckState.Indeterminate : CheckState.Checked;
            else
                headerCellEx.CheckedAllState = CheckState.Unchecked;
            if (originalState != headerCellEx.CheckedAllState)
                InvalidateColumn(columnIndex);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCheckBoxColumnHeaderCellEx headerCellEx =
                Columns[e.ColumnIndex].HeaderCell as DataGridViewCheckBoxColumnHeaderCellEx;
            if (headerCellEx != null)
                headerCellEx.OnHeaderMouseClick(e);
            base.OnColumnHeaderMouseClick(e);
        }

        internal void OnCheckAllCheckedChange(int columnIndex, bool isCheckedAll)
        {
            foreach (DataGridViewRow row in Rows)
            {
                DataGridViewCheckBoxCellEx cellEx = row.Cells[columnIndex] as DataGridViewCheckBoxCellEx;
                if (cellEx == null)
                    continue;
                // Setting Checked does not run the cell's click handler, so this loop does not
                // recompute the header state.
                cellEx.Checked = isCheckedAll;
            }
        }
    }
}
