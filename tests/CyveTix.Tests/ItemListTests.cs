/*
 * Drives the menu item list form against a database that is reset before each test. Helpers open
 * the form as the main menu link builds it, select tree nodes and grid rows, and read tables back
 * as text. Each test calls the form's private handlers by name, then checks both the message texts
 * collected in Ui.Messages and the rows left in the tables. Ui.Run wraps any call that opens a
 * dialog or message box, and its optional callback fills in the dialog that call opens. Tree node
 * names hold group ids, so Select and Rows tie UI steps to table keys. Most queries filter out id
 * 9999, the group that recycled items go to.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>The menu item list (ItemList): groups, items through AddItem, batch settings through ItemSync, delete, recycle, search, MyPicBox and closing.</summary>
    public class ItemListTests
    {
        public ItemListTests()
        {
            // xUnit builds a new instance for every test, so resetting here means no test sees
            // rows left by another.
            Db.Reset();
        }

        /// <summary>Main group 1 holds second groups 10 and 11, main group 2 holds 12; items 101-103 in 10, 104-105 in 12, condiment 9001.</summary>
        private static void AddMenu()
        {
            // Each main group has one row with second_group_id -1 for the group itself and one row
            // per second group, the same layout the first test asserts. Item 9001 has slu -1, so
            // it sits in no second group.
            database.getTableFromSql("insert into item_main_group(main_group_id,main_group_name,second_group_id) values"
                + "(1,'热菜',-1),(1,'热菜',10),(1,'热菜',11),(2,'饮料',-1),(2,'饮料',12)");
            database.getTableFromSql("insert into descriptors_menu_item_slu(dmi_slu_id,dmi_slu_name,ticket_class) values(10,'炒菜',1),(11,'汤',1),(12,'果汁',1)");
            database.getTableFromSql("insert into menu_item(item_id,item_name1,slu_id,nlu,item_type,class_id) values"
                + "(101,'宫保鸡丁',10,'GBJD',0,6),(102,'鱼香肉丝',10,'YXRS',0,6),(103,'酸辣汤',10,'SLT',0,6),"
                + "(104,'橙汁',12,'CZ',0,6),(105,'西瓜汁',12,'XGZ',0,6),(9001,'鸡精',-1,'JJ',1,6)");
            // Only items 101 and 104 get a unit line, which is enough for the delete test to see
            // the unit row of 101 go.
            database.getTableFromSql("insert into menu_unit_commission(unit_id,item_id,unit,price,show_order) values(1,101,'份',28,0),(2,104,'杯',8,0)");
        }

        /// <summary>
        /// The list as ll_cplb_LinkClicked builds it, shown without a modal loop so that the dialogs and
        /// message boxes its handlers open are handed to Ui.Run.
        /// </summary>
        private static ItemList Open()
        {
            ItemList l = new ItemList();
            common.setFont(l);
            common.setChmHelp(l);
            // Show rather than ShowDialog leaves the form open after the call returns, so later
            // steps can still reach its fields; each test disposes it through using.
            l.Show();
            return l;
        }

        /// <summary>Selects main group main, or its second group second, as a click in the tree does.</summary>
        private static TreeNode Select(ItemList l, string main, string second = null)
        {
            MyTreeView tv = Ui.Field<MyTreeView>(l, "treeView1");
            // Nodes.Find matches the node Name, which holds the group id, and indexing [0] on an
            // empty result throws, so a missing group fails the test at once.
            TreeNode n = tv.Nodes.Find(main, false)[0];
            if (second != null)
                n = n.Nodes.Find(second, false)[0];
            tv.SelectedNode = n;
            return n;
        }

        /// <summary>
        /// Renames n as the user does: the edit button opens the label editor (Mono keeps it among the
        /// tree's controls), the label is typed and Enter ends the edit; a refused label reopens the
        /// editor, which is then cancelled.
        /// </summary>
        private static void Rename(ItemList l, TreeNode n, string label)
        {
            Ui.Call(l, "button_edit_slu_Click", null, EventArgs.Empty);
            // Single fails the test unless exactly one label editor is open.
            Ui.Field<MyTreeView>(l, "treeView1").Controls.OfType<TextBox>().Single().Text = label;
            // EndEdit(false) commits the typed label and runs the form's label check; a label such
            // as 12-Drinks gives id 12 and name Drinks, as the rows asserted in the first test
            // show.
            n.EndEdit(false);
            // A refused label reopens the editor, so EndEdit(true) discards it and the next step
            // starts with no edit open.
            if (n.IsEditing)
                n.EndEdit(true);
        }

        private static string Listed(ItemList l)
        {
            // Ids are parsed as integers before sorting, so the order is numeric: rows 105, 12,
            // 104 give 12,104,105 and not the text order 104,105,12.
            return string.Join(",", Ui.Field<DataGridView>(l, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => int.Parse(r.Cells[0].Value.ToString())).OrderBy(i => i));
        }

        /// <summary>Selects the grid rows of these item ids (the first one also becomes the current cell).</summary>
        private static void Pick(ItemList l, params string[] ids)
        {
            DataGridView g = Ui.Field<DataGridView>(l, "dataGridView1");
            DataGridViewRow[] rows = g.Rows.Cast<DataGridViewRow>().Where(r => ids.Contains(r.Cells[0].Value.ToString())).ToArray();
            // CurrentCell is set before ClearSelection because changing the current cell can
            // change the selection; the loop then leaves exactly the listed rows selected.
            g.CurrentCell = rows[0].Cells[0];
            g.ClearSelection();
            foreach (DataGridViewRow r in rows)
                r.Selected = true;
        }

        private static void Click(Form f, string button)
        {
            // OnClick is called directly, which raises Click without the CanSelect check that
            // PerformClick makes.
            Ui.Call(f.Controls[button], "OnClick", EventArgs.Empty);
        }

        private static string Rows(string sql)
        {
            // Columns are joined with commas and rows with semicolons, so rows (1,a) and (2,b)
            // read 1,a;2,b; row order is whatever the query's order by gives.
            return string.Join(";", database.getTableFromSql(sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void GroupsAreAddedRenamedMovedAndDeleted()
        {
            // Default group names come from resources, so the expected rows are built from them
            // and not from fixed text.
            string main = Properties.Resources.r_itemMa0, second = Properties.Resources.r_itemMa1;
            using (ItemList l = Open())
            {
                Ui.Run(() =>
                {
                    // The first new main group gets id 1 with a second group 1, and miNewNode adds
                    // second group 2 under it, which the rename turns into 12-Drinks. The next new
                    // main group gets id 2, keeps its own second group 2, and is renamed 5-Bar.
                    Ui.Call(l, "miNewMainMenu_Click", null, EventArgs.Empty);
                    Ui.Call(l, "miNewNode_Click", null, EventArgs.Empty);
                    Rename(l, Select(l, "1", "2"), "12-Drinks");
                    Ui.Call(l, "miNewMainMenu_Click", null, EventArgs.Empty);
                    Rename(l, Select(l, "2"), "5-Bar");
                });
                // The restart note is the only message raised across these creations and renames.
                Assert.Equal(new[] { Properties.Resources.il_note_restartpos }, Ui.Messages);
                Assert.Equal("1,{0},-1;1,{0},1;1,{0},12;5,Bar,-1;5,Bar,2".Replace("{0}", main),
                    Rows("select * from item_main_group where main_group_id<9999 order by main_group_id,second_group_id"));
                Assert.Equal("1,{0};2,{0};12,Drinks".Replace("{0}", second),
                    Rows("select dmi_slu_id,dmi_slu_name from descriptors_menu_item_slu where dmi_slu_id<9999 order by 1"));

                Select(l, "1", "12");
                ToolStripMenuItem moveTo = Ui.Field<ToolStripMenuItem>(l, "toolStripMenuItem1");
                // The drop-down entry named 5 is passed as the sender, and that is how the chosen
                // target main group reaches MoveSlu.
                Ui.Call(l, "MoveSlu", moveTo.DropDownItems.Cast<ToolStripItem>().Single(i => i.Name == "5"), EventArgs.Empty);
                Assert.Equal("5,Bar", Rows("select main_group_id,main_group_name from item_main_group where second_group_id=12"));
                // The tree changes along with the table: main group 5 now lists second groups 2
                // and 12.
                Assert.Equal("2,12", string.Join(",", Select(l, "5").Nodes.Cast<TreeNode>().Select(n => n.Name)));

                Ui.Run(() =>
                {
                    Select(l, "5", "2");
                    // Each delete first asks str_sure_del. The two second groups go, then the
                    // emptied main group 5, leaving only main group 1 and its second group 1.
                    Ui.Call(l, "miDeleteNode_Click", null, EventArgs.Empty);
                    Select(l, "5", "12");
                    Ui.Call(l, "miDeleteNode_Click", null, EventArgs.Empty);
                    Select(l, "5");
                    Ui.Call(l, "miDeleteNode_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { Properties.Resources.str_sure_del, Properties.Resources.str_sure_del, Properties.Resources.str_sure_del }, Ui.Messages);
                Assert.Equal("1,{0},-1;1,{0},1".Replace("{0}", main), Rows("select * from item_main_group where main_group_id<9999 order by second_group_id"));
                Assert.Equal("1", Rows("select dmi_slu_id from descriptors_menu_item_slu where dmi_slu_id<9999"));
                // Next to main group 1, the top level of the tree keeps node 9999, which the table
                // queries above filter out.
                Assert.Equal("9999,1", string.Join(",", Ui.Field<MyTreeView>(l, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Name)));
            }
        }

        [Fact]
        public void UsedIdsAndGroupsStillHoldingItemsAreRefused()
        {
            AddMenu();
            using (ItemList l = Open())
            {
                Ui.Run(() =>
                {
                    // Id 10 is already a second group and id 1 is a main group, so both renames
                    // give str_id_exist. After its confirmation, second group 10, which holds
                    // items 101 to 103, is refused with itemList_delError, and main group 1 is
                    // refused with itemList_delmainError.
                    Rename(l, Select(l, "1", "11"), "10-x");
                    Rename(l, Select(l, "2"), "1-x");
                    Select(l, "1", "10");
                    Ui.Call(l, "miDeleteNode_Click", null, EventArgs.Empty);
                    Select(l, "1");
                    Ui.Call(l, "miDeleteNode_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { Properties.Resources.str_id_exist, Properties.Resources.str_id_exist,
                    Properties.Resources.str_sure_del, Properties.Resources.itemList_delError,
                    Properties.Resources.str_sure_del, Properties.Resources.itemList_delmainError }, Ui.Messages);

                Select(l, "1", "10");
                // The AddItem dialog refuses id 101 because menu_item already holds it, so item
                // 101 keeps its name.
                Ui.Run(() => Ui.Call(l, "button_add_Click", null, EventArgs.Empty), a =>
                {
                    Ui.Field<TextBox>(a, "textBox_id").Text = "101";
                    Ui.Field<TextBox>(a, "textBox_name").Text = "x";
                    Click(a, "button_save");
                });
                Assert.Equal(new[] { Properties.Resources.str_id_exist }, Ui.Messages);
            }
            // After the form is disposed, every group and link from AddMenu is still in place.
            Assert.Equal("1,10;1,11;2,12", Rows("select main_group_id,second_group_id from item_main_group where second_group_id in (10,11,12) order by 2"));
            Assert.Equal("10,11,12", Db.Value("select group_concat(dmi_slu_id order by dmi_slu_id) from descriptors_menu_item_slu where dmi_slu_id<9999"));
            Assert.Equal("宫保鸡丁", Db.Value("select item_name1 from menu_item where item_id=101"));
        }

        [Fact]
        public void ItemIsAddedWithTwoUnitLinesAndEdited()
        {
            AddMenu();
            // none and ratio are the captions of the commission type choices; they are passed as
            // SetUnitLine's type arguments and read back from the grid.
            string none = Properties.Resources.im_label_ctype0, ratio = Properties.Resources.im_label_ctype1, loaded = null;
            using (ItemList l = Open())
            {
                Select(l, "2", "12");
                Ui.Run(() => Ui.Call(l, "button_add_Click", null, EventArgs.Empty), f =>
                {
                    AddItem a = (AddItem)f;
                    // Saving before a name is typed gives str_note_minlength and keeps the dialog
                    // open for the steps that follow.
                    Click(a, "button_save");
                    Ui.Field<TextBox>(a, "textBox_name").Text = "Cola";
                    // With -1 each call adds a line. The first line becomes unit 1 with price 5
                    // and the second becomes unit 2, as the menu_item row asserted below shows.
                    a.SetUnitLine(-1, "杯", "5", "1", "4", none, "0", none, "0");
                    a.SetUnitLine(-1, "瓶", "8", "0", "7", ratio, "10", none, "0");
                    Click(a, "button_save");
                });
                Assert.Equal(new[] { Properties.Resources.str_note_minlength }, Ui.Messages);
                // The new item got id 12 and is listed with 104 and 105 in second group 12.
                Assert.Equal("12,104,105", Listed(l));

                Pick(l, "12");
                Ui.Run(() => Ui.Call(l, "button_edit_Click", null, EventArgs.Empty), f =>
                {
                    AddItem a = (AddItem)f;
                    DataGridViewRow line = Ui.Field<DataGridView>(a, "dataGridView_unit").Rows[1];
                    // The second unit line is captured as loaded, before any change, so the later
                    // assertion shows the stored values formatted with two decimals.
                    loaded = string.Join("|", line.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                    Ui.Field<TextBox>(a, "textBox_name").Text = "Cola Zero";
                    // Index 1 overwrites that second line in place, changing its price from 8 to
                    // 9.
                    a.SetUnitLine(1, "瓶", "9", "0", "7", ratio, "10", none, "0");
                    Click(a, "button_save");
                });
                Assert.Empty(Ui.Messages);
            }
            Assert.Equal("瓶|8.00|0.00|7.00|" + ratio + "|10.00|" + none + "|0.00", loaded);
            // The nlu is the name upper-cased, COLA ZERO. price_1/unit_1 and price_2/unit_2 follow
            // the two unit lines, and cost_1 comes from the first line.
            Assert.Equal("Cola Zero,12,COLA ZERO,5.00,杯,9.00,瓶,1.00", Rows("select item_name1,slu_id,nlu,price_1,unit_1,price_2,unit_2,cost_1 from menu_item where item_id=12"));
            // ctype_worker is 0 for none and 1 for ratio, and show_order follows the line order.
            Assert.Equal("杯,5.00,1.00,4.00,0,0.00,0;瓶,9.00,0.00,7.00,1,10.00,1",
                Rows("select unit,price,cost,vip_price,ctype_worker,cvalue_worker,show_order from menu_unit_commission where item_id=12 order by show_order"));
        }

        [Fact]
        public void BatchSettingsGoToTheSelectedItemsAndToAWholeGroup()
        {
            AddMenu();
            using (ItemList l = Open())
            {
                Select(l, "1", "10");
                // With three rows selected, the edit button opens the batch settings form instead
                // of AddItem. The item type, whose box stays unchecked, keeps its value.
                Pick(l, "101", "102", "103");
                Ui.Run(() => Ui.Call(l, "button_edit_Click", null, EventArgs.Empty), f =>
                {
                    Ui.Field<CheckBox>(f, "checkBox_class").Checked = true;
                    Ui.Field<CheckBox>(f, "checkBox_nodiscount").Checked = true;
                    Ui.Field<CheckBox>(f, "checkBox_priority").Checked = true;
                    Ui.Field<TextBox>(f, "textBox_priority").Text = "5";
                    Click(f, "button_ok");
                });
                Assert.Empty(Ui.Messages);
                Select(l, "2", "12");
                // button_sync applies the setting to every item of the selected second group 12,
                // here the item type taken from combo index 2.
                Ui.Run(() => Ui.Call(l, "button_sync_Click", null, EventArgs.Empty), f =>
                {
                    Ui.Field<CheckBox>(f, "checkBox_type").Checked = true;
                    Ui.Field<ComboBox>(f, "comboBox_type").SelectedIndex = 2;
                    Click(f, "button_ok");
                });
                Assert.Empty(Ui.Messages);
            }
            // Items 101 to 103 get class 3 and priority 5, items 104 and 105 get type 2, and
            // condiment 9001, which is in neither selection, is untouched.
            Assert.Equal("101,0,3,5;102,0,3,5;103,0,3,5;104,2,6,0;105,2,6,0;9001,1,6,0",
                Rows("select item_id,item_type,class_id,slu_priority from menu_item order by item_id"));
        }

        [Fact]
        public void HardDeleteRemovesTheItemAndWhatRefersToIt()
        {
            AddMenu();
            // Each related table gets rows naming item 101, plus membership and course detail rows
            // for 102 that show what survives.
            database.getTableFromSql("insert into condiment_membership(condiment_groups_id,menu_item_id) values(3,101),(3,102)");
            database.getTableFromSql("insert into course_group(course_group_id,slu_id,menu_item_id) values(1,10,101)");
            database.getTableFromSql("insert into course_detail(course_group_id,menu_item_id) values(1,102),(7,101)");
            database.getTableFromSql("insert into bargain_price_item(bargain_item_number) values(101)");
            database.getTableFromSql("insert into order_detail_default(order_detail_default_id,menu_item_id) values(1,101)");
            using (ItemList l = Open())
            {
                Select(l, "1", "10");
                Pick(l, "101");
                // Deleting the selected row gives il_itemDel, and the grid is refreshed without
                // 101.
                Ui.Run(() => Ui.Call(l, "button_del_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { Properties.Resources.il_itemDel }, Ui.Messages);
                Assert.Equal("102,103", Listed(l));
            }
            // concat_ws skips nulls, so seven zeros mean the order_detail_default row still exists
            // with menu_item_id 0 and was not removed. Course group 1, built on 101, goes together
            // with its detail row for 102, and the detail of group 7 that names 101 goes too.
            Assert.Equal("0|0|0|0|0|0|0", Db.Value("select concat_ws('|',(select count(*) from menu_item where item_id=101),"
                + "(select count(*) from condiment_membership where menu_item_id=101),(select count(*) from course_group),"
                + "(select count(*) from course_detail),(select count(*) from bargain_price_item),"
                + "(select count(*) from menu_unit_commission where item_id=101),(select menu_item_id from order_detail_default))"));
            // Item 102's membership in the same condiment group is kept.
            Assert.Equal("1", Db.Value("select count(*) from condiment_membership where menu_item_id=102"));
        }

        [Fact]
        public void RecycleMovesItemsTo9999()
        {
            AddMenu();
            using (ItemList l = Open())
            {
                Select(l, "1", "10");
                Pick(l, "101", "102");
                // Delete typed in the search box only edits its text; in the grid it recycles.
                Ui.Field<TextBox>(l, "textBox1").Focus();
                // This first call raises no message and moves nothing.
                Ui.Run(() => Ui.Call(l, "ItemList_KeyDown", l, new KeyEventArgs(Keys.Delete)));
                Assert.Empty(Ui.Messages);
                Ui.Field<DataGridView>(l, "dataGridView1").Focus();
                // With the grid focused, the same key recycles both picked rows after the
                // il_recycle message.
                Ui.Run(() => Ui.Call(l, "ItemList_KeyDown", l, new KeyEventArgs(Keys.Delete)));
                Assert.Equal(new[] { Properties.Resources.il_recycle }, Ui.Messages);
                Assert.Equal("103", Listed(l));
                // The recycled items are listed under second group 9999 of main group 9999.
                Select(l, "9999", "9999");
                Assert.Equal("101,102", Listed(l));
            }
            // Recycling only changes slu_id to 9999; the rows stay in menu_item.
            Assert.Equal("101,9999;102,9999;103,10", Rows("select item_id,slu_id from menu_item where item_id between 101 and 103 order by 1"));
        }

        [Fact]
        public void SearchFindsDishesByNameIdAndNlu()
        {
            AddMenu();
            using (ItemList l = Open())
            {
                TextBox box = Ui.Field<TextBox>(l, "textBox1");
                // No group is selected. Each Text change refreshes the grid before the next line
                // reads it: a name substring finds 101, an id finds 102 and an nlu code finds 103.
                box.Text = "鸡";
                Assert.Equal("101", Listed(l));
                box.Text = "102";
                Assert.Equal("102", Listed(l));
                box.Text = "SLT";
                Assert.Equal("103", Listed(l));
            }
        }

        [Fact]
        public void DeleteAndRecycleWithoutASelectionShowTheHint()
        {
            AddMenu();
            using (ItemList l = Open())
            {
                Select(l, "1", "10");
                // With no row selected, both handlers stop at a hint instead of acting.
                Ui.Field<DataGridView>(l, "dataGridView1").ClearSelection();
                foreach (string handler in new[] { "button_del_Click", "button_recycle_Click" })
                {
                    string hint = null;
                    // The first form each handler opens is a MyPicBox whose label shows
                    // il_itemDel_sure, and no message box is raised.
                    Ui.Run(() => Ui.Call(l, handler, null, EventArgs.Empty), f => hint = f.GetType().Name + "|" + Ui.Field<Label>(f, "label_text").Text);
                    Assert.Equal("MyPicBox|" + Properties.Resources.il_itemDel_sure, hint);
                    Assert.Empty(Ui.Messages);
                }
                Assert.Equal("101,102,103", Listed(l));
            }
            // Neither handler removed or moved any of the three items.
            Assert.Equal("3", Db.Value("select count(*) from menu_item where slu_id=10"));
        }

        [Fact]
        public void ClosingOffersThePadSyncOnlyWhenTheMacroIsOne()
        {
            // With the macro at its reset value, opening the list from the main menu link raises
            // no message.
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_cplb_LinkClicked", null, EventArgs.Empty));
            Assert.Empty(Ui.Messages);
            // Once SYNC_PAD_PDA is 1, closing the form asks with il_syncNote, which is answered
            // No.
            database.getTableFromSql("update macros set macros_value='1' where macros_name='SYNC_PAD_PDA'");
            using (ItemList l = Open())
            {
                Ui.Answer = DialogResult.No;
                Ui.Run(() => l.Close());
            }
            Assert.Equal(new[] { Properties.Resources.il_syncNote }, Ui.Messages);
        }
    }
}
