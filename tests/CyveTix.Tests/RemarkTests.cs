/*
 * Tests the remark form, whose tree holds groups at the top level and remark items below them,
 * each node named by its id. The database is reset before each test. Tests open the form through
 * Open and drive selections, label edits and drops through Ui helpers. Private handlers are called
 * by name inside Ui.Run, so confirmations and errors are collected in Ui.Messages. Each step is
 * checked at once against remark_group and remark_item, and the steps must run in order because
 * later ones select nodes that earlier ones created or renamed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Remark groups and items (Remark), opened from the Reports panel.</summary>
    public class RemarkTests
    {
        public RemarkTests()
        {
            // Each test starts from reset tables, so the rows a test inserts are seen only by that
            // test.
            Db.Reset();
        }

        /// <summary>
        /// The form as ll_remark_Click builds it, shown without a modal loop so that the message
        /// boxes its handlers show are answered by Ui.Run.
        /// </summary>
        private static Remark Open()
        {
            Remark f = new Remark();
            common.setFont(f);
            common.setHelp(f, Properties.Resources.help_dlg_remark);
            f.Show();
            return f;
        }

        [Fact]
        public void GroupsAndItemsAreAddedEditedMovedAndDeleted()
        {
            // The first part checks that the Reports link labels nodes as id-name, 3-Cold over
            // 4-Ice, and then both tables are cleared.
            database.getTableFromSql("insert into remark_group(remark_group_id,remark_group_name) values(3,'Cold')");
            database.getTableFromSql("insert into remark_item(remark_item_id,remark_item_name,remark_group_id) values(4,'Ice',3)");
            string shown = null;
            Ui.Run(() => Ui.Call(new ReportsPanel(), "ll_remark_Click", null, EventArgs.Empty),
                f => shown = Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].Text + "/" + Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].Nodes[0].Text);
            Assert.Equal("3-Cold/4-Ice", shown);
            database.getTableFromSql("delete from remark_group");
            database.getTableFromSql("delete from remark_item");

            using (Remark f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // The two new groups get ids 1 and 2; with both boxes checked, group 1 is
                    // saved with its name and remark_type 9.
                    Ui.Call(f, "miNewGroup_Click", null, EventArgs.Empty);
                    Ui.Call(f, "miNewGroup_Click", null, EventArgs.Empty);
                    Ui.Select(f, tv.Nodes["1"]);
                    Ui.Field<TextBox>(f, "textBox_name").Text = "Kitchen";
                    Ui.Field<CheckBox>(f, "checkBox_opentable").Checked = true;
                    Ui.Field<CheckBox>(f, "checkBox_delete").Checked = true;
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    Assert.Equal("Kitchen|9", Db.Value("select concat(remark_group_name,'|',remark_type) from remark_group where remark_group_id=1"));

                    // A new item goes under the selected group 1 with id 1 and the default item
                    // caption as its name, before the rename is saved.
                    Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.btn_remark_item + "|1", Db.Value("select concat(remark_item_name,'|',remark_group_id) from remark_item where remark_item_id=1"));
                    Ui.Field<TextBox>(f, "textBox_name").Text = "No salt";
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    Assert.Equal("No salt", Db.Value("select remark_item_name from remark_item where remark_item_id=1"));

                    // Reselecting the group shows its flags again.
                    Ui.Select(f, tv.Nodes["1"]);
                    Assert.True(Ui.Field<CheckBox>(f, "checkBox_delete").Checked);
                    Assert.False(Ui.Field<CheckBox>(f, "checkBox_preorder").Checked);

                    // Drag and drop: the node is under its new group when myD1 runs.
                    Assert.Equal("", Ui.Drop(tv, tv.Nodes["1"].Nodes["1"], tv.Nodes["2"]));
                    TreeNode moved = tv.Nodes["2"].Nodes["1"];
                    Assert.Equal("2", Db.Value("select remark_group_id from remark_item where remark_item_id=1"));

                    Ui.Select(f, moved);
                    // Deleting the item and then the emptied group 2 leaves only group 1, and each
                    // delete asks str_sure_del once.
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("0", Db.Value("select count(*) from remark_item"));
                    Ui.Select(f, tv.Nodes["2"]);
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("1", Db.Value("select group_concat(remark_group_id) from remark_group"));
                });
                // The two delete confirmations are the only messages of the whole run.
                Assert.Equal(new[] { Properties.Resources.str_sure_del, Properties.Resources.str_sure_del }, Ui.Messages);
            }
        }

        [Fact]
        public void RelabelledGroupKeepsItsItemsAndItemIsRenamed()
        {
            database.getTableFromSql("insert into remark_group(remark_group_id,remark_group_name) values(1,'A')");
            database.getTableFromSql("insert into remark_item(remark_item_id,remark_item_name,remark_group_id) values(1,'x',1),(2,'y',1)");
            using (Remark f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // Relabelling group 1 as 5-Bar changes both its id and its name and carries
                    // its two items to group 5. The item relabel changes id 2 to 8 and the name,
                    // and the item stays in group 5.
                    Ui.LabelEdit(f, tv.Nodes["1"], "5-Bar");
                    Assert.Equal("Bar", Db.Value("select remark_group_name from remark_group where remark_group_id=5"));
                    Assert.Equal("2", Db.Value("select count(*) from remark_item where remark_group_id=5"));
                    Ui.LabelEdit(f, tv.Nodes["5"].Nodes["2"], "8-Ice");
                    Assert.Equal("Ice|5", Db.Value("select concat(remark_item_name,'|',remark_group_id) from remark_item where remark_item_id=8"));
                });
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void DoubleClickBeginsTheRename()
        {
            database.getTableFromSql("insert into remark_group(remark_group_id,remark_group_name) values(1,'A')");
            using (Remark f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                TreeNode node = tv.Nodes["1"];
                // OnNodeMouseDoubleClick is the protected method that raises the event, so the
                // form's double-click handling runs without a real mouse.
                Ui.Call(tv, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                Assert.True(node.IsEditing);
                // EndEdit(true) cancels the edit, so nothing is written before the form is
                // disposed.
                node.EndEdit(true);
            }
        }

        [Fact]
        public void RemarkScreenRefusesBadInput()
        {
            database.getTableFromSql("insert into remark_group(remark_group_id,remark_group_name) values(1,'A')");
            database.getTableFromSql("insert into remark_item(remark_item_id,remark_item_name,remark_group_id) values(1,'x',1)");
            using (Remark f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // The last group is never deleted, and a group with items is not deleted.
                    Ui.Select(f, tv.Nodes["1"]);
                    // While only one group exists, the delete is refused outright. Once a second
                    // group exists, group 1 is still refused because it holds item 1.
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Properties.Resources.str_cannot_delete }, Ui.Messages);
                    Ui.Call(f, "miNewGroup_Click", null, EventArgs.Empty);
                    Ui.Select(f, tv.Nodes["1"]);
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.str_del_note_error, Ui.Messages.Last());
                    Assert.Equal("1,2", Db.Value("select group_concat(remark_group_id order by remark_group_id) from remark_group"));

                    // Bad labels and an id in use are refused.
                    Ui.LabelEdit(f, tv.Nodes["1"].Nodes["1"], "x");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    Ui.LabelEdit(f, tv.Nodes["1"].Nodes["1"], "0-x");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    Ui.LabelEdit(f, tv.Nodes["1"], "2-B");
                    Assert.Equal(Properties.Resources.str_id_exist, Ui.Messages.Last());

                    // A blank name is not saved and keeps the selection.
                    Ui.Select(f, tv.Nodes["1"].Nodes["1"]);
                    Ui.Field<TextBox>(f, "textBox_name").Text = " ";
                    // Leaving the item with a blank name shows str_note_minlength, keeps the item
                    // selected, and leaves its stored name and group unchanged.
                    Ui.Select(f, tv.Nodes["2"]);
                    Assert.Equal(Properties.Resources.str_note_minlength, Ui.Messages.Last());
                    Assert.Same(tv.Nodes["1"].Nodes["1"], tv.SelectedNode);
                    Assert.Equal("x|1", Db.Value("select concat(remark_item_name,'|',remark_group_id) from remark_item"));
                });
            }
        }
    }
}
