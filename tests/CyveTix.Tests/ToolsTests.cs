using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>
    /// The Tools panel's strips that start the other programs of the suite. The stand-in appends
    /// "name args" to the file CYVETIX_SUITE_LOG names, which the started process inherits.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        private readonly string log = Path.Combine(Path.GetTempPath(), "cyvetix_suite_" + Guid.NewGuid().ToString("N") + ".log");

        public ToolsTests()
        {
            Db.Reset();
            Environment.SetEnvironmentVariable("CYVETIX_SUITE_LOG", log);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CYVETIX_SUITE_LOG", null);
            File.Delete(log);
        }

        /// <summary>Clicks the Tools panel strip with this caption; no dialog may open.</summary>
        private static void Press(string caption)
        {
            using (ToolsPanel panel = new ToolsPanel())
            {
                CommandStrip strip = panel.Controls.OfType<CommandStrip>().Single(s => s.Text == caption);
                Ui.Run(() => Ui.Call(strip, "OnClick", EventArgs.Empty), f => Assert.True(false, "opened " + f.GetType().Name));
            }
        }

        private void WaitForLine(string line)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!(File.Exists(log) && File.ReadAllLines(log).Contains(line)) && watch.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(100);
            }
            Assert.Contains(line, File.Exists(log) ? File.ReadAllLines(log) : new string[0]);
        }

        [Fact]
        public void EachToolStripStartsItsProgram()
        {
            Press(Properties.Resources.main_btn_whgj);
            Assert.Empty(Ui.Messages);
            WaitForLine("CheckTool");

            Press(Properties.Resources.main_btn_jmsj);
            Assert.Empty(Ui.Messages);
            WaitForLine("TouchscreenDesigner");
            // The print template strip builds an absolute path from Application.StartupPath, which
            // under a test host is the host's folder, so it is not started here.
        }

        [Fact]
        public void OnlyUser999MayUseTheDesignerBackupAndVipStrips()
        {
            login.user_id = "0999";
            foreach (string caption in new[] { Properties.Resources.main_btn_jmsj, Properties.Resources.main_btn_sjbfhy, Properties.Resources.main_btn_vipgl })
            {
                Press(caption);
                Assert.Equal(new[] { Properties.Resources.p1_jjsj }, Ui.Messages);
            }
            Assert.False(File.Exists(log));
        }
    }
}
