/*
 * Reaches the back office's settings dialogs the way a user does, by calling each panel strip's
 * private handler through reflection and inspecting the forms Ui.Run hands back. One theory checks
 * that each handler opens the expected dialog without a message box and, for grid dialogs, that
 * the grid shows the table's columns in order. Another leaves dialogs undisposed after a message
 * box, forces collection and finalisation, and checks that the text box font survives and is the
 * shared one from common.setFont. The remaining tests cover grid saving with a duplicate key,
 * refusal of staff access, and backup then restore. The database is reset before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>The settings dialogs the panels' strips open, the grid dialogs' saving, and backup/restore.</summary>
    public class DialogTests
    {
        public DialogTests()
        {
            // Each test gets a new instance and therefore a fresh database.
            Db.Reset();
        }

        private static Control Panel(string name)
        {
            // Looks the panel type up by name in the assembly that holds MainMenuPanel, so each
            // call makes a new panel, e.g. "ToolsPanel" gives CyveTix.main_panels.ToolsPanel; a
            // name with no such type leaves Activator a null type.
            return (Control)Activator.CreateInstance(typeof(MainMenuPanel).Assembly.GetType("CyveTix.main_panels." + name));
        }

        /// <summary>
        /// Each row gives the panel, its handler, the type name of the first form expected and the
        /// table whose columns a grid dialog must show; a null table skips the column check.
        /// </summary>
        [Theory]
        [InlineData("MainMenuPanel", "ll_cplb_LinkClicked", "ItemList", null)]
        [InlineData("MainMenuPanel", "ll_ggsd_LinkClicked", "ItemUnit", "item_unit")]
        [InlineData("MainMenuPanel", "ll_cpdr_Click", "importMenuitem", null)]
        [InlineData("MainMenuPanel", "ll_cpfl_LinkClicked", "itemClass", null)]
        [InlineData("MainMenuPanel", "ll_twpz_LinkClicked", "itemCondiment", null)]
        [InlineData("MainMenuPanel", "ll_zffs_LinkClicked", "itemPay", "payment")]
        [InlineData("MainMenuPanel", "ll_fwf_LinkClicked", "itemService", "service_charge")]
        [InlineData("MainMenuPanel", "ll_zk_LinkClicked", "itemDiscount", "discount")]
        [InlineData("MainMenuPanel", "ll_djq_LinkClicked", "ticket", "ticket")]
        [InlineData("MainMenuPanel", "ll_djqz_LinkClicked", "ticketClass", "ticket_class")]
        [InlineData("MainMenuPanel", "ll_yggl_LinkClicked", "employee", "employee")]
        [InlineData("MainMenuPanel", "ll_group_LinkClicked", "SkillerGroup", null)]
        [InlineData("MainMenuPanel", "ll_level_LinkClicked", "SkillerLevel", "skiller_level")]
        [InlineData("MainMenuPanel", "ll_ckrz_LinkClicked", "LogManage", "operation_log")]
        [InlineData("OperationsPanel", "ll_dyj_LinkClicked", "printDevice", "print_devices")]
        [InlineData("OperationsPanel", "ll_dyt_LinkClicked", "printHead", "descriptors_headers")]
        [InlineData("OperationsPanel", "ll_dyw_LinkClicked", "printTrailer", "descriptors_trailers")]
        [InlineData("OperationsPanel", "ll_dyjxd_LinkClicked", "AgilePrinterSet", null)]
        [InlineData("OperationsPanel", "ll_ztgl_Click", "tables", "table_info")]
        [InlineData("OperationsPanel", "ll_xfxz_Click", "consumeLimite", "consume_limit")]
        [InlineData("OperationsPanel", "ll_ktxf_Click", "defaultItems", "order_detail_default")]
        [InlineData("OperationsPanel", "ll_pos_LinkClicked", "posManage", "user_workstations")]
        [InlineData("OperationsPanel", "ll_gx_LinkClicked", "cusDisplay", null)]
        [InlineData("OperationsPanel", "ll_bbsz_LinkClicked", "WebReportSetting", null)]
        [InlineData("ReportsPanel", "ll_bbzlb_LinkClicked", "reportMain", "major_group")]
        [InlineData("ReportsPanel", "ll_bbzi_LinkClicked", "reportFamily", "family_group")]
        [InlineData("ReportsPanel", "ll_ctsz_Click", "restaurant", "restaurant")]
        [InlineData("ReportsPanel", "ll_remark_Click", "Remark", null)]
        [InlineData("ReportsPanel", "ll_tax_Click", "TaxManagementForm", null)]
        [InlineData("ReportsPanel", "ll_showcfg_Click", "ShowConfig", "show_config")]
        [InlineData("ReportsPanel", "ll_yysj_Click", "restaurantPeriod", "restaurant_period")]
        [InlineData("ReportsPanel", "ll_yysjz_Click", "periodClass", "period_class")]
        [InlineData("ReportsPanel", "ll_yyddz_Click", "rvcCenterClass", "rvc_center_class")]
        [InlineData("ReportsPanel", "ll_hsz_Click", "macros", "macros")]
        [InlineData("ToolsPanel", "ll_sjbf_LinkClicked", "DBback", null)]
        [InlineData("ToolsPanel", "ll_vipgl_LinkClicked", "VipManage", null)]
        public void EveryStripOpensItsDialog(string panel, string handler, string form, string table)
        {
            string opened = null;
            string[] columns = null;
            Ui.Run(() => Ui.Call(Panel(panel), handler, null, EventArgs.Empty), f =>
            {
                // Only the first form counts; any form opened later from it is ignored.
                if (opened != null) return;
                opened = f.GetType().Name;
                TableGridForm g = f as TableGridForm;
                if (g != null)
                    columns = g.Table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).ToArray();
            });
            Assert.Equal(form, opened);
            // Opening a dialog must not raise a message box.
            Assert.Empty(Ui.Messages);
            if (table != null)
            {
                // The expected columns come from select * on the table and are compared in order
                // with the grid's DataTable columns.
                string[] expected = database.getTableFromSql("select * from " + table).Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).ToArray();
                Assert.NotEmpty(expected);
                Assert.Equal(expected, columns);
            }
        }

        /// <summary>
        /// The panels dispose their dialogs once closed; the dialogs opened from those are left
        /// undisposed. When such a dialog and the message box it owned are finalised, Mono lays the
        /// dialog out again, so its text boxes' fonts, given by common.setFont, must still be alive
        /// then, and no dialog's disposal may end them. (The test host swallows errors on the
        /// finalizer thread, which end the program, so the font itself is looked at.) Each dialog
        /// is reached from its strip through the buttons a user presses.
        /// </summary>
        [Theory]
        [InlineData("MainMenuPanel", "ll_group_LinkClicked", "SkillerGroup", "textBox_name")]
        [InlineData("MainMenuPanel", "ll_cplb_LinkClicked", "ItemList", "textBox1")]
        [InlineData("MainMenuPanel", "ll_cplb_LinkClicked", "AddItem", "textBox_name")]
        [InlineData("MainMenuPanel", "ll_cplb_LinkClicked", "AddItemUnit", "textBox_cvalue_worker")]
        [InlineData("MainMenuPanel", "ll_cplb_LinkClicked", "ItemSync", "textBox_priority")]
        [InlineData("OperationsPanel", "ll_bbsz_LinkClicked", "WebReportSetting", "textBox_serverPort")]
        [InlineData("OperationsPanel", "ll_dyjxd_LinkClicked", "AgilePrinterSet", "textBox_name")]
        public void DialogLeftAfterAMessageBoxKeepsItsFonts(string panel, string handler, string dialog, string textBox)
        {
            // Main group 1 has its own row (second group -1) and a row for second group 10, and
            // the second group gets its name, so ItemList shows node "1" with child "10" for the
            // steps that go on to AddItem, AddItemUnit and ItemSync.
            database.getTableFromSql("insert into item_main_group(main_group_id,main_group_name,second_group_id) values(1,'a',-1),(1,'a',10)");
            database.getTableFromSql("insert into descriptors_menu_item_slu(dmi_slu_id,dmi_slu_name) values(10,'b')");
            // Only a weak reference comes back, so after the helper returns nothing in this test
            // holds the font.
            WeakReference font = ShowAMessageAndLeave(panel, handler, dialog, textBox);
            Assert.NotEmpty(Ui.Messages);
            // Two passes are made: the first runs the finalisers of the left dialog and its
            // message box, and anything those release can only be reclaimed by the next
            // collection.
            for (int i = 0; i < 2; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            Assert.True(font.IsAlive);
            System.Drawing.Font kept = (System.Drawing.Font)font.Target;
            // Reading Height uses the font, not just its wrapper object.
            Assert.True(kept.Height > 0);
            // A dialog that something else still holds keeps its own font too, so the font must
            // also be one that common.setFont hands out.
            Assert.Same(kept, common.ChineseFont(kept));
        }

        /// <summary>
        /// Kept out of line so its locals, including the forms the lambda sees, do not stay
        /// reachable in the caller's frame while the test collects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference ShowAMessageAndLeave(string panel, string handler, string dialog, string textBox)
        {
            WeakReference font = null;
            Ui.Run(() => Ui.Call(Panel(panel), handler, null, EventArgs.Empty), f =>
            {
                Control box = f.Controls.Find(textBox, true).FirstOrDefault();
                // A form that is the target dialog is handled under its own name; any other form
                // becomes "on the way from X", which steps through ItemList and AddItem to reach
                // deeper dialogs.
                switch (f.GetType().Name == dialog ? dialog : "on the way from " + f.GetType().Name)
                {
                    case "on the way from ItemList":
                        // Selects second group 10 under main group 1, then presses sync when
                        // ItemSync is the target and add otherwise.
                        Ui.Select(f, Ui.Field<MyTreeView>(f, "treeView1").Nodes["1"].Nodes["10"]);
                        Ui.Call(f, dialog == "ItemSync" ? "button_sync_Click" : "button_add_Click", null, EventArgs.Empty);
                        return;
                    case "on the way from AddItem":
                        ((Button)f.Controls["button_unit_add"]).PerformClick();
                        return;
                    case "SkillerGroup":
                        // The target cases act on the dialog so that it shows a message box; the
                        // NotEmpty check on Ui.Messages confirms that at least one appeared.
                        Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                        Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                        break;
                    case "ItemList":
                        Ui.Select(f, Ui.Field<MyTreeView>(f, "treeView1").Nodes["1"]);
                        Ui.Call(f, "miDeleteNode_Click", null, EventArgs.Empty);
                        break;
                    case "AddItemUnit":
                        Ui.Field<ComboBox>(f, "comboBox_commission_worker").SelectedIndex = 1;
                        box.Text = "200";
                        Ui.Call(f, "button_ok_Click", null, EventArgs.Empty);
                        break;
                    case "ItemSync":
                        Ui.Field<CheckBox>(f, "checkBox_priority").Checked = true;
                        box.Text = "x";
                        ((Button)f.Controls["button_ok"]).PerformClick();
                        break;
                    case "WebReportSetting":
                        box.Text = "x";
                        Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
                        break;
                    case "AddItem":
                        ((Button)f.Controls["button_save"]).PerformClick();
                        break;
                    case "AgilePrinterSet":
                        box.Text = "";
                        Ui.Field<Button>(f, "button_finish").PerformClick();
                        break;
                }
                // Only target dialogs get here, since the intermediate cases return first; box is
                // null if the named text box is not found, and reading its Font then throws.
                font = new WeakReference(box.Font);
            });
            return font;
        }

        [Fact]
        public void GridDialogSavesAddedChangedAndDeletedRowsAndReportsARefusedOne()
        {
            // Two rows give the grid one row to change and one to delete.
            database.getTableFromSql("insert into payment(payment_id,payment_name) values(1,'cash'),(2,'card')");
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_zffs_LinkClicked", null, EventArgs.Empty), f =>
            {
                System.Data.DataTable t = ((TableGridForm)f).Table;
                // Add and Save are private to the base form: click their buttons.
                Button add = f.Controls.OfType<Button>().Single(b => b.Text == Properties.Resources.str_insert_node);
                Button save = f.Controls.OfType<Button>().Single(b => b.Text == Properties.Resources.btn_save);
                add.PerformClick();
                // The added row becomes the last row and gets id 3.
                t.Rows[t.Rows.Count - 1]["payment_id"] = 3;
                t.Rows[t.Rows.Count - 1]["payment_name"] = "voucher";
                t.Select("payment_id=1")[0]["payment_name"] = "cash2";
                t.Select("payment_id=2")[0].Delete();
                // A second row with id 1 clashes with the existing key; the save reports it and
                // still stores the other changes.
                t.Rows.Add(1, "twice");
                save.PerformClick();
            });
            Assert.Equal("voucher", Db.Value("select payment_name from payment where payment_id=3"));
            Assert.Equal("cash2", Db.Value("select payment_name from payment where payment_id=1"));
            Assert.Equal("1", Db.Value("select count(*) from payment where payment_id=1"));
            // An empty string is what Db.Value gives when the query returns no row, so row 2 is
            // gone.
            Assert.Equal("", Db.Value("select payment_name from payment where payment_id=2"));
            Assert.Single(Ui.Messages);
            Assert.Contains("Duplicate", Ui.Messages[0]);
        }

        [Fact]
        public void StaffDialogRefusesAClassWithoutTheRight()
        {
            // Removing the right from every employee class means the dialog must not open; the
            // callback fails the test if any form appears.
            database.getTableFromSql("update employee_class set open_employee_info=0");
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_yggl_LinkClicked", null, EventArgs.Empty),
                f => Assert.True(false, "opened " + f.GetType().Name));
            Assert.Equal(new[] { Properties.Resources.str_note_noaccess }, Ui.Messages);
        }

        [Fact]
        public void BackupIsFor999OnlyAndRestoreBringsTheOldRowsBack()
        {
            // A user id other than 999 gets the p1_jjsj message and no form.
            login.user_id = "5";
            Ui.Run(() => Ui.Call(new ToolsPanel(), "ll_sjbf_LinkClicked", null, EventArgs.Empty),
                f => Assert.True(false, "opened " + f.GetType().Name));
            Assert.Equal(new[] { Properties.Resources.p1_jjsj }, Ui.Messages);

            login.user_id = "999";
            database.getTableFromSql("insert into payment(payment_id,payment_name) values(1,'cash')");
            // GetTempFileName creates an empty file, which Backup writes into.
            string file = Path.GetTempFileName();
            try
            {
                Ui.Run(() => Ui.Call(new ToolsPanel(), "ll_sjbf_LinkClicked", null, EventArgs.Empty), f =>
                {
                    DBback d = (DBback)f;
                    // LastError becomes the failure message if Backup returns false.
                    Assert.True(d.Backup(file), d.LastError);
                    // After the backup, row 1 is changed and row 2 added; the checks below show
                    // Restore undoes both, so the table is not merged with the backup.
                    database.getTableFromSql("update payment set payment_name='changed' where payment_id=1");
                    database.getTableFromSql("insert into payment(payment_id,payment_name) values(2,'new')");
                    Assert.True(d.Restore(file), d.LastError);
                });
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(file);
            }
            Assert.Equal("cash", Db.Value("select payment_name from payment where payment_id=1"));
            Assert.Equal("1", Db.Value("select count(*) from payment"));
        }
    }
}
