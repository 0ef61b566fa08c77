/*
 * Checks the tax screen, where tax groups are root nodes and taxes are their children. Rows live
 * in tax_group and tax. The first test goes through the whole life of a tax: it is added, saved,
 * renumbered, moved by menu and by drag, and deleted. The second test checks the refusals. Open
 * builds the form non-modally, as the Reports link does. Every handler call then runs inside
 * Ui.Run, so confirmations are answered Yes and their texts can be checked afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Taxes and tax groups (TaxManagementForm), opened from the Reports panel.</summary>
    public class TaxTests
    {
        public TaxTests()
        {
            // Each test starts from the shipped rows.
            Db.Reset();
        }

        /// <summary>
        /// The form as ll_tax_Click builds it, shown without a modal loop so that the message boxes
        /// its handlers show are answered by Ui.Run.
        /// </summary>
        private static TaxManagementForm Open()
        {
            TaxManagementForm f = new TaxManagementForm();
            common.setFont(f);
            common.setHelp(f, Properties.Resources.help_dlg_tax);
            // MoveLocation is called before Show, in the same order the Reports link uses.
            f.MoveLocation();
            f.Show();
            return f;
        }

        [Fact]
        public void TaxesAndGroupsAreAddedRenamedMovedAndDeleted()
        {
            database.getTableFromSql("insert into tax_group(tax_group_id,tax_group_name) values(3,'Drinks')");
            database.getTableFromSql("insert into tax(tax_id,tax_name,tax_group) values(4,'Sugar',3)");
            string shown = null;
            // A root node's FullPath is just its own text, so the result joins the group label and
            // its first tax label, for example "3-Drinks/4-Sugar".
            Ui.Run(() => Ui.Call(new ReportsPanel(), "ll_tax_Click", null, EventArgs.Empty),
                f => shown = Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].FullPath + "/" + Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].Nodes[0].Text);
            Assert.Equal("3-Drinks/4-Sugar", shown);
            // Both tables are emptied so the new-group and new-tax clicks below get ids 1 and 2,
            // and 1.
            database.getTableFromSql("delete from tax_group");
            database.getTableFromSql("delete from tax");

            using (TaxManagementForm f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // Two groups are made, and each gets the r_taxgroup text as its name.
                    Ui.Call(f, "miNewGroup_Click", null, EventArgs.Empty);
                    Ui.Call(f, "miNewGroup_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.r_taxgroup, Db.Value("select tax_group_name from tax_group where tax_group_id=2"));

                    // The new tax goes into the selected group, so group 1 is selected first. The
                    // row then reads r_tax with group 1.
                    Ui.Select(f, tv.Nodes["1"]);
                    Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.r_tax + "|1", Db.Value("select concat(tax_name,'|',tax_group) from tax where tax_id=1"));
                    Ui.Field<TextBox>(f, "textBox_name").Text = "VAT";
                    Ui.Field<TextBox>(f, "textBox_disname").Text = "V";
                    Ui.Field<TextBox>(f, "textBox_amount").Text = "5.5";
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    // The rate typed as 5.5 reads back as 5.50, so the column keeps two decimals.
                    Assert.Equal("VAT|V|5.50", Db.Value("select concat(tax_name,'|',display_name,'|',amount) from tax where tax_id=1"));

                    // A group's new id is carried to its taxes; a tax is renumbered and renamed.
                    Ui.LabelEdit(f, tv.Nodes["1"], "7-Food");
                    // The label is split at the hyphen: 7 becomes the group id and Food its name.
                    Assert.Equal("Food", Db.Value("select tax_group_name from tax_group where tax_group_id=7"));
                    // The tax row's tax_group follows the group's new id.
                    Assert.Equal("7", Db.Value("select tax_group from tax where tax_id=1"));
                    // The tax node is reached by key "1" under key "7", so renaming a node also
                    // changes its key.
                    Ui.LabelEdit(f, tv.Nodes["7"].Nodes["1"], "9-GST");
                    Assert.Equal("GST|7", Db.Value("select concat(tax_name,'|',tax_group) from tax where tax_id=9"));

                    // Moved to group 2 through the move-to menu, then back by drag and drop: the
                    // node is already under the target when myD1 runs.
                    ToolStripMenuItem moveTo = Ui.Field<ToolStripMenuItem>(f, "toolStripMenuItem1");
                    // MoveTax takes the target group from the sender, here the drop-down item
                    // keyed "2".
                    Ui.Call(f, "MoveTax", moveTo.DropDownItems["2"], EventArgs.Empty);
                    Assert.Equal("2", Db.Value("select tax_group from tax where tax_id=9"));
                    Assert.Empty(tv.Nodes["7"].Nodes);
                    // Dragging the tax back to group 7 gives an empty answer from myD1, and the
                    // row's group becomes 7 again.
                    Assert.Equal("", Ui.Drop(tv, tv.Nodes["2"].Nodes["9"], tv.Nodes["7"]));
                    TreeNode moved = tv.Nodes["7"].Nodes["9"];
                    Assert.Equal("7", Db.Value("select tax_group from tax where tax_id=9"));

                    Ui.Select(f, moved);
                    // Deleting the tax asks for confirmation. Group 7 is then empty, so its own
                    // delete is allowed, which gives the second confirmation.
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("0", Db.Value("select count(*) from tax"));
                    Ui.Select(f, tv.Nodes["7"]);
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("2", Db.Value("select group_concat(tax_group_id) from tax_group"));
                });
                Assert.Equal(new[] { Properties.Resources.str_sure_del, Properties.Resources.str_sure_del }, Ui.Messages);
            }
        }

        [Fact]
        public void TaxScreenRefusesBadInput()
        {
            // Two groups each hold one tax, so ids 1 and 2 are taken for both groups and taxes.
            database.getTableFromSql("insert into tax_group(tax_group_id,tax_group_name) values(1,'A'),(2,'B')");
            database.getTableFromSql("insert into tax(tax_id,tax_name,tax_group) values(1,'T',1),(2,'U',2)");
            using (TaxManagementForm f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // A group that still has taxes is not deleted.
                    Ui.Select(f, tv.Nodes["1"]);
                    // Group 1 still holds tax 1, so the delete ends with str_del_note_error and
                    // the row stays.
                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.str_del_note_error, Ui.Messages.Last());
                    Assert.Equal("1", Db.Value("select count(*) from tax_group where tax_group_id=1"));

                    // Labels without "id-", with a non-number id or with an id in use are refused.
                    Ui.LabelEdit(f, tv.Nodes["1"].Nodes["1"], "VAT");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    Ui.LabelEdit(f, tv.Nodes["1"].Nodes["1"], "x-VAT");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    // Id 2 is already another tax, and for the group in the next edit, id 2 is
                    // already another group.
                    Ui.LabelEdit(f, tv.Nodes["1"].Nodes["1"], "2-VAT");
                    Assert.Equal(Properties.Resources.str_id_exist, Ui.Messages.Last());
                    Ui.LabelEdit(f, tv.Nodes["1"], "2-C");
                    Assert.Equal(Properties.Resources.str_id_exist, Ui.Messages.Last());
                    // None of the refused labels changed the tax's name or group.
                    Assert.Equal("T|1", Db.Value("select concat(tax_name,'|',tax_group) from tax where tax_id=1"));

                    // A rate that is not a number is not saved, and the selection stays on the tax.
                    Ui.Select(f, tv.Nodes["1"].Nodes["1"]);
                    Ui.Field<TextBox>(f, "textBox_amount").Text = "abc";
                    // The bad rate is caught when the selection leaves the tax. The message
                    // appears, the selection is put back and the stored amount stays 0.00.
                    Ui.Select(f, tv.Nodes["2"]);
                    Assert.Equal(Properties.Resources.str_note_wrong_number, Ui.Messages.Last());
                    Assert.Same(tv.Nodes["1"].Nodes["1"], tv.SelectedNode);
                    Assert.Equal("0.00", Db.Value("select amount from tax where tax_id=1"));
                });
            }
        }
    }
}
