/*
 * Checks sign-in, the main window's layout and the refusals on the main-menu links. It also checks
 * the shared database and text helpers. SignIn drives the login form's OK handler and reports
 * whether it accepted. The tests that open links pass a callback that fails if any form appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Sign-in, the main window, the rights checks and the shared helpers every screen uses.</summary>
    public class StartTests
    {
        public StartTests()
        {
            Db.Reset();
        }

        private static bool SignIn(string id, string pwd)
        {
            // Clearing user_id first means a refused sign-in shows up as an empty id rather than
            // one left by Db.Reset.
            login.user_id = "";
            using (login f = new login())
            {
                Ui.Field<TextBox>(f, "textBox_id").Text = id;
                Ui.Field<TextBox>(f, "textBox_pwd").Text = pwd;
                Ui.Run(() => Ui.Call(f, "button_ok_Click", f, EventArgs.Empty));
                // The login form sets DialogResult to OK only when it accepts the id and password.
                return f.DialogResult == DialogResult.OK;
            }
        }

        [Fact]
        public void SignInAcceptsTheRightPasswordOnly()
        {
            // The shipped rows give user 999 the password 999, so 998 is refused and no user is
            // set.
            Assert.False(SignIn("999", "998"));
            Assert.Contains(Properties.Resources.login_note_wrong, Ui.Messages);
            Assert.Equal("", login.user_id);
            Assert.True(SignIn("999", "999"));
            Assert.Equal("999", login.user_id);
        }

        [Fact]
        public void MainWindowShowsTheFourPanelsWithTheirStrips()
        {
            using (MainForm f = new MainForm())
            {
                // Single also checks that there is exactly one TabControl.
                TabControl tabs = f.Controls.OfType<TabControl>().Single();
                Type[] panels = tabs.TabPages.Cast<TabPage>().Select(p => p.Controls[0].GetType()).ToArray();
                Assert.Equal(new[] { typeof(MainMenuPanel), typeof(OperationsPanel), typeof(ReportsPanel), typeof(ToolsPanel) }, panels);
                foreach (TabPage p in tabs.TabPages)
                {
                    // p.Controls[0] is the panel itself; its own controls must include at least
                    // one CommandStrip.
                    Assert.NotEmpty(p.Controls[0].Controls.OfType<CommandStrip>());
                }
            }
        }

        [Fact]
        public void RightsAndKeyChecksRefuse()
        {
            // Clearing open_menu_item for every employee class takes the menu right away, so the
            // link shows str_note_noaccess and opens nothing.
            database.getTableFromSql("update employee_class set open_menu_item=0");
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_cplb_LinkClicked", null, EventArgs.Empty),
                f => Assert.True(false, "opened " + f.GetType().Name));
            Assert.Equal(new[] { Properties.Resources.str_note_noaccess }, Ui.Messages);

            // This link is refused with the key error instead, and again no form opens.
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_ygqx_LinkClicked", null, EventArgs.Empty),
                f => Assert.True(false, "opened " + f.GetType().Name));
            Assert.Equal(new[] { Properties.Resources.str_key_error }, Ui.Messages);
        }

        [Fact]
        public void GetIdReturnsTheFirstFreeId()
        {
            // getId finds the first free id from the start value upward. With 5, 6 and 8 taken,
            // starting at 5 gives 7 and starting at 8 gives 9. A table that does not exist gives
            // -1.
            database.getTableFromSql("insert into skiller_group(group_id,group_name) values(5,'a'),(6,'b'),(8,'c')");
            Assert.Equal(7, database.getId("skiller_group", "group_id", 5));
            Assert.Equal(9, database.getId("skiller_group", "group_id", 8));
            Assert.Equal(-1, database.getId("no_such_table", "id", 1));
        }

        [Fact]
        public void ChineseTextReadsBackWhole()
        {
            // A multi-byte name must read back with no characters lost, and a null value reads
            // back as an empty string.
            database.getTableFromSql("insert into skiller_group(group_id,group_name) values(5,'站台服务员')");
            Assert.Equal("站台服务员", database.queryValue("select group_name from skiller_group where group_id=5"));
            Assert.Equal("", database.queryValue("select null"));
        }

        [Fact]
        public void ChineseSpellGivesTheInitials()
        {
            // Each Chinese character gives its upper-case initial, and a digit is kept as it is.
            Assert.Equal("HSR", ChineseSpell.GetChineseSpell("红烧肉"));
            Assert.Equal("KLJ2", ChineseSpell.GetChineseSpell("可乐鸡2"));
        }

        [Fact]
        public void TreeDropCallsMyD1WithTheNodeUnderItsNewParent()
        {
            using (Form f = new Form())
            {
                MyTreeView tv = new MyTreeView { Dock = DockStyle.Fill };
                f.Controls.Add(tv);
                TreeNode a = tv.Nodes.Add("a", "a");
                TreeNode b = tv.Nodes.Add("b", "b");
                TreeNode child = a.Nodes.Add("c", "c");
                a.Expand();
                f.Show();
                string seen = null;
                // The delegate reads from.Parent when it is called. "b>b:c" shows that the node
                // already sits under b by then.
                tv.myD1 = (from, to) => { seen = from.Parent.Name + ">" + to.Name + ":" + from.Name; return ""; };
                // Ui.Drop returns what the delegate returned, here an empty string, and assert 247
                // shows that a has lost its child.
                Assert.Equal("", Ui.Drop(tv, child, b));
                Assert.Equal("b>b:c", seen);
                Assert.Empty(a.Nodes);
            }
        }
    }
}
