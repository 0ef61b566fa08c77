/*
 * Checks a typed employee id and password against the employee table, and on a match stores both
 * in the statics below and closes with OK. On a wrong id, wrong password or database error it
 * shows a warning and stays open. Enter clicks OK through AcceptButton, and Escape or the cancel
 * button closes the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.Odbc;

namespace CyveTix
{
    /// <summary>
    /// Sign-in with employee id and password (table employee). On success the statics hold the
    /// signed-in employee and the dialog answers OK.
    /// </summary>
    public class login : Form
    {
        /// <summary>Id of the signed-in employee, as a plain number text ("999").</summary>
        public static string user_id = "";
        /// <summary>Password typed at sign-in; handed on to the other programs of the suite.</summary>
        public static string user_pwd = "";
        /// <summary>Training mode lets every rights check pass. It is never switched on here.</summary>
        public static bool is_traning = false;
        /// <summary>
        /// Result of the licence-key check, 0 meaning a valid key. No key is held here, so it
        /// stays refused.
        /// </summary>
        public static int g_check_key = 1;

        private Label label_id;
        private Label label_pwd;
        private TextBox textBox_id;
        private TextBox textBox_pwd;
        private Button button_ok;
        private Button button_cancel;

        public login()
        {
            InitializeComponent();
            Text = Properties.Resources.login_title;
            label_id.Text = Properties.Resources.login_label_id;
            label_pwd.Text = Properties.Resources.login_label_pwd;
            button_ok.Text = Properties.Resources.ci_btn_ok;
            button_cancel.Text = Properties.Resources.ci_btn_cancel;
            Icon = Properties.Resources.cyveTix;
            textBox_id.KeyPress += new KeyPressEventHandler(common.textBox_int_KeyPress);
        }

        /// <summary>
        /// Reads the stored password of the typed id with a parameterised query and compares it
        /// exactly (the database collation would ignore case).
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            int id;
            // TryParse rejects an empty or non-numeric id. With MaxLength 9, the largest typed id
            // is 999,999,999, which is below int.MaxValue (2,147,483,647).
            if (!int.TryParse(textBox_id.Text.Trim(), out id))
            {
                MessageBox.Show(Properties.Resources.login_note_wrong, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_id.Focus();
                return;
            }
            object stored;
            try
            {
                OdbcCommand cmd = new OdbcCommand("select employee_pwd from employee where employee_id = ?", database.openConnection());
                cmd.Parameters.Add(new OdbcParameter("employee_id", id));
                // Gives null when no employee has this id, and DBNull when the stored password is
                // NULL.
                stored = cmd.ExecuteScalar();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.login_note_dberror + Environment.NewLine + ex.Message, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A NULL password counts as empty text, so an empty password box matches it. A missing
            // row is always refused.
            if (stored == null || !string.Equals(stored == DBNull.Value ? "" : stored.ToString(), textBox_pwd.Text, StringComparison.Ordinal))
            {
                MessageBox.Show(Properties.Resources.login_note_wrong, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_pwd.SelectAll();
                textBox_pwd.Focus();
                return;
            }
            // The id is stored from the parsed number, so a typed "007" is kept as "7".
            user_id = id.ToString();
            user_pwd = textBox_pwd.Text;
            // Setting DialogResult closes the modal dialog. The failure paths above leave it open
            // for another try.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_id = new Label();
            this.label_pwd = new Label();
            this.textBox_id = new TextBox();
            this.textBox_pwd = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            // label_id
            this.label_id.Location = new Point(20, 24);
            this.label_id.Name = "label_id";
            this.label_id.Size = new Size(90, 22);
            this.label_id.TextAlign = ContentAlignment.MiddleRight;
            // textBox_id
            this.textBox_id.Location = new Point(116, 24);
            this.textBox_id.MaxLength = 9;
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.Size = new Size(160, 22);
            this.textBox_id.TabIndex = 0;
            // label_pwd
            this.label_pwd.Location = new Point(20, 60);
            this.label_pwd.Name = "label_pwd";
            this.label_pwd.Size = new Size(90, 22);
            this.label_pwd.TextAlign = ContentAlignment.MiddleRight;
            // textBox_pwd
            this.textBox_pwd.Location = new Point(116, 60);
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.PasswordChar = '*';
            this.textBox_pwd.Size = new Size(160, 22);
            this.textBox_pwd.TabIndex = 1;
            // button_ok
            this.button_ok.Location = new Point(96, 104);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(84, 28);
            this.button_ok.TabIndex = 2;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            // button_cancel
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new Point(192, 104);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(84, 28);
            this.button_cancel.TabIndex = 3;
            // login
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new Size(310, 150);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_pwd);
            this.Controls.Add(this.textBox_pwd);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
