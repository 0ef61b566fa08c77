/*
 * Shows AgilePrinterStep1 with Finish and Cancel buttons below it. Finish asks the step to save
 * its settings and then runs every statement the step collected in m_sql before closing with OK.
 * Cancel or Escape closes without running them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Printer wizard: hosts AgilePrinterStep1. Finish writes its settings and closes with OK;
    /// Cancel closes without writing.
    /// </summary>
    public class AgilePrinterSet : Form
    {
        private AgilePrinterStep1 step1 = new AgilePrinterStep1();
        private Button button_finish = new Button();
        private Button button_cancel = new Button();

        public AgilePrinterSet()
        {
            this.Text = Properties.Resources.main_btn_dyjxd;
            this.Icon = Properties.Resources.cyveTix;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // The extra 56 pixels hold the 32-pixel buttons placed 12 pixels below the step,
            // leaving a 12-pixel bottom margin.
            this.ClientSize = new Size(step1.Width, step1.Height + 56);

            step1.Location = new Point(0, 0);
            button_finish.Text = Properties.Resources.printstep_btn_finish;
            button_cancel.Text = Properties.Resources.ci_btn_cancel;
            button_finish.Size = button_cancel.Size = new Size(90, 32);
            // The 90-wide buttons sit 100 pixels apart, leaving 10 pixels between them and at the
            // right edge.
            button_finish.Location = new Point(ClientSize.Width - 200, step1.Height + 12);
            button_cancel.Location = new Point(ClientSize.Width - 100, step1.Height + 12);
            button_finish.Click += button_finish_Click;
            button_cancel.Click += (s, e) => this.Close();
            // Escape triggers the cancel button.
            this.CancelButton = button_cancel;

            this.Controls.Add(step1);
            this.Controls.Add(button_finish);
            this.Controls.Add(button_cancel);
            common.setFont(this);
        }

        private void button_finish_Click(object sender, EventArgs e)
        {
            // If SaveSetting fails, the dialog stays open and no statement runs.
            if (!step1.SaveSetting()) return;
            // The statements run in list order, and any result tables are discarded.
            foreach (string sql in step1.m_sql)
            {
                database.getTableFromSql(sql);
            }
            // OK is set only after every statement has run, so the caller sees OK only after
            // Finish.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
