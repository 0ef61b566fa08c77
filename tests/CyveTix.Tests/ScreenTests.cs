/*
 * Opens four settings screens from the command strips of the main menu and operations panels and
 * checks what each one writes, against a database reset before each test. OpenFromStrip clicks a
 * strip by caption inside Ui.Run and passes only the first form opened to the test's callback.
 * There the test fills the form's fields and calls its save or finish handler. The assertions then
 * read the tables through Db.Value and require Ui.Messages to stay empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Item classes, condiments, the printer wizard and the web report settings, each from its strip.</summary>
    public class ScreenTests
    {
        public ScreenTests()
        {
            Db.Reset();
        }

        /// <summary>Clicks the panel's strip with this caption; returns the type of the first form it opened.</summary>
        private static string OpenFromStrip(Control panel, string caption, Action<Form> onForm = null)
        {
            // Single fails the test unless exactly one strip carries the caption.
            CommandStrip strip = panel.Controls.OfType<CommandStrip>().Single(s => s.Text == caption);
            string opened = null;
            Ui.Run(() => Ui.Call(strip, "OnClick", EventArgs.Empty), f =>
            {
                // Forms opened later in the same run are ignored, so both the return value and the
                // callback refer to the first form only.
                if (opened != null) return;
                opened = f.GetType().Name;
                if (onForm != null) onForm(f);
            });
            return opened;
        }

        [Fact]
        public void TheFourStripsOpenTheirScreens()
        {
            // Each strip is clicked on a fresh panel, and no message box may appear along the way.
            Assert.Equal("itemClass", OpenFromStrip(new MainMenuPanel(), Properties.Resources.ic_title));
            Assert.Empty(Ui.Messages);
            Assert.Equal("itemCondiment", OpenFromStrip(new MainMenuPanel(), Properties.Resources.main_btn_twpz));
            Assert.Empty(Ui.Messages);
            Assert.Equal("AgilePrinterSet", OpenFromStrip(new OperationsPanel(), Properties.Resources.main_btn_dyjxd));
            Assert.Empty(Ui.Messages);
            Assert.Equal("WebReportSetting", OpenFromStrip(new OperationsPanel(), Properties.Resources.main_btn_webbbsz));
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void NewItemClassIsSaved()
        {
            OpenFromStrip(new MainMenuPanel(), Properties.Resources.ic_title, f =>
            {
                // The new class gets id 1, and selecting radioButton1 stores weight_entry_required
                // as true.
                Ui.Call(f, "miNewNode_Click", null, EventArgs.Empty);
                Ui.Field<TextBox>(f, "textBox_name").Text = "海鲜";
                Ui.Field<RadioButton>(f, "radioButton1").Checked = true;
                Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
            });
            Assert.Empty(Ui.Messages);
            Assert.Equal("海鲜", Db.Value("select item_class_name from menu_item_class where item_class_id=1"));
            Assert.Equal("True", Db.Value("select weight_entry_required from menu_item_class where item_class_id=1"));
        }

        [Fact]
        public void ItemClassWithoutPrintGroupKeepsNone()
        {
            database.getTableFromSql("insert into print_class(print_class_id,print_class_name) values(1,'a'),(2,'b')");
            database.getTableFromSql("insert into menu_item_class(item_class_id,item_class_name,print_group) values(1,'x',2),(2,'y',-1)");
            OpenFromStrip(new MainMenuPanel(), Properties.Resources.ic_title, f =>
            {
                TreeView tv = Ui.Field<TreeView>(f, "treeView1");
                // On opening, the combo shows print group 2 for class 1. Moving to class 2, which
                // has -1, and back must not write a print group, so class 2 keeps -1.
                Assert.Equal(2, Ui.Field<ComboBox>(f, "comboBox_print_class").SelectedValue);
                tv.SelectedNode = tv.Nodes["2"];
                tv.SelectedNode = tv.Nodes["1"];
            });
            Assert.Empty(Ui.Messages);
            Assert.Equal("2|-1", Db.Value("select group_concat(print_group order by item_class_id separator '|') from menu_item_class"));
        }

        [Fact]
        public void CondimentAddedIsInItsGroup()
        {
            database.getTableFromSql("insert into condiment_groups(scomdiment_groups_id,comdiment_groups_name) values(1,'a'),(3,'b')");
            using (itemCondiment f = new itemCondiment())
            {
                // The form is built directly here, and ResetParam runs before the tree is searched
                // for group 3.
                f.ResetParam();
                TreeView tv = Ui.Field<TreeView>(f, "treeView1");
                tv.SelectedNode = tv.Nodes.Find("3", false)[0];
                // The new condiment gets id 6000 and item_type 1, a membership in the selected
                // group 3, and a child node under that group.
                Ui.Run(() => Ui.Call(f, "AddCondiment"), a =>
                {
                    Ui.Field<TextBox>(a, "textBox_name").Text = "加辣";
                    Ui.Field<TextBox>(a, "textBox_price1").Text = "1.5";
                    Ui.Call(a, "button_ok_Click", a, EventArgs.Empty);
                });
                Assert.Empty(Ui.Messages);
                Assert.Equal("1", Db.Value("select item_type from menu_item where item_id=6000 and item_name1='加辣'"));
                Assert.Equal("3", Db.Value("select condiment_groups_id from condiment_membership where menu_item_id=6000"));
                Assert.Equal("6000", tv.Nodes.Find("3", false)[0].Nodes[0].Name);
            }
        }

        [Fact]
        public void PrinterWizardWritesDeviceHeaderAndTrailer()
        {
            // No device 1 exists before the wizard runs.
            Assert.Equal("0", Db.Value("select count(*) from print_devices where print_device_id=1"));
            OpenFromStrip(new OperationsPanel(), Properties.Resources.main_btn_dyjxd, f =>
            {
                AgilePrinterStep1 step = f.Controls.OfType<AgilePrinterStep1>().Single();
                Ui.Field<TextBox>(step, "textBox_name").Text = "吧台";
                Ui.Field<TextBox>(step, "textBox_header").Text = "欢迎";
                Ui.Field<TextBox>(step, "textBox_tail1").Text = "t1";
                Ui.Field<TextBox>(step, "textBox_tail2").Text = "t2";
                Ui.Field<TextBox>(step, "textBox_tail3").Text = "t3";
                Ui.Field<CheckBox>(step, "checkBox_cutpaper").Checked = true;
                // Finishing from step 1 writes device 1 with paper width 80 and print_table_number
                // true, which the test never sets, plus header 1 and trailer 1 from the typed
                // lines.
                Ui.Call(f, "button_finish_Click", null, EventArgs.Empty);
            });
            Assert.Empty(Ui.Messages);
            Assert.Equal("吧台|80", Db.Value("select concat_ws('|',print_device_name,paper_width) from print_devices where print_device_id=1"));
            Assert.Equal("True", Db.Value("select print_table_number from print_devices where print_device_id=1"));
            Assert.Equal("欢迎", Db.Value("select line_1 from descriptors_headers where descriptors_headers_id=1"));
            Assert.Equal("t1|t2|t3", Db.Value("select concat_ws('|',line_1,line_2,line_3) from descriptors_trailers where descriptors_trailers_id=1"));
        }

        [Fact]
        public void WebReportSettingsAreReadBackOnReopen()
        {
            DateTime last = new DateTime(2026, 3, 4, 9, 5, 7), end = new DateTime(2026, 11, 30, 23, 59, 1);
            OperationsPanel panel = new OperationsPanel();
            // Both pickers are set before saving, and the stored last time keeps its seconds.
            OpenFromStrip(panel, Properties.Resources.main_btn_webbbsz, f =>
            {
                Ui.Field<TextBox>(f, "textBox_url").Text = "report.example.com";
                Ui.Field<TextBox>(f, "textBox_serverPort").Text = "8080";
                Ui.Field<TextBox>(f, "textBox_serverUser").Text = "r1";
                Ui.Field<TextBox>(f, "textBox_serverPwd").Text = "pw";
                Ui.Field<DateTimePicker>(f, "dateTimePicker_lasttime").Value = last;
                Ui.Field<DateTimePicker>(f, "dateTimePicker_lastendtime").Value = end;
                Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
            });
            Assert.Empty(Ui.Messages);
            Assert.Equal("2026-03-04 09:05:07", Db.Value("select date_format(cr_last_time,'%Y-%m-%d %H:%i:%s') from webreport_setting"));
            string shown = null;
            // Reopening on the same panel reads every field back, and the s format prints the
            // picker values down to the second.
            OpenFromStrip(panel, Properties.Resources.main_btn_webbbsz, f => shown = string.Join("|",
                new[] { "textBox_url", "textBox_serverPort", "textBox_serverUser", "textBox_serverPwd" }.Select(n => Ui.Field<TextBox>(f, n).Text)
                .Concat(new[] { "dateTimePicker_lasttime", "dateTimePicker_lastendtime" }.Select(n => Ui.Field<DateTimePicker>(f, n).Value.ToString("s")))));
            Assert.Empty(Ui.Messages);
            Assert.Equal("report.example.com|8080|r1|pw|2026-03-04T09:05:07|2026-11-30T23:59:01", shown);
        }
    }
}
