/*
 * Tests the customer display screen by calling its private handlers through Ui, which runs each
 * action, answers the message boxes that appear and records their texts in Ui.Messages. One test
 * reaches the screen from the Operations panel strip to check what it loads. It then opens its own
 * instance to add, save, rename by label edit and delete a display, reading the stored row through
 * the Row query after each step. The other test feeds blank, non-numeric and clashing input and
 * checks the message shown and that the rows are left as they were.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Customer displays (cusDisplay), opened from the Operations panel.</summary>
    public class CusDisplayTests
    {
        /// <summary>
        /// Gives the stored fields of one display joined by '|' in the order name, type, port,
        /// baud, data bits, stop bits, parity; the id is appended, so Row + 5 ends in
        /// "customer_display_id=5".
        /// </summary>
        private const string Row = "select concat_ws('|',customer_display_name,type,com_port,baud_rate,num_data_bit,num_stop_bits,parity_type) from customer_display where customer_display_id=";

        public CusDisplayTests()
        {
            // xUnit makes a new instance for each test, so every test starts from the same reset
            // database.
            Db.Reset();
        }

        /// <summary>
        /// The form as ll_gx_LinkClicked builds it, shown without a modal loop so that the message
        /// boxes its handlers show are answered by Ui.Run.
        /// </summary>
        private static cusDisplay Open()
        {
            cusDisplay f = new cusDisplay();
            common.setFont(f);
            common.setHelp(f, Properties.Resources.help_dlg_gx);
            f.Show();
            return f;
        }

        [Fact]
        public void DisplaysAreAddedEditedRenamedAndDeleted()
        {
            // A row with id 3 lets the loaded screen be checked: the first tree node reads
            // "id-name" and the port and baud boxes take that row's values.
            database.getTableFromSql("insert into customer_display(customer_display_id,customer_display_name,com_port,baud_rate) values(3,'Bar',2,4800)");
            string shown = null;
            // Ui.Run calls the second delegate with each form that opens; here it reads the tree's
            // first node, the port box and the baud box into one string.
            Ui.Run(() => Ui.Call(new OperationsPanel(), "ll_gx_LinkClicked", null, EventArgs.Empty),
                f => shown = Ui.Field<MyTreeView>(f, "treeView1").Nodes[0].Text + "|" + Ui.Field<TextBox>(f, "textBox_port_num").Text + "|" + Ui.Field<ComboBox>(f, "comboBox_baud").Text);
            Assert.Equal("3-Bar|2|4800", shown);
            // With the table emptied, the node added next gets id 1, which the Row + 1 checks
            // below depend on.
            database.getTableFromSql("delete from customer_display");

            using (cusDisplay f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                    // A new node is stored at once with defaults: the resource name, type 0, port
                    // 1, 9600 baud, 8 data bits, stop 0, parity 0.
                    Assert.Equal(Properties.Resources.r_cusDisplay + "|0|1|9600|8|0|0", Db.Value(Row + 1));

                    Ui.Field<TextBox>(f, "textBox_name").Text = "Front";
                    Ui.Field<TextBox>(f, "textBox_port_num").Text = "3";
                    Ui.Field<ComboBox>(f, "comboBox_baud").SelectedItem = "19200";
                    Ui.Field<RadioButton>(f, "radioButton_bit7").Checked = true;
                    Ui.Field<RadioButton>(f, "radioButton_stop15").Checked = true;
                    Ui.Field<RadioButton>(f, "radioButton_parity2").Checked = true;
                    Ui.Field<CheckBox>(f, "checkBox_vfd").Checked = true;
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    // The controls map to stored codes: the checked VFD box gives type 1, bit7
                    // gives 7, stop15 gives 1 and parity2 gives 2.
                    Assert.Equal("Front|1|3|19200|7|1|2", Db.Value(Row + 1));

                    // A new id is carried to the workstations that use the display.
                    database.getTableFromSql("insert into user_workstations(user_workstations_id,customer_display) values(1,1)");
                    // Relabelling "1" as "5-Bar" changes both the id and the name and keeps the
                    // other fields, and the workstation row pointing at display 1 is moved to 5.
                    Ui.LabelEdit(f, tv.Nodes["1"], "5-Bar");
                    Assert.Equal("Bar|1|3|19200|7|1|2", Db.Value(Row + 5));
                    Assert.Equal("5", Db.Value("select customer_display from user_workstations"));

                    Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                    Assert.Equal("0", Db.Value("select count(*) from customer_display"));
                    // After the delete, workstations that used the display hold -1.
                    Assert.Equal("-1", Db.Value("select customer_display from user_workstations"));
                    Assert.Empty(tv.Nodes);
                });
                // Only two boxes appear during the whole run, in this order, and the answer given
                // to the delete confirmation lets the delete go ahead.
                Assert.Equal(new[] { Properties.Resources.str_need_restart, Properties.Resources.str_sure_del }, Ui.Messages);
            }
        }

        [Fact]
        public void DisplayScreenRefusesBadInput()
        {
            // Two rows give the tree a node "2" to move the selection to.
            database.getTableFromSql("insert into customer_display(customer_display_id,customer_display_name) values(1,'A'),(2,'B')");
            using (cusDisplay f = Open())
            {
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                Ui.Run(() =>
                {
                    // A blank name or a port that is not a number is not saved; the selection stays.
                    Ui.Field<TextBox>(f, "textBox_name").Text = " ";
                    // A name of a single space counts as blank.
                    Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                    Assert.Equal(Properties.Resources.str_note_minlength, Ui.Messages.Last());
                    Ui.Field<TextBox>(f, "textBox_name").Text = "C";
                    Ui.Field<TextBox>(f, "textBox_port_num").Text = "";
                    // Leaving node "1" with an empty port runs the check, which refuses the move
                    // and puts the selection back.
                    tv.SelectedNode = tv.Nodes["2"];
                    Assert.Equal(Properties.Resources.str_note_wrong_number, Ui.Messages.Last());
                    Assert.Same(tv.Nodes["1"], tv.SelectedNode);

                    // Labels without "id-", with a non-number id or with an id in use are refused.
                    Ui.LabelEdit(f, tv.Nodes["1"], "A");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    Ui.LabelEdit(f, tv.Nodes["1"], "x-A");
                    Assert.Equal(Properties.Resources.str_note_wrong_idname, Ui.Messages.Last());
                    // "2-A" has the right form but names an id that another row already uses.
                    Ui.LabelEdit(f, tv.Nodes["1"], "2-A");
                    Assert.Equal(Properties.Resources.str_id_exist, Ui.Messages.Last());
                });
            }
            // None of the refused edits reached the table: both rows keep their ids and names.
            Assert.Equal("1-A,2-B", Db.Value("select group_concat(customer_display_id,'-',customer_display_name order by customer_display_id) from customer_display"));
        }
    }
}
