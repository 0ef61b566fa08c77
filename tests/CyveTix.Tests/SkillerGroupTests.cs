/*
 * Checks the job-type screen against the skiller_group table. Each test reloads the shipped rows,
 * seeds its own rows, then calls the form's private handlers through Ui.Call inside Ui.Run. Ui.Run
 * answers the message boxes and records their texts, so the tests assert on the rows, the tree
 * nodes and the messages shown, in that order.
 */
using System;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Job types (SkillerGroup), opened from the main-menu panel.</summary>
    public class SkillerGroupTests
    {
        public SkillerGroupTests()
        {
            // Db.Reset reloads the schema and signs in as user 999, so the ids and rights each
            // test expects do not depend on earlier tests.
            Db.Reset();
        }

        /// <summary>
        /// The form as ll_group_LinkClicked builds it, shown without a modal loop so that the
        /// message boxes its handlers show are answered by Ui.Run.
        /// </summary>
        private static SkillerGroup Open()
        {
            SkillerGroup f = new SkillerGroup();
            common.setFont(f);
            common.setHelp(f, Properties.Resources.help_dlg_skiller_group);
            f.Show();
            return f;
        }

        [Fact]
        public void JobTypesAreAddedRenamedAndDeleted()
        {
            database.getTableFromSql("insert into skiller_group(group_id,group_name) values(3,'Waiter')");
            string shown = null;
            // The callback gets the dialog once it is visible and reads its first root node, whose
            // text joins id and name with a hyphen: id 3 and Waiter give "3-Waiter". Ui.Run closes
            // the form afterwards.
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_group_LinkClicked", null, EventArgs.Empty),
                f => shown = Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].Text);
            Assert.Equal("3-Waiter", shown);
            // Emptying the table makes the ids the new-node handler picks predictable for the
            // second part.
            database.getTableFromSql("delete from skiller_group");

            using (SkillerGroup f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // On an empty table two clicks give ids 1 and 2, each named with the
                    // main_btn_skiller_group text.
                    Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                    Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                    Assert.Equal("1,2", Db.Value("select group_concat(group_id order by group_id) from skiller_group"));
                    Assert.Equal(Properties.Resources.main_btn_skiller_group, Db.Value("select group_name from skiller_group where group_id=2"));

                    // The save lands on group 2, the last node added, as the following asserts
                    // show; the tree label is rebuilt as "2-Cook".
                    Ui.Field<TextBox>(f, "textBox_name").Text = "Cook";
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    Assert.Equal("Cook", Db.Value("select group_name from skiller_group where group_id=2"));
                    Assert.Equal("2-Cook", tv.Nodes["2"].Text);

                    tv.SelectedNode = tv.Nodes["1"];
                    // The delete asks for confirmation first. Ui.Answer defaults to Yes, so both
                    // the row and the node go.
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("2", Db.Value("select group_concat(group_id) from skiller_group"));
                    Assert.Null(tv.Nodes["1"]);
                });
                // Only the one confirmation appears: adding and saving show no message box.
                Assert.Equal(new[] { Properties.Resources.str_sure_del }, Ui.Messages);
            }
        }

        [Fact]
        public void DefaultGroupAndGroupsInUseAreNotDeleted()
        {
            database.getTableFromSql("insert into skiller_group(group_id,group_name) values(0,'Default'),(3,'Waiter')");
            // Tying employee 999 to group 3 gives that group a reference that blocks its delete.
            database.getTableFromSql("update employee set skiller_group_id=3 where employee_id=999");
            using (SkillerGroup f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    tv.SelectedNode = tv.Nodes["0"];
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    tv.SelectedNode = tv.Nodes["3"];
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                });
            }
            // The messages come in the order of the deletes: group 0 is refused as the default
            // group, and group 3 as still in use.
            Assert.Equal(new[] { Properties.Resources.cc_note_notdel, Properties.Resources.str_fk_cannot_delete }, Ui.Messages);
            // Both refusals leave the rows in place.
            Assert.Equal("0,3", Db.Value("select group_concat(group_id order by group_id) from skiller_group"));
        }
    }
}
