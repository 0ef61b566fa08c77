using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Shows one table in a grid. Add appends an empty row to fill in; Save writes the added,
    /// changed and deleted rows back, keyed on the first column; Close leaves without saving.
    /// </summary>
    public class TableGridForm : Form
    {
        private DataGridView grid;
        private Button button_add = new Button();
        private Button button_save = new Button();
        private Button button_close = new Button();
        private string tableName;

        public DataTable Table { get; private set; }

        public TableGridForm(string caption, string table)
        {
            tableName = table;
            this.Text = caption;
            this.Icon = Properties.Resources.cyveTix;
            this.ClientSize = new Size(760, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;

            button_add.Text = Properties.Resources.str_insert_node;
            button_save.Text = Properties.Resources.btn_save;
            button_close.Text = Properties.Resources.btn_close;
            button_add.Size = button_save.Size = button_close.Size = new Size(90, 32);
            button_add.Anchor = button_save.Anchor = button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_add.Location = new Point(460, 440);
            button_save.Location = new Point(560, 440);
            button_close.Location = new Point(660, 440);
            button_add.Click += button_add_Click;
            button_save.Click += button_save_Click;
            button_close.Click += (s, e) => this.Close();

            this.Controls.Add(button_add);
            this.Controls.Add(button_save);
            this.Controls.Add(button_close);
            LoadTable();
        }

        /// <summary>
        /// Reads the whole table again into a new grid; unsaved edits are dropped. (Mono's grid,
        /// once a row was typed into its new-row line, shows a rebound table one row short.)
        /// </summary>
        public void LoadTable()
        {
            Table = database.getTableFromSql("select * from " + tableName);
            Table.AcceptChanges();
            DataGridView g = new DataGridView();
            g.Location = new Point(8, 8);
            g.Size = new Size(ClientSize.Width - 16, ClientSize.Height - 56);
            g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            g.BackgroundColor = SystemColors.ControlLightLight;
            // No new-row line: Mono's grid loses track of its rows when a row typed there is
            // committed (an exception that ends the program); Add appends rows instead.
            g.AllowUserToAddRows = false;
            // A value the column type cannot take keeps the cell in edit mode instead of throwing.
            g.DataError += (s, e) => e.ThrowException = false;
            g.DataSource = Table;
            if (grid != null)
            {
                this.Controls.Remove(grid);
                grid.Dispose();
            }
            grid = g;
            this.Controls.Add(grid);
        }

        /// <summary>Centres the dialog on the screen.</summary>
        public void MoveLocation()
        {
            Rectangle s = Screen.PrimaryScreen.WorkingArea;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(s.Left + (s.Width - this.Width) / 2, s.Top + (s.Height - this.Height) / 2);
        }

        /// <summary>
        /// Writes every added, changed and deleted row with its own statement. A statement the
        /// database refuses is skipped; the messages of all refused statements come back, one a
        /// line ("" when everything was written).
        /// </summary>
        public string WriteChanges()
        {
            grid.EndEdit();
            BindingContext[Table].EndCurrentEdit();
            List<string> errors = new List<string>();
            if (Table.Columns.Count == 0) return "";
            string key = "`" + Table.Columns[0].ColumnName + "`";
            foreach (DataRow row in Table.Rows)
            {
                List<object> values = new List<object>();
                string sql;
                if (row.RowState == DataRowState.Added)
                {
                    List<string> cols = new List<string>();
                    List<string> marks = new List<string>();
                    foreach (DataColumn c in Table.Columns)
                    {
                        // Empty cells are left out so the column's default applies.
                        if (row[c] == DBNull.Value) continue;
                        cols.Add("`" + c.ColumnName + "`");
                        marks.Add("?");
                        values.Add(row[c]);
                    }
                    if (cols.Count == 0) continue;
                    sql = "INSERT INTO " + tableName + " (" + string.Join(",", cols) + ") VALUES (" + string.Join(",", marks) + ")";
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    List<string> sets = new List<string>();
                    foreach (DataColumn c in Table.Columns)
                    {
                        sets.Add("`" + c.ColumnName + "`=?");
                        values.Add(row[c]);
                    }
                    values.Add(row[0, DataRowVersion.Original]);
                    sql = "UPDATE " + tableName + " SET " + string.Join(",", sets) + " WHERE " + key + "=?";
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    values.Add(row[0, DataRowVersion.Original]);
                    sql = "DELETE FROM " + tableName + " WHERE " + key + "=?";
                }
                else continue;

                try
                {
                    database.Exec(sql, values.ToArray());
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            }
            return string.Join(Environment.NewLine, errors);
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            Table.Rows.Add(Table.NewRow());
            if (grid.Rows.Count > 0 && grid.Columns.Count > 0)
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            grid.Focus();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            string errors = WriteChanges();
            if (errors.Length > 0)
            {
                MessageBox.Show(errors, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LoadTable();
            // Under Mono the new grid gets no keys after a message box until it is focused.
            grid.Focus();
        }
    }
}
