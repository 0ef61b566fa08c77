/*
 * Two separate screen checks. The first is a right-click in the item list's tree. The second is
 * the commission range check in the unit dialog. No dialog opens in the first check, so it calls
 * the handler directly. The second wraps the OK click in Ui.Run to catch the refusal message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>The plain slips of the first commit that gave wrong results, each through its own screen.</summary>
    public class SlipTests
    {
        public SlipTests()
        {
            Db.Reset();
        }

        [Fact]
        public void RightClickInItemListSelectsTheNodeUnderThePointer()
        {
            database.getTableFromSql("insert into item_main_group(main_group_id,main_group_name,second_group_id) values(1,'a',-1),(2,'b',-1)");
            using (ItemList f = new ItemList())
            {
                f.WindowState = FormWindowState.Normal;
                f.Show();
                MyTreeView tv = Ui.Field<MyTreeView>(f, "treeView1");
                TreeNode second = tv.Nodes.Find("2", false)[0];
                Assert.NotSame(second, tv.SelectedNode);
                // The cursor is put 2 pixels inside the second node, in screen coordinates. The
                // MouseEventArgs passed in carry 0,0, so the node can only be found from the
                // pointer position.
                Cursor.Position = tv.PointToScreen(new Point(second.Bounds.X + 2, second.Bounds.Y + 2));
                // OnMouseClick is protected, so it is reached through reflection.
                Ui.Call(tv, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Same(second, tv.SelectedNode);
            }
        }

        [Fact]
        public void UnitLineRangeCheckAppliesToTheRatioCommission()
        {
            using (AddItemUnit f = new AddItemUnit())
            {
                ComboBox worker = Ui.Field<ComboBox>(f, "comboBox_commission_worker");
                TextBox value = Ui.Field<TextBox>(f, "textBox_cvalue_worker");
                // A zero seller value keeps the seller field from raising a message of its own.
                Ui.Field<TextBox>(f, "textBox_cvalue_seller").Text = "0";
                // Commission kind 1 is range-checked, so 150 is refused with ai_note_wrongticheng
                // and the dialog is not accepted.
                worker.SelectedIndex = 1;
                value.Text = "150";
                Ui.Run(() => Ui.Call(f, "button_ok_Click", f, EventArgs.Empty));
                Assert.Equal(new[] { Properties.Resources.ai_note_wrongticheng }, Ui.Messages);
                Assert.NotEqual(DialogResult.OK, f.DialogResult);

                // With kind 2 the same 150 passes with no message, and the text is kept as given.
                worker.SelectedIndex = 2;
                Ui.Run(() => Ui.Call(f, "button_ok_Click", f, EventArgs.Empty));
                Assert.Empty(Ui.Messages);
                Assert.Equal("150", f.cvalue_worker);
            }
        }
    }
}
