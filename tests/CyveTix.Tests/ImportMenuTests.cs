/*
 * Tests the menu export, clear and import screen with real .xls files written and read through
 * NPOI. AddMenu seeds main groups, second groups, items with unit lines and a condiment group;
 * OnScreen opens the screen through the Main Menu strip and runs steps on it, and Import fills the
 * file name and presses import. The save dialog the export opens is driven by ChooseFile, which
 * types into it, and Book builds small workbooks sheet by sheet for the import cases. The tests
 * check a full round trip, what clearing keeps, refusal of a missing file or an empty second-group
 * sheet, and error reports that name failed rows while the good rows are imported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyveTix.main_panels;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>Menu export to an .xls workbook, clearing the items, and import back (importMenuitem).</summary>
    public class ImportMenuTests
    {
        public ImportMenuTests()
        {
            // Each test starts from a reset database.
            Db.Reset();
        }

        /// <summary>Two main groups, three second groups, five items with their unit lines, a condiment group of two.</summary>
        private static void AddMenu()
        {
            // Each main group has one row with second group -1 and one row for each of its second
            // groups.
            database.getTableFromSql("insert into item_main_group(main_group_id,main_group_name,second_group_id) values"
                + "(1,'热菜',-1),(1,'热菜',10),(1,'热菜',11),(2,'饮料',-1),(2,'饮料',12)");
            database.getTableFromSql("insert into descriptors_menu_item_slu(dmi_slu_id,dmi_slu_name,ticket_class) values(10,'炒菜',1),(11,'汤',1),(12,'果汁',1)");
            database.getTableFromSql("insert into menu_item(item_id,item_name1,item_name2,slu_id,nlu,price_1,unit_1,item_type,class_id) values"
                + "(101,'宫保鸡丁','Kung Pao',10,'GBJD',28,'份',0,6),(102,'鱼香肉丝','',10,'YXRS',24.5,'份',0,6),(103,'酸辣汤','',11,'SLT',12,'碗',0,6),"
                + "(104,'橙汁','',12,'CZ',8,'杯',0,6),(105,'西瓜汁','',12,'XGZ',10,'杯',0,6)");
            database.getTableFromSql("insert into menu_unit_commission(unit_id,item_id,unit,price,show_order) values"
                + "(1,101,'份',28,0),(2,102,'份',24.5,0),(3,103,'碗',12,0),(4,104,'杯',8,0),(5,105,'杯',10,0)");
            database.getTableFromSql("insert into condiment_groups(scomdiment_groups_id,comdiment_groups_name) values(3,'辣度')");
            // The condiments are item_type 1 with slu_id -1, which the round-trip check selects
            // on.
            database.getTableFromSql("insert into menu_item(item_id,item_name1,item_name2,class_id,nlu,item_type,price_1,unit_1,slu_id) values"
                + "(9001,'微辣','',6,'WL',1,0,'',-1),(9002,'特辣','',6,'TL',1,2,'',-1)");
            database.getTableFromSql("insert into condiment_membership(condiment_groups_id,menu_item_id) values(3,9001),(3,9002)");
        }

        /// <summary>Opens the screen through its strip handler and runs the steps on it; message boxes go to Ui.Messages.</summary>
        private static void OnScreen(params Action<importMenuitem>[] steps)
        {
            // The flag fails the test if the strip handler never opens a form.
            bool opened = false;
            Ui.Run(() => Ui.Call(new MainMenuPanel(), "ll_cpdr_Click", null, EventArgs.Empty), f =>
            {
                opened = true;
                foreach (Action<importMenuitem> step in steps)
                {
                    // Every form that opens gets all the steps, and the cast throws if that form
                    // is not importMenuitem.
                    step((importMenuitem)f);
                }
            });
            Assert.True(opened);
        }

        private static Action<importMenuitem> Import(string file)
        {
            return f =>
            {
                Ui.Field<TextBox>(f, "textBox_fileName").Text = file;
                Ui.Call(f, "button_import_Click", null, EventArgs.Empty);
            };
        }

        private static void Press(importMenuitem f, string button)
        {
            // The handler is the button's name plus "_Click", e.g. "button_export" calls
            // button_export_Click.
            Ui.Call(f, button + "_Click", null, EventArgs.Empty);
        }

        /// <summary>Types the name into a file dialog's file name box and presses its Save/Open button.</summary>
        private static void ChooseFile(Form dialog, string file)
        {
            // Walks the dialog's nested controls with a stack, so that every level is collected.
            List<Control> all = new List<Control>();
            Stack<Control> todo = new Stack<Control>(new Control[] { dialog });
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                all.Add(c);
                foreach (Control child in c.Controls)
                {
                    todo.Push(child);
                }
            }
            // The file name box is taken to be the one plain ComboBox (not a subclass) with
            // DropDown style; Single throws if there is none or more than one.
            all.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>The item sheet's leading columns, which every item row is read through.</summary>
        private const string Columns = "ID|Name|SecondaryMenu|Price1|Unit1|Price2|Unit2|Price3|Unit3|Price4|Unit4|Price5|Unit5";

        /// <summary>Writes a workbook: each sheet is its name followed by rows of cells joined by '|'.</summary>
        private static string Book(params string[][] sheets)
        {
            // Each sheet array gives its name first; element r goes to row r - 1, so
            // {"Main_Menu","ID|Name","1|x"} puts the header in row 0 and the data in row 1. Every
            // cell, prices included, is written as a string.
            HSSFWorkbook wb = new HSSFWorkbook();
            foreach (string[] sheet in sheets)
            {
                ISheet s = wb.CreateSheet(sheet[0]);
                for (int r = 1; r < sheet.Length; r++)
                {
                    string[] cells = sheet[r].Split('|');
                    IRow row = s.CreateRow(r - 1);
                    for (int c = 0; c < cells.Length; c++)
                    {
                        row.CreateCell(c).SetCellValue(cells[c]);
                    }
                }
            }
            // A GUID keeps each workbook name unique; the caller deletes the file.
            string file = Path.Combine(Path.GetTempPath(), "cyvetix_book_" + Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                wb.Write(fs);
            }
            return file;
        }

        [Fact]
        public void ExportClearAndImportBringsTheMenuBack()
        {
            AddMenu();
            // The file does not exist yet; the save dialog the export opens is told to create it.
            string file = Path.Combine(Path.GetTempPath(), "cyvetix_menu_" + Guid.NewGuid().ToString("N") + ".xls");
            // Built as ll_cpdr_Click builds it, so that the save dialog the export opens can be driven.
            using (importMenuitem f = new importMenuitem())
            {
                common.setChmHelp(f);
                // Ui.Run passes the save dialog to ChooseFile, which fills in the path and accepts
                // it.
                Ui.Run(() => Press(f, "button_export"), d => ChooseFile(d, file));
                Assert.Contains(Properties.Resources.exportitem_note_done, Ui.Messages);
                Assert.True(File.Exists(file));

                // Clearing the items and emptying the condiments remove every menu_item row, as
                // the count checks.
                Ui.Run(() => Press(f, "button_clear_item"));
                Ui.Run(() => Press(f, "button_empty_condiment"));
                Assert.Equal("0", Db.Value("select count(*) from menu_item"));

                Ui.Run(() => Import(file)(f));
                // Ui.Messages holds only this run's boxes: the confirmation, then the done
                // message.
                Assert.Equal(new[] { Properties.Resources.importitem_note_sureimport, Properties.Resources.importitem_note_done }, Ui.Messages);
            }
            // Prices come back with two decimals (24.5 as 24.50) and an empty second name stays
            // empty.
            Assert.Equal("101:宫保鸡丁:Kung Pao:10:GBJD:28.00:份,102:鱼香肉丝::10:YXRS:24.50:份,103:酸辣汤::11:SLT:12.00:碗,104:橙汁::12:CZ:8.00:杯,105:西瓜汁::12:XGZ:10.00:杯",
                Db.Value("select group_concat(item_id,':',item_name1,':',item_name2,':',slu_id,':',nlu,':',price_1,':',unit_1 order by item_id) from menu_item where item_type=0"));
            Assert.Equal("101:份:28.00:0,102:份:24.50:0,103:碗:12.00:0,104:杯:8.00:0,105:杯:10.00:0",
                Db.Value("select group_concat(item_id,':',unit,':',price,':',show_order order by item_id) from menu_unit_commission"));
            // Group 9999 is present after clear and import, alongside the exported second groups.
            Assert.Equal("10:炒菜,11:汤,12:果汁,9999:回收站",
                Db.Value("select group_concat(dmi_slu_id,':',dmi_slu_name order by dmi_slu_id) from descriptors_menu_item_slu"));
            Assert.Equal("1:-1:热菜,1:10:热菜,1:11:热菜,2:-1:饮料,2:12:饮料,9999:9999:回收站",
                Db.Value("select group_concat(main_group_id,':',second_group_id,':',main_group_name order by main_group_id,second_group_id) from item_main_group"));
            // The condiments come back as item_type 1 in their group with their prices.
            Assert.Equal("3:辣度:9001:微辣:0.00,3:辣度:9002:特辣:2.00",
                Db.Value("select group_concat(g.scomdiment_groups_id,':',g.comdiment_groups_name,':',m.item_id,':',m.item_name1,':',m.price_1 order by m.item_id)"
                    + " from condiment_membership c join condiment_groups g on g.scomdiment_groups_id=c.condiment_groups_id"
                    + " join menu_item m on m.item_id=c.menu_item_id where m.item_type=1 and m.slu_id=-1"));
            File.Delete(file);
        }

        [Fact]
        public void ClearEmptiesTheItemTablesButKeepsGroup9999AndTheCondiments()
        {
            AddMenu();
            database.getTableFromSql("insert into course_group(course_group_id,course_group_name,slu_id,menu_item_id) values(1,'套餐',10,101)");
            // Answering No to the confirmation keeps all seven items, the five dishes and two
            // condiments.
            Ui.Answer = DialogResult.No;
            OnScreen(f => Press(f, "button_clear_item"));
            Assert.Equal(new[] { Properties.Resources.dbback_sure_delitem }, Ui.Messages);
            Assert.Equal("7", Db.Value("select count(*) from menu_item"));

            // The second press goes through: it removes only the dishes and keeps the condiments
            // 9001 and 9002.
            OnScreen(f => Press(f, "button_clear_item"));
            Assert.Equal("9001,9002", Db.Value("select group_concat(item_id order by item_id) from menu_item"));
            Assert.Equal("0", Db.Value("select count(*) from menu_unit_commission"));
            Assert.Equal("9999", Db.Value("select group_concat(dmi_slu_id) from descriptors_menu_item_slu"));
            Assert.Equal("9999:9999", Db.Value("select group_concat(main_group_id,':',second_group_id) from item_main_group"));
            // The course group tied to an item is cleared too.
            Assert.Equal("0", Db.Value("select count(*) from course_group"));
            // Condiment membership is not touched by clearing the items.
            Assert.Equal("2", Db.Value("select count(*) from condiment_membership where condiment_groups_id=3"));
        }

        [Fact]
        public void ImportRefusesAMissingFileAndAnEmptySecondaryMenuSheet()
        {
            // A path that does not exist gives the confirmation and then the no-file message.
            OnScreen(Import(Path.Combine(Path.GetTempPath(), "cyvetix_no_such_file.xls")));
            Assert.Equal(new[] { Properties.Resources.importitem_note_sureimport, Properties.Resources.importitem_note_nofile }, Ui.Messages);

            // The second-group sheet has only its header, so the import stops with the noslu
            // message and stores no item.
            string file = Book(new[] { "Main_Menu", "ID|Name", "1|热菜" },
                new[] { "Secondary_Menu", "ID|Name|Main_Menu" },
                new[] { "Menu_Item", Columns, "101|宫保鸡丁|炒菜|28|份" });
            OnScreen(Import(file));
            Assert.Equal(new[] { Properties.Resources.importitem_note_sureimport, Properties.Resources.importitem_note_noslu }, Ui.Messages);
            Assert.Equal("0", Db.Value("select count(*) from menu_item"));
            // Main groups are left with 9999 only.
            Assert.Equal("9999", Db.Value("select group_concat(main_group_id) from item_main_group"));
            File.Delete(file);

            // The shipped template has its sheets but no rows.
            OnScreen(Import(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "menu.xls")));
            Assert.Equal(new[] { Properties.Resources.importitem_note_sureimport, Properties.Resources.importitem_note_noslu }, Ui.Messages);
        }

        [Fact]
        public void ImportReportsFailedRowsByRowNumberAndImportsTheRest()
        {
            // The item rows cover a good row, a non-numeric id "x2", a repeated id 101, an item
            // whose second group name matches no group, and a second good row.
            string file = Book(new[] { "Main_Menu", "ID|Name", "1|热菜" },
                new[] { "Secondary_Menu", "ID|Name|Main_Menu", "10|炒菜|热菜" },
                new[] { "Menu_Item", Columns,
                    "101|宫保鸡丁|炒菜|28|份", "x2|坏行|炒菜|5|份", "101|重复|炒菜|5|份", "105|无组|没有此组|1|份", "106|酸辣汤|炒菜|12|碗" });
            OnScreen(Import(file));
            // An unknown group is reported by item id (105); other failures are reported by
            // 1-based sheet row, counting the header as row 1, so "x2" is row 3 and the repeated
            // 101 is row 4.
            Assert.Equal(new[] { Properties.Resources.importitem_note_sureimport,
                "105" + Properties.Resources.importitem_note_errorslu + "\r\n"
                + "3" + Properties.Resources.importitem_note_errorline
                + Properties.Resources.importitem_note_errorline1 + "4" + Properties.Resources.importitem_note_errorline }, Ui.Messages);
            // Only the two good rows are stored, both under second group 10.
            Assert.Equal("101:宫保鸡丁:10,106:酸辣汤:10", Db.Value("select group_concat(item_id,':',item_name1,':',slu_id order by item_id) from menu_item"));
            // The second group is tied to main group 1 through the Main_Menu column's name.
            Assert.Equal("1:热菜:10", Db.Value("select group_concat(main_group_id,':',main_group_name,':',second_group_id) from item_main_group where second_group_id=10"));
            File.Delete(file);
        }
    }
}
