using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DataGridViewEx.DataGridViewEx.CommonEx;

namespace DataGridViewEx.DataGridViewEx.ColumnEx
{
    public class DataGridViewCheckBoxColumnHeaderCellEx : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// The box's place inside the cell, set at each paint, for the click.
        /// </summary>
        private Rectangle relRectangle;

        public CheckState CheckedAllState { get; set; }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            CheckBoxState state = CheckedAllState == CheckState.Checked ? CheckBoxState.CheckedNormal
                : CheckedAllState == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, state);
            Rectangle rectangle = RectangleCommon.GetSmallRectOfRectangle(cellBounds, size, out relRectangle);
            CheckBoxRenderer.DrawCheckBox(graphics, rectangle.Location, state);
        }

        /// <summary>
        /// A left click inside the box checks every row, or clears them all when all were checked;
        /// in a read-only grid it changes nothing.
        /// The grid hands on its header clicks, since Mono calls no header cell's OnMouseClick.
        /// </summary>
        internal void OnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !DataGridView.ReadOnly && relRectangle.Contains(e.Location))
            {
                CheckedAllState = CheckedAllState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                ((DataGridViewEx)DataGridView).OnCheckAllCheckedChange(e.ColumnIndex, CheckedAllState == CheckState.Checked);
                DataGridView.InvalidateColumn(e.ColumnIndex);
            }
        }
    }
}
