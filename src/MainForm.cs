using System;
using System.Drawing;
using System.Windows.Forms;
using CyveTix.main_panels;

namespace CyveTix
{
    /// <summary>
    /// Main window after sign-in: one tab for each of the four command panels.
    /// </summary>
    public class MainForm : Form
    {
        private TabControl tabControl1;

        public MainForm()
        {
            InitializeComponent();
            Text = Properties.Resources.main_title;
            Icon = Properties.Resources.cyveTix;
            AddPanel(Properties.Resources.main_tab_menu, new MainMenuPanel());
            AddPanel(Properties.Resources.main_tab_operations, new OperationsPanel());
            AddPanel(Properties.Resources.main_tab_reports, new ReportsPanel());
            AddPanel(Properties.Resources.main_tab_tools, new ToolsPanel());
        }

        /// <summary>
        /// Sized on load, when the tab row has its final font and height.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            FitToPanels();
            base.OnLoad(e);
        }

        private void AddPanel(string caption, UserControl panel)
        {
            TabPage page = new TabPage(caption);
            page.Name = panel.Name;
            page.Padding = new Padding(0);
            page.Margin = new Padding(0);
            panel.Location = new Point(0, 0);
            page.Controls.Add(panel);
            tabControl1.TabPages.Add(page);
        }

        /// <summary>
        /// The panels are drawn for 800 x 463 pixels; the window is sized so that a tab page
        /// shows exactly that much.
        /// </summary>
        private void FitToPanels()
        {
            Size panel = new Size(800, 463);
            Rectangle page = tabControl1.DisplayRectangle;
            Size extra = new Size(tabControl1.Width - page.Width, tabControl1.Height - page.Height);
            if (extra.Width < 0 || extra.Height < 0 || extra.Width > 100 || extra.Height > 100)
            {
                extra = new Size(8, 30);
            }
            ClientSize = new Size(panel.Width + extra.Width, panel.Height + extra.Height);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            // MainForm
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(808, 493);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
