// Example: a DataGridViewEx whose check-box column has a header box that checks or clears every row.
using System;
using System.Windows.Forms;
using DataGridViewEx.DataGridViewEx.ColumnEx;

namespace DataGridViewExExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DataGridViewEx.DataGridViewEx.DataGridViewEx grid = new DataGridViewEx.DataGridViewEx.DataGridViewEx();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            // The Ex cells toggle their own value on a click; read-only keeps the base check box cell
            // from toggling it a second time (Mono does so after the click).
            grid.Columns.Add(new DataGridViewCheckBoxColumnEx { ReadOnly = true });
            grid.Columns.Add("name", "Name");
            foreach (string name in new[] { "Alpha", "Beta", "Gamma" })
                grid.Rows.Add(false, name);

            Form form = new Form();
            form.Text = "DataGridViewEx";
            form.Controls.Add(grid);
            Application.Run(form);
        }
    }
}
