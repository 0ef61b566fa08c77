using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Backs the database up to a file with mysqldump and restores it from one with mysql. Server,
    /// port, database, user and password come from the App.config setting ConnectionString.
    /// </summary>
    public class DBback : Form
    {
        private Button button_backup = new Button();
        private Button button_restore = new Button();
        private Button button_close = new Button();

        /// <summary>The client's error output of the last failed Backup or Restore.</summary>
        public string LastError = "";

        public DBback()
        {
            this.Text = Properties.Resources.main_btn_sjbfhy;
            this.Icon = Properties.Resources.cyveTix;
            this.ClientSize = new Size(420, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            SetButton(button_backup, Properties.Resources.dbback_btn_backup, 30, button_backup_Click);
            SetButton(button_restore, Properties.Resources.dbback_btn_restore, 155, button_restore_Click);
            SetButton(button_close, Properties.Resources.btn_close, 280, (s, e) => this.Close());
        }

        private void SetButton(Button b, string text, int x, EventHandler click)
        {
            b.Text = text;
            b.Location = new Point(x, 55);
            b.Size = new Size(110, 40);
            b.Click += click;
            this.Controls.Add(b);
        }

        /// <summary>Writes the whole database to file. True when mysqldump succeeded.</summary>
        public bool Backup(string file)
        {
            return RunClient("mysqldump", "--result-file=\"" + file + "\"", null);
        }

        /// <summary>Runs the statements of file against the database. True when mysql succeeded.</summary>
        public bool Restore(string file)
        {
            // This result is returned even when reopening the connection below fails.
            bool ok = RunClient("mysql", "", file);
            try
            {
                // The restore runs in its own session; make sure the program's connection is open.
                Microsoft.Data.Odbc.OdbcConnection conn = database.openConnection();
                if (conn.State != System.Data.ConnectionState.Open) conn.Open();
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
            }
            return ok;
        }

        /// <summary>Key=value pairs of the connection string, keys in lower case.</summary>
        private static Dictionary<string, string> ConnectionValues()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string s = ConfigurationManager.AppSettings["ConnectionString"] ?? "";
            foreach (string part in s.Split(';'))
            {
                // Values lose surrounding braces, so "Database={pos}" gives "pos".
                int eq = part.IndexOf('=');
                // eq > 0 skips parts with no '=' and parts that begin with one. A key that appears
                // twice keeps its last value.
                if (eq > 0)
                    values[part.Substring(0, eq).Trim().ToLowerInvariant()] = part.Substring(eq + 1).Trim().Trim('{', '}');
            }
            return values;
        }

        private static string Value(Dictionary<string, string> values, string key, string fallback)
        {
            string v;
            // An empty value counts as missing, so the fallback is used.
            return values.TryGetValue(key, out v) && v.Length > 0 ? v : fallback;
        }

        /// <summary>
        /// Runs a MariaDB client against the configured database, with inputFile (if any) as its
        /// standard input. The password goes in the environment, not on the command line.
        /// </summary>
        private bool RunClient(string exe, string extraArgs, string inputFile)
        {
            // Cleared first so a success never shows the text of an earlier failure.
            LastError = "";
            Dictionary<string, string> cs = ConnectionValues();
            ProcessStartInfo psi = new ProcessStartInfo(exe);
            psi.Arguments = "--host=" + Value(cs, "server", "127.0.0.1") + " --port=" + Value(cs, "port", "3306")
                + " --user=\"" + Value(cs, "uid", "") + "\" --default-character-set=utf8mb4 " + extraArgs
                + " \"" + Value(cs, "database", "") + "\"";
            psi.EnvironmentVariables["MYSQL_PWD"] = Value(cs, "pwd", "");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = true;
            // Only a restore redirects input; mysqldump writes to the --result-file path instead.
            psi.RedirectStandardInput = inputFile != null;
            try
            {
                using (Process p = Process.Start(psi))
                {
                    // Standard error is drained in the background from the start. Otherwise a
                    // client that fills the error pipe while input is being copied, or while
                    // WaitForExit blocks, leaves both processes waiting forever.
                    System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                    if (inputFile != null)
                    {
                        using (FileStream fs = File.OpenRead(inputFile))
                        {
                            fs.CopyTo(p.StandardInput.BaseStream);
                        }
                        // Closing standard input gives mysql end of file. Without it mysql keeps
                        // waiting for statements and WaitForExit never returns.
                        p.StandardInput.Close();
                    }
                    p.WaitForExit();
                    LastError = err.Result;
                    // Success is exit code 0 alone; LastError can still hold warnings the client
                    // printed on standard error.
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                // Failures before or during the run end here with the exception text as LastError,
                // such as the client not being found on the path or the input file not opening.
                LastError = ex.Message;
                return false;
            }
        }

        private void ShowResult(bool ok)
        {
            if (ok)
                MessageBox.Show(Properties.Resources.dbback_note_done, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(Properties.Resources.dbback_note_failed + Environment.NewLine + LastError, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void button_backup_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "SQL (*.sql)|*.sql";
            // The proposed name carries local time to the minute, yyyyMMdd_HHmm, so a second
            // backup in the same minute proposes the same name.
            d.FileName = "cyvetix_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".sql";
            if (d.ShowDialog() == DialogResult.OK)
                ShowResult(Backup(d.FileName));
        }

        private void button_restore_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "SQL (*.sql)|*.sql";
            // Confirmation is asked only after a file is chosen; cancelling either dialog leaves
            // the database untouched.
            if (d.ShowDialog() == DialogResult.OK
                && MessageBox.Show(Properties.Resources.dbback_sure_restore, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                ShowResult(Restore(d.FileName));
        }
    }
}
