/*
 * Imports a restaurant menu from an Excel workbook into the application's database, exports the
 * same data back to a new workbook, and can clear menu items or condiments. Import reads the
 * worksheets through Jet OLE DB and writes them in a fixed order: main menu groups, then secondary
 * menus and their links to main groups, then menu items with their unit rows, and finally
 * condiment groups and condiments. The fields dt_main and dt_slu are filled from the main and
 * secondary sheets during import, and the name lookup helpers read them, so those helpers only
 * give results after that point in button_import_Click. Export writes sheets whose names and
 * column orders match what import looks for, so an exported file can be imported again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Data.Odbc;
using System.Data.OleDb;
using CyveTix.Properties;


namespace CyveTix.main_panels
{
    /// <summary>
    /// Dialog window that holds the import, export, template and clear buttons, plus the text box
    /// whose path the import reads.
    /// </summary>
    public class importMenuitem : Form
    {
        /// <summary>
        /// Designer container released in Dispose; nothing in InitializeComponent adds to it, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_openfile;
        private System.Windows.Forms.TextBox textBox_fileName;
        private System.Windows.Forms.Button button_import;
        private System.Windows.Forms.Button button_viewtemp;
        private System.Windows.Forms.Button button_clear_item;
        private System.Windows.Forms.Button button_export;
        private System.Windows.Forms.Button button_empty_condiment;

        /// <summary>
        /// Rows of the main menu sheet from the last import: column 0 is the main group id and
        /// column 1 its name. GetMainidByName searches it by name.
        /// </summary>
        private DataTable dt_main = new DataTable();
        /// <summary>
        /// Rows of the secondary menu sheet from the last import: column 0 id, column 1 name,
        /// column 2 the name of its main menu. GetSluByName and GetMainidBySluid search it.
        /// </summary>
        private DataTable dt_slu = new DataTable();
        /// <summary>
        /// Set by CheckSlu to the id of the first item_main_group row when a secondary menu has no
        /// known main group and the table is not empty.
        /// </summary>
        private string defautlMainId = "1";

        public importMenuitem()
        {
            // Must run first, because the button fields it creates are null until then and the
            // lines below set their properties.
            InitializeComponent();
            button_openfile.Text = Resources.importitem_btn_ll;
            button_import.Text = Resources.importitem_btn_import;
            button_viewtemp.Text = Resources.importitem_btn_viewtemp;
            button_export.Text = Resources.importitem_btn_export;
            button_empty_condiment.Text = Resources.dbback_btn_clearcondi;
            this.Text = Resources.importitem_title;
            this.Icon = Resources.cyveTix;
            button_clear_item.Text = Resources.dbback_btn_clearitem;

            // SetBtn replaces the designer's background image, flat style and size for each
            // button, so changing those in InitializeComponent has no visible effect.
            SetBtn(button_openfile);
            SetBtn(button_import);
            SetBtn(button_export);
            SetBtn(button_empty_condiment);
            SetBtn(button_viewtemp);
            SetBtn(button_clear_item);
        }

        /// <summary>
        /// Gives a button the shared image look and hooks the hover handlers that swap between the
        /// normal and hover images. Width is the image width plus 20 pixels and height is the image
        /// height, so a wider image makes wider buttons.
        /// </summary>
        private void SetBtn(Button btn)
        {
            btn.BackgroundImage = Resources.db_btn;
            btn.MouseLeave += new EventHandler(btn_MouseLeave);
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.Width = Resources.db_btn.Width + 20;
            btn.Height = Resources.db_btn.Height;
        }

        /// <summary>
        /// Shows the hover image. The cast assumes the sender is a Button, which holds because
        /// SetBtn only attaches this handler to buttons.
        /// </summary>
        public void btn_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.db_btn_in;
        }

        /// <summary>
        /// Puts back the normal image that SetBtn set, undoing btn_MouseEnter.
        /// </summary>
        public void btn_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.db_btn;
        }

        //importExcelToDataSet方法返回为DataSet类型的变量，将excel工作表导入dataset
        private DataSet importExcelToDataSet(string FilePath, string sheetName)//sheetName为数据表的名字‘sheet1’
        {
            // connect excel
            OleDbConnection excelConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=Excel 8.0;");

            // Query Excel sheet
            OleDbDataAdapter oleDBAdapter = new OleDbDataAdapter("SELECT*FROM[" + sheetName + "$" + "]", excelConnection);

            //置入dataset
            DataSet dt = new DataSet();

            // When the fill fails, for example because no worksheet has the given name, the error
            // is shown and the DataSet comes back with no tables, so a caller must check
            // Tables.Count before reading Tables[0].
            try
            {
                oleDBAdapter.Fill(dt);
            }
            catch (Exception Excel_wrongnames)
            {
                MessageBox.Show("该Excel文件的工作表的名字不正确," + Excel_wrongnames.Message);
            }
            return dt;
        }

        /// <summary>
        /// Lets the user choose the workbook. The chosen path only goes into the text box;
        /// button_import_Click reads it from there and checks that the file exists.
        /// </summary>
        private void button_openfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter=Resources.importitem_note_filefilter;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox_fileName.Text = openFileDialog.FileName;
            }
            // The file dialog can leave the process working directory in the browsed folder; this
            // puts it back to the application folder so relative paths used later resolve from
            // there.
            Directory.SetCurrentDirectory(Application.StartupPath);  
        }

        /// <summary>
        /// Adds a main menu group with second_group_id -1 only when no item_main_group row has this
        /// main_group_id yet, so calling it again for the same id changes nothing. Example: id 3
        /// named Drinks, absent, gives the row (3, 'Drinks', -1).
        /// </summary>
        private void CheckMainSlu(int sluId, string sluName)
        {
            string strSql = "select * from item_main_group where main_group_id=" + sluId;
            DataTable dt = database.getTableFromSql(strSql);
            //如果无此项菜品 就添加
            if (dt.Rows.Count <= 0)
            {
                strSql = "insert into item_main_group(main_group_id,main_group_name,second_group_id) values(";
                strSql = strSql + sluId+",'"+common.DbFormatStr(sluName)+"',-1)";
                database.getTableFromSql(strSql);
            }
        }

        /// <summary>
        /// Makes sure a secondary menu exists in two places: a descriptors_menu_item_slu row for
        /// its id and name, and an item_main_group row whose second_group_id is this id. The link
        /// row copies the id and name of main group mainId when it exists. Otherwise it uses the
        /// first item_main_group row, or creates (1, 'menu', sluId) when the table is empty.
        /// Example: sluId 12 and mainId 3, stored as (3, 'Drinks', -1), gives the new row (3,
        /// 'Drinks', 12).
        /// </summary>
        private void CheckSlu(int sluId, string sluName, int mainId)
        {
            string strSql;
            //1、插入descriptors_menu_item_slu数据表
            //如果无此项菜品 就添加
            strSql = "select * from descriptors_menu_item_slu where dmi_slu_id=" + sluId;
            DataTable dt = database.getTableFromSql(strSql);
            if (dt.Rows.Count <= 0)
            {
                strSql = "insert into descriptors_menu_item_slu(dmi_slu_id,dmi_slu_name) values(";
                strSql = strSql + sluId+",'"+common.DbFormatStr(sluName)+"')";
                database.getTableFromSql(strSql);
            }

            //2、插入item_main_group数据表sec_group_id=sludId
            strSql = "select * from item_main_group where second_group_id=" + sluId;
            // Any existing row linking this id to a main group counts, so the main group of an
            // already linked secondary menu is never changed by a new import.
            dt = database.getTableFromSql(strSql);
            if (dt.Rows.Count <= 0)//如果没有匹配的，插入对应的主菜单记录
            {
                strSql = "select * from item_main_group where main_group_id=" + mainId;
                DataTable menudt = database.getTableFromSql(strSql);
                if (menudt.Rows.Count > 0)
                {
                    // Columns 0 and 1 are read by position as main_group_id and main_group_name,
                    // which relies on the table's column order.
                    string mainstr = menudt.Rows[0][0].ToString();
                    string mainname = menudt.Rows[0][1].ToString();
                    strSql = "insert into item_main_group(main_group_id,main_group_name,second_group_id)";
                    strSql = strSql + " values(" + mainstr + ",'" + common.DbFormatStr(mainname) + "'," + sluId + ")";
                    database.getTableFromSql(strSql);
                }
                else
                {
                    // Reached when mainId is -1, because the sheet named a main menu that
                    // GetMainidByName could not find, or when that id has no database row.
                    strSql = "select * from item_main_group";
                    DataTable dtmain = database.getTableFromSql(strSql);
                    if (dtmain.Rows.Count <= 0)
                    {
                        strSql = "insert into item_main_group(main_group_id,main_group_name,second_group_id)";
                        strSql = strSql + " values(1,'menu'," + sluId + ")";
                        database.getTableFromSql(strSql);
                    }
                    else
                    {
                        // Takes the first row the query returns as the main group to attach to.
                        defautlMainId = dtmain.Rows[0][0].ToString();
                        string mainname = dtmain.Rows[0][1].ToString();
                        strSql = "insert into item_main_group(main_group_id,main_group_name,second_group_id)";
                        strSql = strSql + " values(" + defautlMainId + ",'" + common.DbFormatStr(mainname) + "'," + sluId + ")";
                        database.getTableFromSql(strSql);
                    }

                }
            }
        }

        /// <summary>
        /// Finds the sheet name for one of five kinds: 1 items, 2 secondary menus, 3 main menus, 4
        /// condiments, 5 condiment groups. A name matches if it contains either the Chinese or the
        /// English keyword. The first match ending in "$", which is how OLE DB names whole
        /// worksheets, is returned at once. Otherwise the last match without "$" is returned, or ""
        /// when nothing matches. Example: for type 2 and names {"Menu_Item$", "Secondary_Menu$"},
        /// the result is "Secondary_Menu$".
        /// </summary>
        private string GetString(int type,string[] names)
        {
            string strMenuItem = "";
            string strSLU = "";
            string strRes = "";
            if (type == 1)
            {
                strMenuItem = "菜品";
                strSLU = "Menu_Item";
            }
            else if (type == 2)
            {
                strMenuItem = "二级";
                strSLU = "Secondary_Menu";
            }
            else if(type ==3)
            {
                strMenuItem = "一级";
                strSLU = "Main_Menu";
            }
            else if (type == 4)
            {
                strMenuItem = "调味品项";
                strSLU = "Condiments";
            }
            else if (type == 5)
            {
                strMenuItem = "调味品组";
                strSLU = "Condiment_Groups";
            }

            // Any other type value leaves both keywords empty, and every string contains the empty
            // string, so any name would then match.
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i].Contains(strMenuItem) || names[i].Contains(strSLU))
                {
                    if (names[i].EndsWith("$")) 
                    {
                        return names[i];
                    }
                    else
                    {
                        strRes = names[i];
                    }
                }
            }
            return strRes;
        }

        /// <summary>
        /// Runs the whole import after a confirmation prompt. It reads the three menu sheets,
        /// imports main groups, secondary menus and items in that order, then imports condiment
        /// groups and condiments if both of those sheets are found. Bad rows are collected into
        /// message text and shown once at the end. Rows written before a later failure stay in the
        /// database.
        /// </summary>
        private void button_import_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.importitem_note_sureimport, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            if (!File.Exists(textBox_fileName.Text))
            {
                MessageBox.Show(Resources.importitem_note_nofile, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // HDR=Yes makes the first sheet row the column headers, so data row index i is sheet
            // row i + 2 in the error messages below. IMEX=1 has Jet read columns of mixed content
            // as text.
            OleDbConnection connExcel = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + textBox_fileName.Text
                + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1;\"");
            connExcel.Open();
            // Lists every table Jet sees in the workbook: worksheets, whose names end in "$", and
            // named ranges.
            DataTable dtSheetName = connExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
            string[] sheetNames = new string[dtSheetName.Rows.Count];
            // At least three tables are needed, for the item, secondary and main menu sheets; with
            // fewer, the import stops before anything is written.
            if (sheetNames.Length < 3)
            {
                MessageBox.Show(Resources.importitem_note_excel, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connExcel.Close();
                return;
            }
            for (int i = 0; i < dtSheetName.Rows.Count; i++)
            {
                sheetNames[i] = dtSheetName.Rows[i]["TABLE_NAME"].ToString();
                // A name ending in "_" is blanked. An empty string contains neither keyword, so
                // GetString never returns it.
                if (sheetNames[i].EndsWith("_"))
                {
                    sheetNames[i] = "";
                }
            }
            // After the reverse, the first three entries are the default sheets for items,
            // secondary menus and main menus. Each default is used only when GetString finds no
            // sheet for that kind.
            Array.Reverse(sheetNames, 0, sheetNames.Length);
            // The range A:IU covers columns A through IU of the sheet, so one query reads every
            // column of the sheet.
            string strTableName = "SELECT * FROM [" + sheetNames[0] + "A:IU]";
            string strTableName2 = "SELECT * FROM [" + sheetNames[1] + "A:IU]";
            string strTableName3 = "SELECT * FROM [" + sheetNames[2] + "A:IU]";

            string strMenuItem = "";
            // Sheet names found by keyword replace the positional defaults, so the sheet order in
            // the workbook only matters when a sheet is not named as expected.
            strMenuItem = GetString(1, sheetNames);
            if (strMenuItem.Length > 0)
            {
                strTableName = "SELECT * FROM [" + strMenuItem + "A:IU]";
            }
            strMenuItem = GetString(2, sheetNames);
            if (strMenuItem.Length > 0)
            {
                strTableName2 = "SELECT * FROM [" + strMenuItem + "A:IU]";
            }
            strMenuItem = GetString(3, sheetNames);
            if (strMenuItem.Length > 0)
            {
                strTableName3 = "SELECT * FROM [" + strMenuItem + "A:IU]";
            }


            // All three adapters share the one open connection, which stays open until the end of
            // the method or an early return.
            OleDbDataAdapter da = new OleDbDataAdapter(strTableName, connExcel);
            DataSet ds = new DataSet();
            OleDbDataAdapter da2 = new OleDbDataAdapter(strTableName2, connExcel);
            DataSet ds2 = new DataSet();
            OleDbDataAdapter da3 = new OleDbDataAdapter(strTableName3, connExcel);
            DataSet ds3 = new DataSet();
            // A failure in any of the three fills ends the import before anything is written to
            // the database.
            try
            {
                da.Fill(ds);
                da2.Fill(ds2);
                da3.Fill(ds3);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connExcel.Close();
                return;
            }
            // These fields have to be set before the loops below, because GetMainidByName,
            // GetSluByName and GetMainidBySluid search them.
            dt_main = ds3.Tables[0];
            dt_slu = ds2.Tables[0];
            // An empty secondary menu sheet ends the import, because every item needs a secondary
            // menu resolved by name.
            if (dt_slu.Rows.Count <= 0)
            {
                MessageBox.Show(Resources.importitem_note_noslu, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                connExcel.Close();
                return;

            }
            //1、读取数据
            string str_errslu = "";
            int errnum = 0;

            string str_errinfo = "";
            int errnum_info = 0;
            // Ids that were already passed to CheckSlu or CheckMainSlu in this run, kept so that
            // later rows with the same id do not query again.
            List<int> ext_sluid = new List<int>();
            List<int> ext_mainid = new List<int>();
            //3、导入主菜单数据
            if (ds3.Tables[0].Rows.Count > 0)
            {
                // Main menu rows: column 0 id, column 1 name. A blank id, or an id outside 0 to
                // 99, skips the row. Only ids from 1 to 98 get as far as CheckMainSlu.
                for (int i = 0; i < ds3.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        string mainId = ds3.Tables[0].Rows[i][0].ToString();
                        string sluName = ds3.Tables[0].Rows[i][1].ToString();
                        // Names are cut to 30 characters before being stored, for example a
                        // 35-character name keeps its first 30.
                        if (sluName.Length > 30)
                        {
                            sluName = sluName.Substring(0, 30);
                        }
                        if (mainId.Trim().Length <= 0)
                        {
                            continue;
                        }
                        // A non-numeric id makes int.Parse throw, and the catch below skips the
                        // row without any message.
                        if (int.Parse(mainId) < 0 || int.Parse(mainId) > 99)
                        {
                            continue;
                        }
                        else
                        {
                            if (ext_mainid.IndexOf(int.Parse(mainId)) <= 0 && int.Parse(mainId) > 0 && int.Parse(mainId)<99)
                            {
                                CheckMainSlu(int.Parse(mainId), sluName);
                                ext_mainid.Add(int.Parse(mainId));
                            }
                        }

                    }
                    catch (Exception e5)
                    {
                        // The exception is dropped, so a bad main menu row is skipped silently and
                        // the loop goes on.
                        e5.GetBaseException();
                    }
                }
            }

            //4、导入slu
            if (ds2.Tables[0].Rows.Count > 0)
            {
                // Secondary menu rows: column 0 id, column 1 name, column 2 the name of their main
                // menu. That name is turned into an id through dt_main, and -1 when no row matches
                // sends CheckSlu to its fallback.
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        string sluId = ds2.Tables[0].Rows[i][0].ToString();
                        string sluName = ds2.Tables[0].Rows[i][1].ToString();
                        string strMain = ds2.Tables[0].Rows[i][2].ToString();
                        int mainId = GetMainidByName(strMain);
                        if (sluName.Length > 30)
                        {
                            sluName = sluName.Substring(0, 30);
                        }
                        if (sluId.Trim().Length <= 0)
                        {
                            continue;

                        }
                        // Accepts ids from 0 to 999 and also exactly 9999. Anything else shows one
                        // warning per row and skips it. Example: 1000 is warned about and 9999 is
                        // accepted. The 9999 entries are the ones button_clear_item keeps.
                        if (int.Parse(sluId) < 0 || (int.Parse(sluId) > 999 && int.Parse(sluId)!=9999))
                        {
                            MessageBox.Show("Error Secondary_Menu ID(1-999) : " + sluId, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            continue;
                        }
                        else
                        {
                            // An id of 0 passes the range check but is never written, since only
                            // positive ids reach CheckSlu.
                            if (ext_sluid.IndexOf(int.Parse(sluId)) <= 0 && int.Parse(sluId) > 0)
                            {
                                CheckSlu(int.Parse(sluId), sluName, mainId);
                                ext_sluid.Add(int.Parse(sluId));
                            }
                        }
                    }
                    catch (Exception e5)
                    {
                        e5.GetBaseException();
                    }
                }
            }

            // Item rows by column: 0 id, 1 name, 2 secondary menu name, 3 to 12 five price and
            // unit pairs, 13 second name, 14 to 18 VIP prices, 19 nlu, and 20 to 25 priority,
            // commission type, commission value, class id, time-price flag and price per minute.
            // Columns 13 and up are optional.
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        string itemId = ds.Tables[0].Rows[i][0].ToString();
                        string itemName = ds.Tables[0].Rows[i][1].ToString();

                        // Item names are cut to 60 characters.
                        if (itemName.Length > 60)
                        {
                            itemName = itemName.Substring(0, 60);
                        }

                        // Numeric ids outside 1 to 999998 skip the row silently. A non-numeric id
                        // is let through here and fails again at int.Parse below, unless the name
                        // or id is blank, so it ends up reported as a bad row by the outer catch.
                        try
                        {
                            int id = int.Parse(itemId);
                            if (id <= 0 || id >= 999999)
                            {
                                continue;
                            }
                        }
                        catch (Exception e8)
                        {
                            e8.GetBaseException();
                        }
                        if (itemName.Trim().Length <= 0 || itemId.Trim().Length <= 0)
                        {
                            continue;
                        }
                        // Normalizes the id text, so "007" or " 7 " becomes "7" in the SQL.
                        itemId = int.Parse(itemId).ToString();
                        // The secondary menu is matched by exact name in dt_slu and gives -1 when
                        // the name is not found or its id is not an integer. The main id then
                        // comes from that secondary row's main menu name.
                        int sluId = GetSluByName(ds.Tables[0].Rows[i][2].ToString());
                        int mainid = GetMainidBySluid(sluId);
                        // Items whose secondary menu is unknown, or has an id above 999 such as
                        // 9999, are listed by item id in the error text. A line break is added
                        // after every fourth entry, for example after the 4th and the 8th.
                        if (sluId == -1 || sluId > 999)//如果取得的sluid为-1时出错
                        {
                            errnum++;
                            str_errslu += itemId + Resources.importitem_note_errorslu;
                            if (errnum % 4 == 0)
                            {
                                str_errslu = str_errslu + "\r\n";
                            }
                            continue;
                        }
                        else
                        {
                            // Makes sure the secondary menu exists, naming it with its own id if
                            // it has to be created; CheckSlu leaves existing rows alone.
                            if (ext_sluid.IndexOf(sluId) <= 0 && sluId > 0)
                            {
                                CheckSlu(sluId, sluId.ToString(), mainid);
                                ext_sluid.Add(sluId);
                            }
                        }
                        // The nlu is derived from the item name by ChineseSpell.GetChineseSpell,
                        // unless column 19 is filled in, in which case that text replaces it
                        // below.
                        string nlu = ChineseSpell.GetChineseSpell(itemName);
                        // Convert2Float turns unparsable or negative text into 0, so an empty
                        // price cell gives 0.
                        float unitPrice = Convert2Float(ds.Tables[0].Rows[i][3].ToString());
                        string Unit1 = ds.Tables[0].Rows[i][4].ToString();
                        float priceunitPrice2 = Convert2Float(ds.Tables[0].Rows[i][5].ToString());
                        string Unit2 = ds.Tables[0].Rows[i][6].ToString();
                        float priceDelivery = Convert2Float(ds.Tables[0].Rows[i][7].ToString());
                        string deliveryUnit = ds.Tables[0].Rows[i][8].ToString();
                        float priceTogo = Convert2Float(ds.Tables[0].Rows[i][9].ToString());
                        string TogoUnit = ds.Tables[0].Rows[i][10].ToString();
                        float priceTakeout = Convert2Float(ds.Tables[0].Rows[i][11].ToString());
                        string takeoutUnit = ds.Tables[0].Rows[i][12].ToString();
                        // Reading a column the sheet does not have throws. The catch keeps the
                        // default, so older templates with only 13 columns still import.
                        string itemName2 = "";
                        try
                        {
                            itemName2 = ds.Tables[0].Rows[i][13].ToString();
                        }
                        catch (Exception e88) { e88.GetBaseException(); }
                        float VIPprice1 = 0;
                        float VIPprice2 = 0;
                        float VIPprice3 = 0;
                        float VIPprice4 = 0;
                        float VIPprice5 = 0;
                        try
                        {
                            // Columns are read in order. If the sheet ends at column 16, VIPprice1
                            // and VIPprice2 are set and the rest stay 0.
                            VIPprice1 = Convert2Float(ds.Tables[0].Rows[i][14].ToString());
                            VIPprice2 = Convert2Float(ds.Tables[0].Rows[i][15].ToString());
                            VIPprice3 = Convert2Float(ds.Tables[0].Rows[i][16].ToString());
                            VIPprice4 = Convert2Float(ds.Tables[0].Rows[i][17].ToString());
                            VIPprice5 = Convert2Float(ds.Tables[0].Rows[i][18].ToString());
                        }
                        catch (Exception e88) { e88.GetBaseException(); }

                        try
                        {
                            string nlu2 = ds.Tables[0].Rows[i][19].ToString();
                            if (nlu2 != "")
                            {
                                nlu = nlu2;
                            }
                        }
                        catch (Exception e88) { e88.GetBaseException(); }

                        //Excel Price Column: priority, commission_type, commission_value
                        int itemSluPriority = 0;
                        // Defaults used when columns 20 to 25 are missing: class_id 6,
                        // is_time_price 0, price_per_minute 60, and 0 for priority and commission.
                        // If the sheet stops partway through, the columns read before that point
                        // keep their values.
                        int itemCommissionType = 0;
                        int priceNormalClassId = 6;
                        int ynTimePrice = 0;
                        int timePricePerMinute = 60;
                        float itemCommissionValue = 0;
                        try
                        {
                            itemSluPriority = Convert2Int(ds.Tables[0].Rows[i][20].ToString());
                            itemCommissionType = Convert2Int(ds.Tables[0].Rows[i][21].ToString());
                            itemCommissionValue = Convert2Float(ds.Tables[0].Rows[i][22].ToString());

                            priceNormalClassId = Convert2Int(ds.Tables[0].Rows[i][23].ToString());
                            ynTimePrice = Convert2Int(ds.Tables[0].Rows[i][24].ToString());
                            timePricePerMinute = Convert2Int(ds.Tables[0].Rows[i][25].ToString());
                        }
                        catch (Exception e88) { e88.GetBaseException(); }

                        // The five price and unit pairs go into price_1/unit_1 to price_5/unit_5,
                        // and the VIP prices go into surcharge_1 to surcharge_5 as quoted values.
                        // Export reads the same columns back in the same order.
                        string strSql = "insert into menu_item(item_id,item_name1,item_name2,slu_id,";
                        strSql = strSql + "nlu,price_1,unit_1,price_2,unit_2,price_3,unit_3,price_4,unit_4,price_5,unit_5,surcharge_1,surcharge_2,surcharge_3,surcharge_4,surcharge_5";
                        strSql = strSql + ",slu_priority,commission_type,commission_value,class_id,is_time_price,price_per_minute)";
                        strSql = strSql + " values(" + itemId + ",'" + common.DbFormatStr(itemName) + "',";
                        strSql = strSql + "'" + common.DbFormatStr(itemName2) + "',";
                        strSql = strSql + sluId + ",'" + common.DbFormatStr(nlu) + "',";
                        strSql = strSql + unitPrice + ",'" + common.DbFormatStr(Unit1) + "',";
                        strSql = strSql + priceunitPrice2 + ",'" + common.DbFormatStr(Unit2) + "',";
                        strSql = strSql + priceDelivery + ",'" + common.DbFormatStr(deliveryUnit) + "',";
                        strSql = strSql + priceTogo + ",'" + common.DbFormatStr(TogoUnit) + "',";
                        strSql = strSql + priceTakeout + ",'" + common.DbFormatStr(takeoutUnit) + "'";
                        strSql = strSql + ",'" + VIPprice1 + "'";
                        strSql = strSql + ",'" + VIPprice2 + "'";
                        strSql = strSql + ",'" + VIPprice3 + "'";
                        strSql = strSql + ",'" + VIPprice4 + "'";
                        strSql = strSql + ",'" + VIPprice5 + "'";
                        strSql = strSql + "," + itemSluPriority;
                        strSql = strSql + "," + itemCommissionType;
                        strSql = strSql + "," + itemCommissionValue;
                        strSql = strSql + "," + priceNormalClassId;
                        strSql = strSql + "," + ynTimePrice;
                        strSql = strSql + "," + timePricePerMinute;
                        strSql = strSql + ")";

                        // Used only as the fill target; filling an adapter with an INSERT runs the
                        // statement, and its result set is not used.
                        System.Data.DataSet resultds = new System.Data.DataSet();
                        resultds.Tables.Add("result");
                        try
                        {
                            OdbcConnection odbc_conn = database.openConnection();
                            OdbcDataAdapter odbc_da = new OdbcDataAdapter(strSql, odbc_conn);
                            odbc_da.Fill(resultds, "result");

                            // Unit rows are written only when the first price is above 0.01 or the
                            // first unit is not blank. Each of the five slots that passes the same
                            // test gets a row, with show_order set to the slot index. Example:
                            // prices {12, 0, 0, 15, 0} and units {"bowl", "", "", "", ""} give
                            // rows for slots 0 and 3 with show_order 0 and 3.
                            if (unitPrice > 0.01 || Unit1 != "")
                            {
                                List<float> priceList = new List<float>();
                                List<string> unitList = new List<string>();
                                priceList.Add(unitPrice);
                                priceList.Add(priceunitPrice2);
                                priceList.Add(priceDelivery);
                                priceList.Add(priceTogo);
                                priceList.Add(priceTakeout);
                                unitList.Add(Unit1);
                                unitList.Add(Unit2);
                                unitList.Add(deliveryUnit);
                                unitList.Add(TogoUnit);
                                unitList.Add(takeoutUnit);

                                // unit_id starts from the value database.getId gives for this
                                // table and column, and goes up by one for each row added to the
                                // statement.
                                int unit_id = database.getId("menu_unit_commission", "unit_id", 1);
                                string strSqlCommission = "INSERT INTO menu_unit_commission (unit_id,item_id,unit,price,show_order) VALUES";
                                for (int j = 0; j < unitList.Count; j++)
                                {
                                    if (priceList[j] > 0.01 || unitList[j] != "")
                                    {
                                        strSqlCommission += " (" + unit_id++;
                                        strSqlCommission += "," + itemId;
                                        strSqlCommission += ",'" + common.DbFormatStr(unitList[j]) + "'";
                                        strSqlCommission += "," + priceList[j];
                                        strSqlCommission += "," + j;
                                        strSqlCommission += "),";
                                    }
                                }
                                OdbcConnection odbc_conn_commission = database.openConnection();
                                // All chosen slots go in one multi-row INSERT. The trailing comma
                                // after the last value group is trimmed off first.
                                OdbcDataAdapter odbc_da_commission = new OdbcDataAdapter(strSqlCommission.TrimEnd(new char[] { ',' }), odbc_conn_commission);
                                odbc_da_commission.Fill(resultds, "result");
                            }
                        }
                        catch (Exception e_insert)
                        {
                            errnum_info++;
                            str_errinfo = str_errinfo + Resources.importitem_note_errorline1 + (i + 2).ToString() + Resources.importitem_note_errorline;
                            if (errnum_info % 4 == 0)
                            {
                                str_errinfo = str_errinfo + "\r\n";
                            }
                            e_insert.GetBaseException();
                        }
                    }
                    catch (Exception e5)
                    {
                        errnum_info++;
                        str_errinfo = str_errinfo + (i + 2).ToString() + Resources.importitem_note_errorline;
                        if (errnum_info % 4 == 0)
                        {
                            str_errinfo = str_errinfo + "\r\n";
                        }
                        e5.GetBaseException();
                    }
                }
            }
            {
                // Condiments are imported only when both the condiment and the condiment group
                // sheets are found by keyword. Unlike the menu sheets, there is no positional
                // fallback.
                string strCondimentsName = GetString(5, sheetNames);
                string strCondimentName = GetString(4, sheetNames);
                if (strCondimentsName.Length >0 && strCondimentName.Length>0)//如果表的名字没有错
                {
                    List<int> condimentsGroupids = new List<int>();
                    string strTableNameCondiments = "SELECT * FROM [" + strCondimentsName + "A:IU]";
                    string strTableNameCondiment = "SELECT * FROM [" + strCondimentName + "A:IU]";

                    // Uses the same connection as the menu sheets, so it must still be open at
                    // this point.
                    OleDbDataAdapter daCondiment = new OleDbDataAdapter(strTableNameCondiment, connExcel);
                    DataSet dsCondiment = new DataSet();
                    OleDbDataAdapter daCondiments = new OleDbDataAdapter(strTableNameCondiments, connExcel);
                    DataSet dsCondiments = new DataSet();
                    try
                    {
                        daCondiment.Fill(dsCondiment);
                        daCondiments.Fill(dsCondiments);
                    }
                    catch (Exception ex)
                    {
                        // Returning here skips the final summary message. The menu data written
                        // above stays in the database.
                        MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        connExcel.Close();
                        return;
                    }

                    //1、读取数据
                    DataTable condiments = dsCondiments.Tables[0];
                    DataTable condiment = dsCondiment.Tables[0];
                    //4、导入组名
                    for (int i = 0; i < condiments.Rows.Count; i++)
                    {
                        try
                        {
                            string sluId = condiments.Rows[i][0].ToString();
                            string sluName = condiments.Rows[i][1].ToString();

                            if (sluName.Length > 30)
                            {
                                sluName = sluName.Substring(0, 30);
                            }

                            if (sluId.Trim().Length <= 0)
                            {
                                continue;

                            }
                            if (int.Parse(sluId) < 0)
                            {
                                continue;
                            }
                            else
                            {
                                if (condimentsGroupids.IndexOf(int.Parse(sluId)) <= 0 && int.Parse(sluId) > 0)
                                {
                                    string strSql = "select * from condiment_groups where scomdiment_groups_id=" + sluId;
                                    DataTable dt = database.getTableFromSql(strSql);
                                    //如果无此项菜品 就添加
                                    if (dt.Rows.Count <= 0)
                                    {
                                        strSql = "insert into condiment_groups(scomdiment_groups_id,comdiment_groups_name) values(";
                                        strSql = strSql + sluId + ",'" + common.DbFormatStr(sluName) + "')";
                                        database.getTableFromSql(strSql);
                                    }

                                    condimentsGroupids.Add(int.Parse(sluId));
                                }
                            }
                        }
                        catch (Exception e5)
                        {
                            e5.GetBaseException();
                        }
                    }

                    //5、导入调味品
                    for (int i = 0; i < condiment.Rows.Count; i++)
                    {
                        try
                        {
                            string itemId = condiment.Rows[i][0].ToString();
                            string itemName = condiment.Rows[i][1].ToString();

                            if (itemName.Length > 60)
                            {
                                itemName = itemName.Substring(0, 60);
                            }
                            int id = 0;

                            try
                            {
                                id = int.Parse(itemId);
                                // Same id rule as for items: numeric ids outside 1 to 999998 are
                                // skipped, and non-numeric ids fail again below and are reported
                                // through the outer catch.
                                if (id <= 0 || id >= 999999)
                                {
                                    continue;
                                }
                            }
                            catch (Exception e8)
                            {
                                e8.GetBaseException();
                            }
                            if (itemName.Trim().Length <= 0 || itemId.Trim().Length <= 0)
                            {
                                continue;
                            }
                            itemId = int.Parse(itemId).ToString();
                            string nlu = ChineseSpell.GetChineseSpell(itemName);
                            string Name2 = condiment.Rows[i][2].ToString();
                            float unitPrice = Convert2Float(condiment.Rows[i][4].ToString());
                            string Unit1 = condiment.Rows[i][5].ToString();

                            string strSql = "insert into menu_item(item_id,item_name1,item_name2,nlu,price_1,unit_1,slu_id,class_id,item_type)";
                            strSql = strSql + " values(" + itemId + ",'" + common.DbFormatStr(itemName) + "',";
                            strSql = strSql + "'" + common.DbFormatStr(Name2) + "','" + common.DbFormatStr(nlu) + "',";
                            strSql = strSql + unitPrice + ",'" + common.DbFormatStr(Unit1) + "',-1,6,1)";

                            System.Data.DataSet resultds = new System.Data.DataSet();
                            resultds.Tables.Add("result");

                            try
                            {
                                OdbcConnection odbc_conn = database.openConnection();
                                OdbcDataAdapter odbc_da = new OdbcDataAdapter(strSql, odbc_conn);
                                odbc_da.Fill(resultds, "result");
                            }
                            catch (Exception e_insert)
                            {
                                // An insert rejected with "Duplicate entry" is not counted, so
                                // importing a workbook twice reports no errors for existing
                                // condiments. The catch does not skip the row, so the group
                                // membership below is still added.
                                if (!e_insert.Message.Contains("Duplicate entry"))
                                {
                                    errnum_info++;
                                    str_errinfo = str_errinfo + Resources.importitem_note_errorline1 + (i + 2).ToString() + Resources.importitem_note_errorline;
                                    if (errnum_info % 4 == 0)
                                    {
                                        str_errinfo = str_errinfo + "\r\n";
                                    }
                                }
                                e_insert.GetBaseException();
                            }
                            // The group is found by matching the condiment's group name against
                            // the group sheet's names, and the first match wins. If no name
                            // matches, the condiment is stored without any group.
                            string condimentsName = condiment.Rows[i][3].ToString();
                            for (int j = 0; j < condiments.Rows.Count; j++)
                            {
                                if (condiments.Rows[j][1].ToString() == condimentsName)
                                {
                                    try
                                    {
                                        int groupid = int.Parse(condiments.Rows[j][0].ToString());
                                        strSql = "select * from condiment_membership where condiment_groups_id=";
                                        strSql = strSql + groupid + " and menu_item_id=" + itemId;
                                        DataTable dt2 = database.getTableFromSql(strSql);
                                        //如果无此项菜品 就添加
                                        if (dt2.Rows.Count <= 0)
                                        {
                                            strSql = "insert into condiment_membership(condiment_groups_id,menu_item_id) values(";
                                            strSql = strSql + groupid + "," + itemId + ")";
                                            database.getTableFromSql(strSql);
                                        }
                                    }
                                    catch (Exception e_group)
                                    {
                                        e_group.GetBaseException();
                                    }
                                    break;
                                }
                            }
                        }
                        catch (Exception e5)
                        {
                            errnum_info++;
                            str_errinfo = str_errinfo + (i + 2).ToString() + Resources.importitem_note_errorline;
                            if (errnum_info % 4 == 0)
                            {
                                str_errinfo = str_errinfo + "\r\n";
                            }
                            e5.GetBaseException();
                        }
                    }
                }
            }

            // Closed only on this path and the early returns above. The message shows the
            // unknown-secondary-menu list followed by the failed-row list, or the done message
            // when both are empty.
            connExcel.Close();
            if (str_errslu.Length > 0 || str_errinfo.Length > 0)
            {
                MessageBox.Show(str_errslu +"\r\n" +str_errinfo, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(Resources.importitem_note_done, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Parses with float.Parse under the current culture. Text that fails to parse gives 0, and
        /// negative results are clamped to 0. Examples: "12.5" gives 12.5, "abc" gives 0, "-3"
        /// gives 0.
        /// </summary>
        private float Convert2Float(string strFloat)
        {
            float nDec = 0f;
            try
            {
                nDec = float.Parse(strFloat);
            }
            catch (Exception e8)
            {
                e8.GetBaseException();
            }
            if (nDec < 0)
            {
                nDec = 0;
            }
            return nDec;
        }

        /// <summary>
        /// Parses with int.Parse. Failure gives 0, and negatives are kept, unlike Convert2Float.
        /// Example: "1.5" gives 0 and "-2" gives -2.
        /// </summary>
        private int Convert2Int(string strInt)
        {
            int nDec = 0;
            try
            {
                nDec = int.Parse(strInt);
            }
            catch (Exception e8)
            {
                e8.GetBaseException();
            }
            return nDec;
        }

        /// <summary>
        /// Finds the main group id of a secondary menu in two steps. First it finds the first
        /// dt_slu row whose column 0 text equals the id written as a number, then it resolves that
        /// row's column 2 name through dt_main. Example: the row ("12", "Soups", "Food") and the
        /// main row ("3", "Food") give 3. A missing row, an unknown name or a row with too few
        /// columns gives -1.
        /// </summary>
        private int GetMainidBySluid(int sluId)
        {
            try
            {
                int mainid = -1;
                for (int i = 0; i < dt_slu.Rows.Count; i++)
                {
                    // The comparison is on text, so a sheet cell holding "012" does not match the
                    // id 12.
                    if (dt_slu.Rows[i][0].ToString() == sluId.ToString())
                    {
                        try
                        {
                            mainid = GetMainidByName(dt_slu.Rows[i][2].ToString());
                        }
                        catch (Exception e8)
                        {
                            e8.GetBaseException();
                            return -1;
                        }
                        return mainid;

                    }
                }
                return mainid;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the id from the first dt_main row whose column 1 equals the name exactly, with
        /// case and spaces counted. It returns -1 when no row matches or that row's id is not an
        /// integer, so duplicate names always resolve to the first row.
        /// </summary>
        private int GetMainidByName(string sluName)
        {
            int mainId = -1;
            for (int i = 0; i < dt_main.Rows.Count; i++)
            {
                if (dt_main.Rows[i][1].ToString() == sluName)
                {
                    try
                    {
                        mainId = int.Parse(dt_main.Rows[i][0].ToString());
                    }
                    catch (Exception e8)
                    {
                        e8.GetBaseException();
                        return -1;
                    }
                    return mainId;

                }
            }
            return mainId;
        }

        /// <summary>
        /// A secondary menu name given twice in the sheet always resolves to the id of the first
        /// such row.
        /// </summary>
        private int GetSluByName(string sluName)//返回为int型，由菜单的名称来查找其件数编号，用于二级菜单及菜品插入的确定
        {
            int aar = -1;//菜单无此菜单，为-1
            for (int i = 0; i < dt_slu.Rows.Count; i++)//dt_slu.Rows.Count：菜单的总行数，此循环为依次扫描菜单的每行
            {
                if (dt_slu.Rows[i][1].ToString() == sluName)//dt_slu.Rows[i][1]为菜单中第i行第1列的数据，这个应为菜单名字的集合
                {
                    try
                    {
                        aar = int.Parse(dt_slu.Rows[i][0].ToString());//dt_slu.Rows[i][0]为菜单中第i行第0列的数据，这个应为菜单编号的集合
                    }
                    catch (Exception e8)
                    {
                        e8.GetBaseException();
                        return -1;
                    }
                    return aar;
                }
            }
            return aar;
        }

        /// <summary>
        /// Passes the relative name menu.xls to common.RunExe, so it resolves against the working
        /// directory that button_openfile_Click resets.
        /// </summary>
        private void button_viewtemp_Click(object sender, EventArgs e)
        {
            common.RunExe("menu.xls");
        }

        /// <summary>
        /// After confirmation, empties the menu while keeping condiments and the entries with id
        /// 9999. Each statement runs on its own with no transaction in this method, so a failure
        /// partway leaves the earlier deletes in place.
        /// </summary>
        private void button_clear_item_Click(object sender, EventArgs e)
        {
            this.ActiveControl = textBox_fileName;
            if (MessageBox.Show(Resources.dbback_sure_delitem, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Removes dishes but keeps condiments (item_type 1), then the unit lines left
                // without an item, which a later import would otherwise double.
                string strSql = "delete from menu_item where item_type != 1";
                database.getTableFromSql(strSql);
                database.getTableFromSql("delete from menu_unit_commission where item_id not in (select item_id from menu_item)");

                // Keeps the secondary menu with id 9999 and removes every other one.
                strSql = "delete from descriptors_menu_item_slu where dmi_slu_id != 9999";
                database.getTableFromSql(strSql);

                // Keeps only item_main_group rows whose main_group_id and second_group_id are both
                // 9999, matching the secondary menu kept above.
                strSql = "delete from item_main_group where main_group_id != 9999 or(main_group_id = 9999 and second_group_id != 9999)";
                database.getTableFromSql(strSql);

                // Course groups, course details, bargain price items and price schemes are emptied
                // completely, with no filter.
                strSql = "delete from course_group";
                database.getTableFromSql(strSql);

                strSql = "delete from course_detail";
                database.getTableFromSql(strSql);

                strSql = "TRUNCATE TABLE bargain_price_item";
                database.getTableFromSql(strSql);

                strSql = "TRUNCATE TABLE price_scheme";
                database.getTableFromSql(strSql);
            }
        }

        /// <summary>
        /// Writes the database menu to a new .xls file through Jet. Each sheet is made with CREATE
        /// TABLE and filled row by row with positional parameters. The sheet names and column
        /// orders are the ones import searches for, so the file can be imported again.
        /// </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Execl(*.xls)|*.xls";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            // Only Cancel stops here; any other result goes on with the chosen file name.
            if (fileDialog.ShowDialog() == DialogResult.Cancel)
                return;
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + fileDialog.FileName + "\";Extended Properties=Excel 8.0";
            try
            {
                // An existing file is deleted first, so every CREATE TABLE starts on a fresh
                // workbook.
                if (File.Exists(fileDialog.FileName))
                {
                    File.Delete(fileDialog.FileName);
                }
                using (OleDbConnection conn = new OleDbConnection(strCon))
                {
                    conn.Open();
                    OleDbCommand command = new OleDbCommand();
                    command.Connection = conn;
                    // The columns are in the same order as the item columns import reads.
                    // SecondaryMenu holds the name, which import matches with GetSluByName, and
                    // VIP_Price1 to 5 hold surcharge_1 to 5.
                    command.CommandText = "CREATE TABLE [Menu_Item](ID text,Name text, SecondaryMenu text,Price1 text,Unit1 text,Price2 text,Unit2 text,Price3 text,Unit3 text,Price4 text,Unit4 text,Price5 text,Unit5 text,Name2 text,VIP_Price1 text,VIP_Price2 text,VIP_Price3 text,VIP_Price4 text,VIP_Price5 text,nlu text,slu_priority text,commission_type text,commission_value text,class_id text,is_time_price text,price_per_minute text)";
                    command.ExecuteNonQuery();
                    // The inner join leaves out items whose slu_id has no descriptor row, and
                    // item_type 1 leaves out condiments, which go to their own sheet.
                    string strSql = "select menu_item.*, dmi_slu_name from menu_item,descriptors_menu_item_slu where slu_id=dmi_slu_id and menu_item.item_type <> 1";

                    System.Data.DataTable dtfind = database.getTableFromSql(strSql);
                    // The 26 placeholders are positional, so the order of Parameters.Add below has
                    // to match the CREATE TABLE column order exactly.
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO  [Menu_Item] VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", conn);
                    for (int j = 0; j < dtfind.Rows.Count; j++)
                    {
                        // The same command is reused for every row, so its parameters are cleared
                        // before each row is added.
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_name1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["dmi_slu_name"]));

                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_2"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_2"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_3"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_3"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_4"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_4"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_5"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_5"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_name2"]));

                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["surcharge_1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["surcharge_2"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["surcharge_3"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["surcharge_4"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["surcharge_5"]));

                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["nlu"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["slu_priority"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["commission_type"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["commission_value"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["class_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["is_time_price"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_per_minute"]));

                        cmd.ExecuteNonQuery();
                    }
                    command.CommandText = "CREATE TABLE [Secondary_Menu](ID text,Name text,Main_Menu text)";
                    command.Connection = conn;
                    command.ExecuteNonQuery();

                    // One row is written for each link between a secondary menu and a main group.
                    // Main_Menu holds the group name, which import turns back into an id with
                    // GetMainidByName.
                    strSql = "select * from descriptors_menu_item_slu,item_main_group where dmi_slu_id=second_group_id";
                    dtfind = database.getTableFromSql(strSql);
                    cmd = new OleDbCommand("INSERT INTO  [Secondary_Menu] VALUES (?,?,?)", conn);
                    for (int j = 0; j < dtfind.Rows.Count; j++)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["dmi_slu_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["dmi_slu_name"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["main_group_name"]));
                        cmd.ExecuteNonQuery();
                    }

                    command.CommandText = "CREATE TABLE [Main_Menu](ID text,Name text)";
                    command.Connection = conn;
                    command.ExecuteNonQuery();

                    // Grouping by main_group_id writes one row per main group, even though the
                    // table holds one link row for each of its secondary menus.
                    strSql = "select * from item_main_group GROUP BY main_group_id";
                    dtfind = database.getTableFromSql(strSql);
                    cmd = new OleDbCommand("INSERT INTO  [Main_Menu] VALUES (?,?)", conn);
                    for (int j = 0; j < dtfind.Rows.Count; j++)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["main_group_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["main_group_name"]));
                        cmd.ExecuteNonQuery();
                    }

                    command.CommandText = "CREATE TABLE [Condiments](ID text,Name text,Name2 text, GroupName text,Price1 text,Unit1 text)";
                    command.Connection = conn;
                    command.ExecuteNonQuery();

                    // Only condiments that belong to a group are exported, once for each group
                    // they are in. The six columns follow the order import reads from the
                    // condiment sheet.
                    strSql = "select menu_item.*,comdiment_groups_name "
                        + " from menu_item,condiment_membership,condiment_groups "
                        + " WHERE item_type = 1 AND menu_item.item_id = condiment_membership.menu_item_id "
                        + " AND condiment_membership.condiment_groups_id = condiment_groups.scomdiment_groups_id ";
                    dtfind = database.getTableFromSql(strSql);
                    cmd = new OleDbCommand("INSERT INTO  [Condiments] VALUES (?,?,?,?,?,?)", conn);
                    for (int j = 0; j < dtfind.Rows.Count; j++)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_name1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["item_name2"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["comdiment_groups_name"]));

                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["price_1"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["unit_1"]));
                        cmd.ExecuteNonQuery();
                    }
                    command.CommandText = "CREATE TABLE [Condiment_Groups](ID text,Name text)";
                    command.Connection = conn;
                    command.ExecuteNonQuery();

                    strSql = "select * from condiment_groups ";
                    dtfind = database.getTableFromSql(strSql);
                    cmd = new OleDbCommand("INSERT INTO  [Condiment_Groups] VALUES (?,?)", conn);
                    for (int j = 0; j < dtfind.Rows.Count; j++)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["scomdiment_groups_id"]));
                        cmd.Parameters.Add(new OleDbParameter("?", dtfind.Rows[j]["comdiment_groups_name"]));
                        cmd.ExecuteNonQuery();
                    }

                    conn.Close();
                    MessageBox.Show(Resources.exportitem_note_done);
                    // Passes the folder of the saved file to common.ShellExecute once all five
                    // sheets are written.
                    common.ShellExecute(IntPtr.Zero, null, System.IO.Path.GetDirectoryName(fileDialog.FileName), "", "", 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After confirmation, deletes every condiment item (item_type 1), every condiment group
        /// and every membership. The designer hides this button, so it is only reachable if code
        /// makes it visible.
        /// </summary>
        private void button_empty_condiment_Click(object sender, EventArgs e)
        {
            this.ActiveControl = textBox_fileName;
            if (MessageBox.Show(Resources.dbback_sure_deletecondi, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                string strSql = "delete from menu_item where item_type = 1";
                database.getTableFromSql(strSql);

                strSql = "delete from condiment_groups";
                database.getTableFromSql(strSql);

                strSql = "delete from condiment_membership";
                database.getTableFromSql(strSql);
            }
        }

        /// <summary>
        /// Releases the designer container if one was created, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the six buttons and the path box. The constructor and SetBtn later
        /// replace the button texts, images, flat style and sizes set here. The empty-condiment
        /// button starts hidden, and the fonts use character set 134.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_openfile = new System.Windows.Forms.Button();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.button_import = new System.Windows.Forms.Button();
            this.button_viewtemp = new System.Windows.Forms.Button();
            this.button_clear_item = new System.Windows.Forms.Button();
            this.button_export = new System.Windows.Forms.Button();
            this.button_empty_condiment = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_openfile
            // 
            this.button_openfile.BackgroundImage = Resources.btn;
            this.button_openfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_openfile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_openfile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_openfile.Location = new System.Drawing.Point(358, 87);
            this.button_openfile.Name = "button_openfile";
            this.button_openfile.Size = new System.Drawing.Size(116, 34);
            this.button_openfile.TabIndex = 0;
            this.button_openfile.Text = "浏览";
            this.button_openfile.UseVisualStyleBackColor = true;
            this.button_openfile.Click += new System.EventHandler(this.button_openfile_Click);
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.Location = new System.Drawing.Point(29, 91);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.Size = new System.Drawing.Size(290, 21);
            this.textBox_fileName.TabIndex = 1;
            // 
            // button_import
            // 
            this.button_import.BackgroundImage = Resources.btn;
            this.button_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_import.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_import.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_import.Location = new System.Drawing.Point(193, 162);
            this.button_import.Name = "button_import";
            this.button_import.Size = new System.Drawing.Size(116, 34);
            this.button_import.TabIndex = 2;
            this.button_import.Text = "导入";
            this.button_import.UseVisualStyleBackColor = true;
            this.button_import.Click += new System.EventHandler(this.button_import_Click);
            // 
            // button_viewtemp
            // 
            this.button_viewtemp.BackgroundImage = Resources.btn;
            this.button_viewtemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_viewtemp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_viewtemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_viewtemp.Location = new System.Drawing.Point(29, 162);
            this.button_viewtemp.Name = "button_viewtemp";
            this.button_viewtemp.Size = new System.Drawing.Size(116, 34);
            this.button_viewtemp.TabIndex = 2;
            this.button_viewtemp.Text = "查看模板";
            this.button_viewtemp.UseVisualStyleBackColor = true;
            this.button_viewtemp.Click += new System.EventHandler(this.button_viewtemp_Click);
            // 
            // button_clear_item
            // 
            this.button_clear_item.BackgroundImage = Resources.btn;
            this.button_clear_item.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_clear_item.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_clear_item.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_clear_item.Location = new System.Drawing.Point(193, 237);
            this.button_clear_item.Name = "button_clear_item";
            this.button_clear_item.Size = new System.Drawing.Size(116, 34);
            this.button_clear_item.TabIndex = 6;
            this.button_clear_item.Text = "清空菜品";
            this.button_clear_item.UseVisualStyleBackColor = true;
            this.button_clear_item.Click += new System.EventHandler(this.button_clear_item_Click);
            // 
            // button_export
            // 
            this.button_export.BackgroundImage = Resources.btn;
            this.button_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_export.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_export.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_export.Location = new System.Drawing.Point(358, 162);
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(116, 34);
            this.button_export.TabIndex = 7;
            this.button_export.Text = "导出";
            this.button_export.UseVisualStyleBackColor = true;
            this.button_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // button_empty_condiment
            // 
            this.button_empty_condiment.BackgroundImage = Resources.btn;
            this.button_empty_condiment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_empty_condiment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_empty_condiment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_empty_condiment.Location = new System.Drawing.Point(358, 237);
            this.button_empty_condiment.Name = "button_empty_condiment";
            this.button_empty_condiment.Size = new System.Drawing.Size(116, 34);
            this.button_empty_condiment.TabIndex = 13;
            this.button_empty_condiment.Text = "清空调味品";
            this.button_empty_condiment.UseVisualStyleBackColor = true;
            this.button_empty_condiment.Visible = false;
            this.button_empty_condiment.Click += new System.EventHandler(this.button_empty_condiment_Click);
            // 
            // importMenuitem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Resources.main_common_bkg;
            this.ClientSize = new System.Drawing.Size(527, 369);
            this.Controls.Add(this.button_empty_condiment);
            this.Controls.Add(this.button_export);
            this.Controls.Add(this.button_clear_item);
            this.Controls.Add(this.button_viewtemp);
            this.Controls.Add(this.button_import);
            this.Controls.Add(this.textBox_fileName);
            this.Controls.Add(this.button_openfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "importMenuitem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "importMenuitem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
