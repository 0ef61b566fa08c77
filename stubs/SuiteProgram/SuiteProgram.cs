// Stand-in for the other programs of the suite that the back office starts (CheckTool.exe,
// TouchscreenDesigner.exe, PrintTemplateManager.exe). One build is copied under each name; it
// shows a window naming the program it stands for (its own file name) and the arguments it got.
// When the environment variable CYVETIX_SUITE_LOG names a file, it appends one line
// "<name> <args>" to that file and exits without showing a window.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CyveTix.SuiteProgram
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            string arguments = string.Join(" ", args);
            string log = Environment.GetEnvironmentVariable("CYVETIX_SUITE_LOG");
            if (!string.IsNullOrEmpty(log))
            {
                File.AppendAllText(log, (name + " " + arguments).TrimEnd() + Environment.NewLine);
                return;
            }

            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = name;
            form.ClientSize = new Size(420, 140);
            form.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = name + ".exe" + Environment.NewLine + Environment.NewLine
                + "Arguments: " + (arguments.Length > 0 ? arguments : "(none)");
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
