/*
 * A check-box column that installs a check-all header cell and uses DataGridViewCheckBoxCellEx as
 * the template for its new cells, so cell clicks reach the DataGridViewEx handler.
 */
using System.Windows.Forms;

namespace DataGridViewEx.DataGridViewEx.ColumnEx
{
    public class DataGridViewCheckBoxColumnEx : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxColumnHeaderCellEx HeaderCellEx
        {
            get { return HeaderCell as DataGridViewCheckBoxColumnHeaderCellEx; }
        }

        public bool IsCheckedAll
        {
            // Indeterminate counts as not all checked.
            get { return HeaderCellEx.CheckedAllState == CheckState.Checked; }
        }


        public DataGridViewCheckBoxColumnEx()
        {
            this.HeaderCell = new DataGridViewCheckBoxColumnHeaderCellEx();
            this.CellTemplate = new DataGridViewCheckBoxCellEx();
        }
    }}
