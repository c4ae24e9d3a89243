/*
 * Tests the check-box column of DataGridViewEx by clicking its cells as the mouse does. WithGrid
 * gives each test a shown, painted grid with two unchecked rows. The tests then check that row
 * clicks and header clicks keep the header state and the row values in step.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataGridViewEx.DataGridViewEx.ColumnEx;
using Xunit;

namespace LEDService.Tests
{
    public class DataGridViewExTests
    {
        /// <summary>A grid that a test clicks as the mouse does: down, up and click at a cell's centre.</summary>
        private class ClickedGrid : DataGridViewEx.DataGridViewEx.DataGridViewEx
        {
            /// <summary>
            /// With row -1 the rectangle is the column header cell's, so Click(0, -1) clicks the
            /// header box, provided the cell's centre falls inside it.
            /// </summary>
            public void Click(int column, int row)
            {
                Rectangle cell = GetCellDisplayRectangle(column, row, false);
                // A single left click with no wheel delta, sent down, up and click in turn.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                OnMouseDown(e);
                OnMouseUp(e);
                OnMouseClick(e);
            }
        }

        private static void WithGrid(System.Action<ClickedGrid, DataGridViewCheckBoxColumnEx> test)
        {
            using (Form form = new Form())
            {
                ClickedGrid grid = new ClickedGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                DataGridViewCheckBoxColumnEx column = new DataGridViewCheckBoxColumnEx { ReadOnly = true };
                grid.Columns.Add(column);
                grid.Columns.Add("name", "Name");
                grid.Rows.Add(false, "A");
                grid.Rows.Add(false, "B");
                form.Controls.Add(grid);
                // The grid is shown, refreshed and pumped before the test runs. The header cell
                // only learns where its box is when it paints, so a header click before a paint
                // would miss the box.
                form.Show();
                grid.Refresh();
                Application.DoEvents();
                test(grid, column);
            }
        }

        [Fact]
        public void RowClicksSetTheHeaderState()
        {
            WithGrid((grid, column) =>
            {
                // One row of two checked gives Indeterminate; checking the second row gives
                // Checked.
                grid.Click(0, 0);
                Assert.Equal(CheckState.Indeterminate, column.HeaderCellEx.CheckedAllState);
                grid.Click(0, 1);
                Assert.Equal(CheckState.Checked, column.HeaderCellEx.CheckedAllState);
                Assert.True(column.IsCheckedAll);
                // Clearing both rows brings the header back to Unchecked.
                grid.Click(0, 0);
                grid.Click(0, 1);
                Assert.Equal(CheckState.Unchecked, column.HeaderCellEx.CheckedAllState);

                // Once the grid is read-only, neither a row click nor a header click changes
                // anything: both values stay false and the header stays Unchecked.
                grid.ReadOnly = true;
                grid.Click(0, 0);
                grid.Click(0, -1);
                Assert.Equal(new object[] { false, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(CheckState.Unchecked, column.HeaderCellEx.CheckedAllState);
            });
        }

        [Fact]
        public void HeaderBoxChecksAndClearsEveryRow()
        {
            WithGrid((grid, column) =>
            {
                // With no row checked, a header click checks every row; the second header click
                // clears them all, because all were checked.
                grid.Click(0, -1);
                Assert.Equal(new object[] { true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(CheckState.Checked, column.HeaderCellEx.CheckedAllState);
                grid.Click(0, -1);
                Assert.Equal(new object[] { false, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // A click on the Name column's header leaves the check column's header as it was.
                grid.Click(1, -1);
                Assert.Equal(CheckState.Unchecked, column.HeaderCellEx.CheckedAllState);
            });
        }
    }
}
