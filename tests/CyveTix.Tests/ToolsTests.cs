using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CyveTix.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void Probe()
        {
            Assert.True(false, "SP=" + Application.StartupPath + " CWD=" + Directory.GetCurrentDirectory() + " BASE=" + AppDomain.CurrentDomain.BaseDirectory + " ARG0=" + Environment.GetCommandLineArgs()[0]);
        }
    }
}
