/*
 * A check-box cell whose Checked property reads and writes the cell Value as a bool. A left click
 * in an editable grid flips that value, then has the grid recompute the column's check-all header.
 */
using System;
using System.Windows.Forms;

namespace DataGridViewEx.DataGridViewEx.ColumnEx
{
    public class DataGridViewCheckBoxCellEx : DataGridViewCheckBoxCell
    {
        public bool Checked
        {
            // Convert.ToBoolean turns a null Value into false, so a new cell reads as unchecked.
            get { return Convert.ToBoolean(Value); }
            set { Value = value; }
        }

        internal DataGridViewCheckBoxColumnEx OwningColumnEx
        {
            get { return OwningColumn as DataGridViewCheckBoxColumnEx; }
        }

        internal DataGridViewEx DataGridViewEx
        {
            get { return DataGridView as DataGridViewEx; }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Only left clicks toggle the cell, and none in a read-only grid.
            if (e.Button != MouseButtons.Left || DataGridView.ReadOnly) return;
            Checked = !Checked;
            DataGridViewEx.OnCheckBoxCellCheckedChange(e.ColumnIndex, e.RowIndex, Checked);
            base.OnMouseClick(e);
        }
    }}
