/*
 * Dialog that either creates a new menu item or edits an existing one, and in create mode also
 * links the new item to a group through condiment_membership. The constructor stores the mode,
 * item id and group id in static fields, then InitShow sets captions and fills the lookup combo
 * boxes, and InitData loads the stored row when editing. button_ok_Click checks the inputs, turns
 * the three flag check boxes into a class_id code with cb2int, builds an UPDATE or an INSERT, and
 * sets gIsOk before closing. int2cb and cb2int translate between that code and the check boxes in
 * opposite directions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
                   
namespace CyveTix
{
    public partial class addCondiment : Form
    {
        //gtype = 1 表示修改，gtype= 0 表示添加新的
        static int gType = 0;
        /// <summary>
        /// Static rather than per instance, so every addCondiment shares these three values. Each
        /// constructor call overwrites them, and InitData and button_ok_Click read whatever was
        /// stored last.
        /// </summary>
        static string gItemId = "-1";
        /// <summary>
        /// Used only in add mode, as the condiment_groups_id of the membership row inserted after
        /// the item.
        /// </summary>
        static string gGroupId = "-1";
        //添加菜品是否成功
        public bool gIsOk = false;

        //type=1 修改
        public addCondiment(int type, string itemId, string groupId)
        {
            // Static state must be assigned before InitShow and InitData, because both branch on
            // gType. InitShow must run before InitData, because InitData selects values in combo
            // boxes whose DataSource InitShow binds.
            InitializeComponent();

            gType = type;
            gItemId = itemId;
            gGroupId = groupId;
            InitShow();
            InitData();
            //让焦点自动定位到菜名的text框中
            textBox_name.Focus();
            // Focus() has no effect on a control that is not yet shown. Setting ActiveControl
            // makes the name box take focus when the form opens.
            this.ActiveControl = textBox_name;
        }

        private void InitShow()
        {
            DataTable dd;
            if (gType == 1)//修改
            {
                // In edit mode the id cannot be changed, and the UPDATE is keyed by gItemId rather
                // than by this box.
                textBox_id.ReadOnly = true;

            }
            else
            {
                // In add mode the integer returned here pre-fills the id box. The user may still
                // overwrite it, and button_ok_Click checks the final value for uniqueness.
                int newMaxID = database.getId("menu_item", "item_id", 6000);
                textBox_id.Text = newMaxID.ToString();
            }
            //标题
            this.Text = CyveTix.Properties.Resources.addcondiment_title;
            label_titel.Text = CyveTix.Properties.Resources.addcondiment_title;
            Icon = CyveTix.Properties.Resources.cyveTix;
            //
            label_id.Text = CyveTix.Properties.Resources.condiment_dt_id;
            label_name.Text = CyveTix.Properties.Resources.condiment_dt_name;
            label_name2.Text = CyveTix.Properties.Resources.im_label_name2;
            groupBox_addvanced.Text = CyveTix.Properties.Resources.id_gb_1;
            label_nlu.Text = CyveTix.Properties.Resources.condiment_nlu;
            label_priority.Text = CyveTix.Properties.Resources.condiment_priority;
            label_main_report.Text = CyveTix.Properties.Resources.condiment_dt_majorgroup;
            label_family_report.Text = CyveTix.Properties.Resources.condiment_dt_familygroup;
            label_price1.Text = CyveTix.Properties.Resources.condiment_dt_price;
            label_unit1.Text = CyveTix.Properties.Resources.condiment_dt_unit;
            label_cost1.Text = CyveTix.Properties.Resources.condiment_cost;
            label_ticketClass.Text = CyveTix.Properties.Resources.condiment_ticket;
            checkBox1.Text = CyveTix.Properties.Resources.im_cb_weight;
            checkBox2.Text = CyveTix.Properties.Resources.im_cb_discount;
            checkBox3.Text = CyveTix.Properties.Resources.im_cb_service;

            // Key filters are attached here, once per form instance. The id and priority boxes use
            // the integer filter, the price box uses the float filter, and cvalue and cost use the
            // general one.
            textBox_id.KeyPress += common.textBox_int_KeyPress;
            textBox_price1.KeyPress += common.textFloat_KeyPress;
            textBox_priority.KeyPress += common.textBox_int_KeyPress;
            textBox_cvalue.KeyPress += common.textBox_KeyPress;
            textBox_cost1.KeyPress += common.textBox_KeyPress;

            //提成方式
            label_ctype.Text = CyveTix.Properties.Resources.condiment_ctype;
            label_cvalue.Text = CyveTix.Properties.Resources.condiment_cvalue;
            // The item order matters: SelectedIndex is saved directly as commission_type (0, 1 or
            // 2), and InitData restores the selection from that number.
            comboBox_commission.Items.Add(CyveTix.Properties.Resources.im_label_ctype0);//    0  非提成菜品
            comboBox_commission.Items.Add(CyveTix.Properties.Resources.im_label_ctype1);// 比率提成菜
            comboBox_commission.Items.Add(CyveTix.Properties.Resources.im_label_ctype2);// 固定值提成
            // Setting index 0 raises SelectedIndexChanged, which hides the commission value box
            // and its label until another commission type is chosen.
            comboBox_commission.SelectedIndex = 0;
            //税率
            label_tax.Text = CyveTix.Properties.Resources.condiment_tax;
                       
            //
            button_ok.Text = CyveTix.Properties.Resources.ci_btn_ok;
            button_cancel.Text = CyveTix.Properties.Resources.ci_btn_cancel;

            checkBox_unfixprice.Text = CyveTix.Properties.Resources.condiment_unfixprice;
            //配置各个combobox的内容
            //1) 主类别
            dd = database.getTableFromSql("select * from major_group");
            if (dd != null && dd.Rows.Count > 0)
            {
                comboBox_main_report.DataSource = dd;
                comboBox_main_report.DisplayMember = "major_group_name";
                comboBox_main_report.ValueMember = "major_group_id";
                // By default the last major group row is selected. InitData overrides this in edit
                // mode.
                comboBox_main_report.SelectedIndex = dd.Rows.Count - 1;
            }

            //2) 子类别
            dd = database.getTableFromSql("select * from family_group");
            if (dd != null && dd.Rows.Count > 0)
            {
                comboBox_family_report.DataSource = dd;
                comboBox_family_report.DisplayMember = "family_group_name";
                comboBox_family_report.ValueMember = "family_group_id";
                // Like the major group, this defaults to the last row of the query.
                comboBox_family_report.SelectedIndex = dd.Rows.Count - 1;
            }

            //3) 代金券分类
            dd = database.getTableFromSql("select * from ticket_class");
            if (dd != null && dd.Rows.Count > 0)
            {
                comboBox_ticketClass.DataSource = dd;
                comboBox_ticketClass.DisplayMember = "ticket_class_name";
                // No explicit index is set here, so ticket class and tax keep whatever item the
                // data binding selects.
                comboBox_ticketClass.ValueMember = "ticket_class_id";
            }

            //4) 税率
            dd = database.getTableFromSql("select * from tax_group");
            if (dd != null && dd.Rows.Count > 0)
            {
                comboBox_tax.DataSource = dd;
                comboBox_tax.DisplayMember = "tax_group_name";
                comboBox_tax.ValueMember = "tax_group_id";
            }

            //5) 规格单位
            dd = database.getTableFromSql("select unit_id,unit_name from item_unit");
            if (dd != null && dd.Rows.Count > 0)
            {
                // Binds a copy of the table rather than dd itself.
                comboBox_unit.DataSource = dd.Copy();
                comboBox_unit.DisplayMember = "unit_name";
                comboBox_unit.ValueMember = "unit_id";
                // The unit is saved as free text from comboBox_unit.Text, not by unit_id. Clearing
                // the text starts add mode with no unit, and InitData later writes the stored
                // unit_1 string back.
                comboBox_unit.Text = "";
                comboBox_unit.SelectedValue = -1;
            }
        }


        /// <summary>
        /// Does nothing in add mode. In edit mode it copies one menu_item row into the controls. If
        /// no row matches gItemId, the defaults from InitShow stay in place.
        /// </summary>
        private void InitData() //只有修改菜品时候才调用
        {
            if (gType == 1)
            {
                string sql;
                sql = "select * from menu_item where item_id = " + gItemId;
                DataTable dd = database.getTableFromSql(sql);
                if (dd.Rows.Count > 0)
                {
                    textBox_id.Text = dd.Rows[0]["item_id"].ToString();
                    // Assigning the name raises textBox_name_TextChanged, which overwrites the nlu
                    // box. Setting nlu on the next lines afterwards keeps the stored nlu rather
                    // than the derived one.
                    textBox_name.Text = dd.Rows[0]["item_name1"].ToString();
                    textBox_name2.Text = dd.Rows[0]["item_name2"].ToString();
                    textBox_nlu.Text = dd.Rows[0]["nlu"].ToString();
                    textBox_priority.Text = dd.Rows[0]["slu_priority"].ToString();
                    // Stored ids are matched against each combo box's ValueMember. If no bound row
                    // has that id, SelectedValue stays null, and the checks below blank the
                    // visible text.
                    comboBox_main_report.SelectedValue = database.ParseInt(dd.Rows[0]["major_group"].ToString());
                    comboBox_family_report.SelectedValue = database.ParseInt(dd.Rows[0]["family_group"].ToString());
                    comboBox_ticketClass.SelectedValue = database.ParseInt(dd.Rows[0]["ticket_class"].ToString());
                    comboBox_tax.SelectedValue = database.ParseInt(dd.Rows[0]["tax_group"].ToString());
                    
                    //菜品类型标记
                    int2cb(database.ParseInt(dd.Rows[0]["class_id"].ToString()));
                    
                    // A null SelectedValue is saved as '-1' by button_ok_Click, so blanking the
                    // text keeps what the user sees in line with what will be written.
                    if (comboBox_main_report.SelectedValue == null) comboBox_main_report.Text = "";
                    if (comboBox_family_report.SelectedValue == null) comboBox_family_report.Text = "";
                    if (comboBox_ticketClass.SelectedValue == null) comboBox_ticketClass.Text = "";
                    if (comboBox_tax.SelectedValue == null) comboBox_tax.Text = "";

                    Int16 coType = Convert.ToInt16(dd.Rows[0]["commission_type"].ToString());
                    // The stored commission_type is used directly as an index, so it must be 0, 1
                    // or 2, matching the three items added in InitShow.
                    comboBox_commission.SelectedIndex = coType;
                    
                    textBox_cvalue.Text = dd.Rows[0]["commission_value"].ToString();
                    //如果为提成菜品,才显示提成额,否则隐藏
                    if (coType != 0)
                    {
                        // Visibility is set explicitly because setting SelectedIndex to the value
                        // it already holds does not raise SelectedIndexChanged.
                        textBox_cvalue.Visible = true;
                        label_cvalue.Visible = true;
                    }
                    else
                    {
                        textBox_cvalue.Visible = false;
                        label_cvalue.Visible = false;
                    }  
                
                    textBox_price1.Text = dd.Rows[0]["price_1"].ToString();
                    textBox_cost1.Text = dd.Rows[0]["cost_1"].ToString();
                    comboBox_unit.Text = dd.Rows[0]["unit_1"].ToString();
                    // A boolean column converts to the string "True". button_ok_Click writes this
                    // column back as 1 or 0.
                    if (dd.Rows[0]["no_access_mgr"].ToString() == "True")
                    {
                        checkBox_unfixprice.Checked = true;
                    }
                    else checkBox_unfixprice.Checked = false;
                }
            }

        }

        /// <summary>
        /// Maps a class_id to the three check boxes: 11 checks all three; 1 checks checkBox1 and
        /// checkBox2; 12 checks checkBox1 and checkBox3; 2 checks only checkBox1; 4 checks
        /// checkBox2 and checkBox3; 3 checks only checkBox2; 5 checks only checkBox3; 6 checks
        /// none. Any other value leaves all three unchecked, the same as 6.
        /// </summary>
        private void int2cb(int mc)//将包含菜品类型标志的数字转换为checkbox的选中情况 
        {
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            // The boxes are cleared first, so a code outside the eight cases still leaves a
            // defined state.
            switch (mc)
            {
                case 1: checkBox1.Checked = true; checkBox2.Checked = true; checkBox3.Checked = false; break;
                case 2: checkBox1.Checked = true; checkBox2.Checked = false; checkBox3.Checked = false; break;
                case 3: checkBox1.Checked = false; checkBox2.Checked = true; checkBox3.Checked = false; break;
                case 4: checkBox1.Checked = false; checkBox2.Checked = true; checkBox3.Checked = true; break;
                case 5: checkBox1.Checked = false; checkBox2.Checked = false; checkBox3.Checked = true; break;
                case 6: checkBox1.Checked = false; checkBox2.Checked = false; checkBox3.Checked = false; break;
                case 11: checkBox1.Checked = true; checkBox2.Checked = true; checkBox3.Checked = true; break; //称重,不打折,不收服务费
                case 12: checkBox1.Checked = true; checkBox2.Checked = false; checkBox3.Checked = true; break;

            }
        }

        /// <summary>
        /// The inverse of int2cb, walking checkBox1, then checkBox2, then checkBox3 to one of eight
        /// codes. For example, checkBox1 and checkBox3 checked with checkBox2 unchecked yields 12.
        /// Every code produced here maps back to the same check boxes in int2cb.
        /// </summary>
        private int cb2int() //将checkbox的选中情况转换为包含菜品类型标志的数字
        {
            int mc = 6;
            if (checkBox1.Checked)
            {
                if (checkBox2.Checked)
                {
                    if (checkBox3.Checked) mc = 11;
                    else mc = 1;
                }
                else
                {
                    if (checkBox3.Checked) mc = 12;
                    else mc = 2;
                }
            }
            else
            {
                if (checkBox2.Checked)
                {
                    if (checkBox3.Checked) mc = 4;
                    else mc = 3;
                }
                else
                {
                    if (checkBox3.Checked) mc = 5;
                    else mc = 6;
                }
            }
            return mc;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            int cId = 0;                            //编码
            try
            {
                // Empty, non-numeric or out-of-range text throws here. The catch shows a warning
                // and leaves the form open with gIsOk still false.
                cId = Convert.ToInt32(textBox_id.Text);
            }
            catch (Exception err)
            {
                err.GetBaseException();
                MessageBox.Show(CyveTix.Properties.Resources.str_note_wrong_number,
                     CyveTix.Properties.Resources.login_note, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            // Accepts 1 through 999999, which matches the MaxLength of 6 on the id box.
            if (cId <= 0 || cId > 999999)
            {
                MessageBox.Show(CyveTix.Properties.Resources.ai_wrong_id,
                     CyveTix.Properties.Resources.login_note, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            // A name of only spaces counts as empty.
            if (textBox_name.Text.Trim().Length == 0)
            {
                MessageBox.Show(CyveTix.Properties.Resources.str_note_minlength,
                     CyveTix.Properties.Resources.login_note, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            float price1, cost1, cvalue;
            try
            {
                // Priority is parsed only to reject non-integers. The value is written to the
                // database as the original text.
                Convert.ToInt32(textBox_priority.Text);
                // Convert.ToSingle and float.Parse read the text with the current culture. The "R"
                // formatting below then writes it with the invariant culture, so a price entered
                // as 12.5 always reaches the SQL as "12.5".
                price1 = Convert.ToSingle(textBox_price1.Text);
                cost1 = Convert.ToSingle(textBox_cost1.Text);
                // The commission value is parsed and saved even when its box is hidden, in which
                // case it holds the designer default "0" or the value loaded by InitData.
                cvalue = float.Parse(textBox_cvalue.Text);
            }
            catch (Exception err)
            {
                err.GetBaseException();
                MessageBox.Show(CyveTix.Properties.Resources.str_note_wrong_number,
                     CyveTix.Properties.Resources.login_note, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            /**//*菜品类别转换*/
            int mc = cb2int();
            string fr = "0";
            // The custom-price check box maps to 1 or 0 in no_access_mgr, the column InitData
            // reads back.
            if (checkBox_unfixprice.Checked) fr = "1";
            string sPrice1 = price1.ToString("R", CultureInfo.InvariantCulture);
            string sCost1 = cost1.ToString("R", CultureInfo.InvariantCulture);
            string sCvalue = cvalue.ToString("R", CultureInfo.InvariantCulture);
            string sId = cId.ToString(CultureInfo.InvariantCulture);

            string sql = "";
            if (gType == 1)//修改
            {
                sql = "update menu_item set item_name1='" + common.DbFormatStr(textBox_name.Text) + "',";
                sql = sql + " item_name2='" + common.DbFormatStr(textBox_name2.Text) + "',";
                // In the UPDATE, nlu is upper-cased before saving.
                sql = sql + " nlu='" + common.DbFormatStr(textBox_nlu.Text).ToUpper() + "',";
                sql = sql + " slu_priority='" + common.DbFormatStr(textBox_priority.Text) + "',";
                // Both branches write item_type as 1 and slu_id as -1.
                sql = sql + " item_type='"+ 1 +"',";        //类型必须为1
                sql = sql + " class_id=" + mc + ",";
                sql = sql + " slu_id=-1,";
                // Each lookup with no selection is written as '-1'. Otherwise its SelectedValue,
                // the bound id column, is written.
                if (comboBox_ticketClass.SelectedValue != null) sql = sql + " ticket_class='" + comboBox_ticketClass.SelectedValue + "',";
                else sql = sql + " ticket_class='-1',";

                if (comboBox_tax.SelectedValue != null) sql = sql + " tax_group='" + comboBox_tax.SelectedValue + "',";
                else sql = sql + " tax_group='-1',";

                if (comboBox_main_report.SelectedValue != null) sql = sql + " major_group='" + comboBox_main_report.SelectedValue + "',";
                else sql = sql + " major_group='-1',";

                if (comboBox_family_report.SelectedValue != null) sql = sql + " family_group='" + comboBox_family_report.SelectedValue + "',";
                else sql = sql + " family_group='-1',";

                sql = sql + " commission_type=" + comboBox_commission.SelectedIndex + ",";  //提成方式
                sql = sql + " commission_value=" + sCvalue + ",";               //提成额度

                sql = sql + " no_access_mgr=" + fr + ",";   //是否自定义时价

                sql = sql + " price_1='" + sPrice1 + "',";
                sql = sql + " cost_1='" + sCost1 + "',";
                sql = sql + " unit_1='" + common.DbFormatStr(comboBox_unit.Text) + "'";

                // The row is identified by gItemId from the constructor, not by the read-only id
                // box.
                sql = sql + " where item_id = " + gItemId;

                database.getTableFromSql(sql);
             }
            else   //添加
            {
                // Checks the entered id against existing menu_item rows. If it is taken, the user
                // is warned and the form stays open for another id.
                sql = "select item_id from ";          //编码的唯一性检查
                sql = sql + "menu_item where item_id=";
                sql = sql + sId;
                DataTable ss = database.getTableFromSql(sql);
                if (ss.Rows.Count > 0)
                {
                    MessageBox.Show(CyveTix.Properties.Resources.str_id_exist,
                     CyveTix.Properties.Resources.login_note, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // The column list and the values appended below must stay in the same order. For
                // example, slu_id and no_access_mgr come last in both.
                sql = "insert into menu_item(item_id,item_name1,item_name2,class_id";
                sql = sql + ",nlu,slu_priority,item_type,ticket_class,tax_group,major_group";
                sql = sql + ",family_group,commission_type,commission_value,price_1,cost_1";
                sql = sql + ",unit_1,slu_id,no_access_mgr) values(";
                sql = sql + sId + ",";
                sql = sql + "'" + common.DbFormatStr(textBox_name.Text) + "',";
                sql = sql + "'" + common.DbFormatStr(textBox_name2.Text) + "',";
                sql = sql + mc + ",";
                sql = sql + "'" + common.DbFormatStr(textBox_nlu.Text) + "',";
                sql = sql + "'" + common.DbFormatStr(textBox_priority.Text) + "',";
                sql = sql + "1,";     //类型必须为1
                if (comboBox_ticketClass.SelectedValue != null) sql = sql + " '" + comboBox_ticketClass.SelectedValue + "',";
                else sql = sql + " '-1',";

                if (comboBox_tax.SelectedValue != null) sql = sql + " '" + comboBox_tax.SelectedValue + "',";
                else sql = sql + " '-1',";

                if (comboBox_main_report.SelectedValue != null) sql = sql + " '" + comboBox_main_report.SelectedValue + "',";
                else sql = sql + " '-1',";

                if (comboBox_family_report.SelectedValue != null) sql = sql + " '" + comboBox_family_report.SelectedValue + "',";
                else sql = sql + " '-1',";

                sql = sql + " " + comboBox_commission.SelectedIndex + ",";  //提成方式
                sql = sql + " " + sCvalue + ",";                //提成额度

                sql = sql + " '" + sPrice1 + "',";
                sql = sql + " '" + sCost1 + "',";
                sql = sql + " '" + common.DbFormatStr(comboBox_unit.Text) + "'";
                sql = sql + ",-1,";       //除为加工菜外，slu_id都为-1
                sql = sql + fr;           //是否为不固定定价方式
                sql = sql + ")";

                database.getTableFromSql(sql);

                //建立菜品与分组关系
                sql = "insert into condiment_membership(condiment_groups_id,menu_item_id)";
                sql = sql + "values(" + gGroupId + "," + sId + ")";

                database.getTableFromSql(sql);
            }

            // Reached only when every check passed and the SQL calls returned. Any earlier return
            // leaves gIsOk false for the caller to read after the dialog closes.
            gIsOk = true;
            this.Close();
        }

        private void button_ok_MouseEnter(object sender, EventArgs e)
        {
            // The hover handlers swap between the normal and _in background images of each button.
            button_ok.BackgroundImage = CyveTix.Properties.Resources.ok_in;
        }

        private void button_ok_MouseLeave(object sender, EventArgs e)
        {
            button_ok.BackgroundImage = CyveTix.Properties.Resources.ok;
        }

        private void button_cancel_MouseEnter(object sender, EventArgs e)
        {
            button_cancel.BackgroundImage = CyveTix.Properties.Resources.cancel_in;
        }

        private void button_cancel_MouseLeave(object sender, EventArgs e)
        {
            button_cancel.BackgroundImage = CyveTix.Properties.Resources.cancel;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so gIsOk keeps its initial false.
            this.Close();
        }

        private void comboBox_commission_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果为提成菜品,才显示提成值
            if (comboBox_commission.SelectedIndex != 0)
            {
                textBox_cvalue.Visible = true;
                label_cvalue.Visible = true;
            }
            else
            {
                textBox_cvalue.Visible = false;
                label_cvalue.Visible = false;
            }
        }

        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            // Fires on every change to the name, including the one made by InitData, so any manual
            // edit to nlu is replaced whenever the name changes.
            textBox_nlu.Text = ChineseSpell.GetChineseSpell(textBox_name.Text);
        }
    }
}
