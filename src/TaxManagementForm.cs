/*
 * Edits tax settings stored in a database as a two-level tree, with tax groups from tax_group as
 * root nodes and taxes from tax, linked by their tax_group column, as child nodes. Selecting a
 * node loads its row into the edit boxes, and moving to another node first saves the previous one
 * through saveToTable, so curNode always marks the node whose edits are still unsaved. Label edits
 * in the tree can change a node's id and name, and a changed group id is copied into tax,
 * menu_item and descriptors_menu_item_slu. Global settings are kept in tax_primary, and a "move
 * to" submenu rebuilt from tax_group lets a tax change group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.Odbc;

namespace CyveTix
{
    public class TaxManagementForm : Form
    {
        public TaxManagementForm()
        {
            InitializeComponent();
            // ReassignTaxGroup is handed to treeView1 as its myD1 delegate; given a source tax
            // node and a target group node, it rewrites that tax's group in the database.
            this.treeView1.myD1 = new MyTreeView.myMethodDelegate(this.ReassignTaxGroup);
            // initItem runs before initData so the tax-type combo already has its data source and
            // the round combo its items when the first node gets selected and loaded.
            initItem();
            initData();
            // Menu captions are a resource verb plus the noun for a tax or a tax group;
            // contextMenuOfTv_Opening later swaps the delete caption to match the selected node.
            this.miNewNode.Text = Properties.Resources.str_insert_node + Properties.Resources.r_tax;
            this.miDeleteNode.Text = Properties.Resources.str_del_node + Properties.Resources.r_tax;
            this.miExpandAll.Text = Properties.Resources.str_expand_node;
            this.miCollaspeAll.Text = Properties.Resources.str_coll_node;
            this.miShowPlusMinus.Text = Properties.Resources.str_show_plus;
            this.miShowLine.Text = Properties.Resources.str_show_line;
            this.miNewGroup.Text = Properties.Resources.str_insert_node + Properties.Resources.r_taxgroup;
            this.toolStripMenuItem1.Text = Properties.Resources.str_right_move;
            textBox_name.TextChanged += new EventHandler(textChanged);
        }

        private void textChanged(object sender, EventArgs e)
        {
              
        }

        #region 公有方法
        /// <summary>
        /// Sets colours, tooltips and captions, fills both combo boxes, loads the global tax row,
        /// wires the buttons to the menu handlers and builds the move-to submenu.
        /// </summary>
        private void initItem()
        {
            this.groupBox1.BackColor = Color.FromArgb(245, 173, 157);
            this.groupBox2.BackColor = Color.FromArgb(254, 224, 191);
            treeView1.PathSeparator = "  ->  ";
            ToolTip tp = new ToolTip();
            tp.AutoPopDelay = 6000;
            tp.InitialDelay = 500;
            tp.ReshowDelay = 500;
            tp.ShowAlways = true;

            tp.SetToolTip(this.textBox_id, "ID");
            tp.SetToolTip(this.textBox_name, "Name");

            this.Text = Properties.Resources.main_btn_tax;
            this.Icon = Properties.Resources.cyveTix;
            this.label_id.Text = Properties.Resources.im_label_id;
            this.label_name.Text = Properties.Resources.im_label_name;
            this.label_disname.Text = Properties.Resources.tax_disname;
            this.label_type.Text = Properties.Resources.tax_type;
            label_amount.Text = Properties.Resources.tax_label_gamount;
            label_startamount.Text = Properties.Resources.tax_startamount;
            label_endamount.Text = Properties.Resources.tax_endamount;
            groupBox_info.Text = Properties.Resources.im_gb_info;

            // The shared common.textBox_KeyPress filter is attached to every amount box, including
            // the global amount below.
            textBox_amount.KeyPress += new KeyPressEventHandler(common.textBox_KeyPress);
            textBox_start_amount.KeyPress += new KeyPressEventHandler(common.textBox_KeyPress);
            textBox_end_amount.KeyPress += new KeyPressEventHandler(common.textBox_KeyPress);

            this.button_close.Text = Properties.Resources.btn_close;
            this.button_save.Text = Properties.Resources.btn_save;

            groupBox1.Text = Properties.Resources.table_gb_basic;
            groupBox2.Text = Properties.Resources.table_gb_other;

            textBox_gamount.KeyPress += new KeyPressEventHandler(common.textBox_KeyPress);
            label_gname.Text = Properties.Resources.tax_label_gshowname;
            label_gamount.Text = Properties.Resources.tax_label_gamount;

            this.checkBox_gservice.Text = Properties.Resources.tax_cb_gservice;
            this.checkBox_ground.Text = Properties.Resources.tax_cb_ground;
            this.groupBox3.Text = Properties.Resources.tax_gb_global;
            this.label_roundtype.Text = Properties.Resources.tax_label_round;
            this.checkBox_gDiscount.Text = Properties.Resources.tax_cb_gDiscount;

            // Items are inserted at fixed indexes because the index itself is what SaveGlobalTax
            // writes as round and InitGlobalTax restores through SelectedIndex.
            comboBox_round.Items.Insert(0, Properties.Resources.is_cb_round1);
            comboBox_round.Items.Insert(1, Properties.Resources.tax_cb_ground);
            comboBox_round.Items.Insert(2, Properties.Resources.is_cb_round2);

            // Must follow the round items, because InitGlobalTax sets comboBox_round.SelectedIndex
            // and an index past the item count would throw.
            InitGlobalTax();

            // Tax types 0, 1 and 2 with resource names; with ValueMember set to tax_type_id,
            // SelectedValue is the int id that treeView1_AfterSelect sets and saveToTable writes.
            DataTable dt = new DataTable();
            dt.Columns.Add("tax_type_id", typeof(int));
            dt.Columns.Add("tax_type_name", typeof(string));
            DataRow dr = dt.NewRow();
            dr["tax_type_id"]  = 0;
            dr["tax_type_name"] = Properties.Resources.tax_type0;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["tax_type_id"] = 1;
            dr["tax_type_name"] = Properties.Resources.tax_type1;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["tax_type_id"] = 2;
            dr["tax_type_name"] = Properties.Resources.tax_type2;
            dt.Rows.Add(dr);
            this.comboBox_tax_type.DataSource = dt.Copy();
            this.comboBox_tax_type.DisplayMember = "tax_type_name";
            this.comboBox_tax_type.ValueMember = "tax_type_id";

            // MouseClick rather than Click, so these buttons run the menu handlers only on a mouse
            // click and not when activated from the keyboard.
            button_add.MouseClick += new MouseEventHandler(miNewNode_Click);
            button_delete.MouseClick += new MouseEventHandler(miDeleteNode_Click);
            button_addone.MouseClick += new MouseEventHandler(miNewGroup_Click);
            button_addone.Text = Properties.Resources.tax_btn_addone;
            ChangeGroupMenu();

            checkBox_isInTax.Text = Properties.Resources.tax_cb_isintax;
        }
        #region 税的全局信息
        /// <summary>
        /// Loads the first tax_primary row into the global controls, creating a default row (tax_id
        /// -1, amount 0) when the table is empty and reading it again. Any exception is swallowed
        /// and the controls keep whatever they held.
        /// </summary>
        public void InitGlobalTax()
        {
            try
            {
                
                string sql = "select * from tax_primary";
                DataTable dt1 = database.getTableFromSql(sql);
                if (dt1.Rows.Count == 0)
                {
                    database.getTableFromSql("insert into tax_primary(tax_id,amount) values(-1,0)");
                    dt1 = database.getTableFromSql(sql);
                }
                if (dt1.Rows.Count > 0)
                {
                    textBox_gname.Text = dt1.Rows[0]["tax_name"].ToString();
                    textBox_gamount.Text = dt1.Rows[0]["amount"].ToString();
                    if (dt1.Rows[0]["include_service"].ToString() == "1")
                    {
                        checkBox_gservice.Checked = true;
                    }
                    else
                    {
                        checkBox_gservice.Checked = false;
                    }
                    // include_discount is stored inverted: "1" leaves the box unchecked and
                    // anything else checks it. SaveGlobalTax writes the reverse, so a load/save
                    // round trip keeps the stored value.
                    if (dt1.Rows[0]["include_discount"].ToString() == "1")
                    {
                        checkBox_gDiscount.Checked = false;
                    }
                    else
                    {
                        checkBox_gDiscount.Checked = true;
                    }
                    // An empty round falls back to the first option; otherwise the stored number
                    // is used directly as the combo index.
                    if (dt1.Rows[0]["round"].ToString() != "")
                    {
                        comboBox_round.SelectedIndex = database.ParseInt(dt1.Rows[0]["round"].ToString());
                    }
                    else
                    {
                        comboBox_round.SelectedIndex = 0;
                    }

                    checkBox_isInTax.Checked = false;
                    // Nested try so that a failure reading tax_type only leaves checkBox_isInTax
                    // unchecked instead of skipping the rest.
                    try
                    {
                        if (dt1.Rows[0]["tax_type"].ToString() == "1")
                        {
                           
                            checkBox_isInTax.Checked = true;
                        }
                        else
                        {
                            checkBox_isInTax.Checked = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                e.GetBaseException();
            }
        }
        /// <summary>
        /// Writes the global controls back to tax_primary. A blank amount counts as "0"; text that
        /// does not parse as a decimal returns without saving or showing a message.
        /// </summary>
        public void SaveGlobalTax()
        {
            try
            {
                string value = "0";
                if (textBox_gamount.Text.Trim().Length > 0)
                {
                    value = textBox_gamount.Text.Trim();
                }
                decimal parsedAmount;
                if (!decimal.TryParse(value, out parsedAmount))
                {
                    return;
                }
                // The update has no where clause, so it writes every row in tax_primary. The ODBC
                // markers are positional, so the parameters must be added in the same order as the
                // ? marks: tax_name, then amount.
                string sql = "update tax_primary set tax_name=?";
                sql = sql + ",amount=?,";
                // Flags are appended as literals; for example service checked, discount unchecked,
                // in-tax checked and round index 2 give
                // "include_service=1,include_discount=1,tax_type=1,round=2".
                if (checkBox_gservice.Checked)
                {
                    sql = sql + "include_service=1,";
                }
                else
                {
                    sql = sql + "include_service=0,";
                }
                if (checkBox_gDiscount.Checked)
                {
                    sql = sql + "include_discount=0,";
                }
                else
                {
                    sql = sql + "include_discount=1,";
                }
                if (checkBox_isInTax.Checked)
                {
                    sql = sql + "tax_type=1,";
                }
                else
                {
                    sql = sql + "tax_type=0,";
                }
                sql = sql + "round=" + comboBox_round.SelectedIndex;
                OdbcConnection conn = database.openConnection();
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                cmd.Parameters.Add(new OdbcParameter("tax_name", textBox_gname.Text));
                cmd.Parameters.Add(new OdbcParameter("amount", parsedAmount));
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
        /// <summary>
        /// Moves the buttons, tree and edit box to fixed pixel positions and changes the add
        /// button's caption; it does not touch the data.
        /// </summary>
        public void MoveLocation()
        {
            this.button_add.Left = 120;
            this.button_addone.Left = 20;
            this.button_delete.Left = 220;
            this.button_add.Text = Properties.Resources.tax_btn_add;
            this.treeView1.Top = 140;
            this.treeView1.Height = 490;
            this.groupBox_info.Top = 160;
            this.groupBox_info.Height = 250;
            this.label_id.Left = 70;
            this.label_id.Top = 25;
            this.textBox_id.Left = 130;
            this.textBox_id.Top = 25;
            this.label_name.Left = 260;
            this.label_name.Top = 25;
            this.textBox_name.Left = 320;
            this.textBox_name.Top = 25;

        }
        /// <summary>
        /// Rebuilds the tree from the database: one root per tax_group row (column 0 id, column 1
        /// name), with the taxes whose tax_group matches as children. Every node has Name = id and
        /// Text = "id-name", a format that treeView1_AfterSelect and saveToTable depend on.
        /// </summary>
        private void initData()
        {

            treeView1.Nodes.Clear();
            
            DataTable tax_group_dt = database.getTableFromSql("select * from tax_group");
            if (tax_group_dt != null)
            {
                if (tax_group_dt.Rows.Count > 0)
                {
                    for (int i = 0; i < tax_group_dt.Rows.Count; i++)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = tax_group_dt.Rows[i][0].ToString();
                        node.Text = node.Name + "-" + tax_group_dt.Rows[i][1].ToString();
                        node.ImageIndex = 0;


                        String sql = "select * from tax";
                        // The group id from the row is placed in the SQL text as it is, so this
                        // query relies on the id being numeric.
                        sql = sql + " WHERE tax_group=" + tax_group_dt.Rows[i][0];
                        DataTable tax_group_menu_dt = database.getTableFromSql(sql);
                        if (tax_group_menu_dt != null)
                        {
                            if (tax_group_menu_dt.Rows.Count > 0)
                            {
                                for (int j = 0; j < tax_group_menu_dt.Rows.Count; j++)
                                {
                                    TreeNode nd = new TreeNode();
                                    nd.Name = tax_group_menu_dt.Rows[j][0].ToString();
                                    nd.Text = nd.Name + "-" + tax_group_menu_dt.Rows[j][1].ToString();
                                    nd.ImageIndex = 1;
                                    node.Nodes.Add((TreeNode)nd.Clone());
                                }

                            }
                        }

                        treeView1.Nodes.Add((TreeNode)node.Clone());
                    }
                }
            }
            // Selecting the first group raises AfterSelect, which fills the edit boxes; an empty
            // tree leaves them untouched.
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
        }

        /// <summary>
        /// Only a tax node (level 1) is reassigned, by writing the target node's Name into
        /// tax.tax_group; any other source is ignored. The return value is always an empty string.
        /// </summary>
        public string ReassignTaxGroup(TreeNode nFrom, TreeNode nTo)
        {
            if (nFrom.Level == 1)
            {
                string sql = "update tax set tax_group=" + nTo.Name;
                sql = sql + " where tax_id = " + nFrom.Name;
                database.getTableFromSql(sql);
            }
            return "";
        }
        /// <summary>
        /// Saves the previous node before loading the new one. If the save returns -1, selection
        /// goes back to curNode; that nested AfterSelect finds the same node and returns at once,
        /// so the edits stay in place.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (curNode!=null)
            {
                // Both Name and Level are compared because a tax and a group can have the same
                // numeric id, for example tax 3 and group 3.
                if (e.Node.Name != curNode.Name || e.Node.Level!=curNode.Level)
                {
                    int ret = this.saveToTable();
                    if (ret == -1)
                    {
                        treeView1.SelectedNode = curNode;
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            curNode = e.Node;
            label_fullpath.Text=e.Node.FullPath;
            textBox_id.Text = e.Node.Name;
            string t = e.Node.Text;
            // Strips the "id-" prefix: Text "12-VAT" with Name "12" gives Substring(3) = "VAT".
            t=t.Substring(e.Node.Name.Length + 1);
            textBox_name.Text = t;
            if (e.Node.Level == 0)
            {
                //税组节点
                groupBox1.Visible=false;
            }
            else
            {
                //TAX节点
                
                groupBox1.Visible = true;
                DataTable dt = database.getTableFromSql("select * from tax where tax_id=" + curNode.Name);
                if (dt.Rows.Count > 0)
                {
                    textBox_disname.Text = dt.Rows[0]["display_name"].ToString();
                    this.textBox_amount.Text = dt.Rows[0]["amount"].ToString();
                    this.textBox_start_amount.Text = dt.Rows[0]["start_amount"].ToString();
                    this.textBox_end_amount.Text = dt.Rows[0]["end_amount"].ToString();
                    // When no item takes the parsed value and SelectedValue stays null, the combo
                    // is reset to type 0 so a later save has a value to write.
                    comboBox_tax_type.SelectedValue = database.ParseInt(dt.Rows[0]["tax_type"].ToString());
                    if (this.comboBox_tax_type.SelectedValue == null)
                    {
                        this.comboBox_tax_type.Text = "";
                        this.comboBox_tax_type.SelectedValue = 0;
                    }
                }
            }
        }

        //鼠标右键点击节点
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Right-clicking selects the node under the pointer, so the context menu acts on that
            // node. Clicking empty space gives a null node and clears the selection, which
            // contextMenuOfTv_Opening treats as "nothing selected".
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = sender as TreeView;
                Point clickPoint = tv.PointToClient(Control.MousePosition);//右键菜单的位置 
                TreeNode selectNode = tv.GetNodeAt(clickPoint);
                treeView1.SelectedNode = selectNode;//选择节点
            }
        }
        //添加新节点
        private void miNewNode_Click(object sender, EventArgs e)
        {
            // The new tax goes into the selected group, or into the parent group when a tax is
            // selected.
            this.ActiveControl = this.label_id;
            TreeNode cur_node = treeView1.SelectedNode;
            if (cur_node == null)
            {
                return;
            }
            string p_id = "1";
            if (cur_node.Level == 0)
            {
                p_id = cur_node.Name;
            }
            else
            {
                p_id = cur_node.Parent.Name;
            }

            string sql = "";
            OdbcConnection conn = database.openConnection();
            int sequence_no = 1;
            // An id of -1 from database.getId aborts before anything is inserted.
            int tax_id = database.getId("tax", "tax_id",sequence_no);
            if (tax_id == -1)
            {
                return;
            }

            // New taxes start with the resource name, type 0, amount 0 and a range of 0 to 1000000
            // in the chosen group.
            sql = "insert into tax(tax_id,tax_name,tax_type,amount,start_amount,end_amount,tax_group)";
            sql = sql + " values('" + tax_id + "','" + Properties.Resources.r_tax + "',0,0,0,1000000," + p_id + ")";
            try
            {
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (tax_id != -1)
            {
                TreeNode node = new TreeNode(Properties.Resources.r_tax);
                node.Name = tax_id.ToString();


                node.Text = tax_id + "-"+Properties.Resources.r_tax;
                if (cur_node.Level == 0)
                {
                    cur_node.Nodes.Add(node);
                }
                else
                {
                    cur_node.Parent.Nodes.Add(node);
                }
                // Selecting the new node raises AfterSelect, which saves the node edited before it
                // and loads the new row.
                treeView1.SelectedNode = node;
            }
        }
        //退出关闭窗口
        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //删除节点
        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            // A tax is deleted directly. A group is deleted only when it has no child nodes in the
            // tree; items still pointing at it in menu_item and descriptors_menu_item_slu are
            // reset to group -1 and any tax rows left in it are deleted first.
            this.ActiveControl = this.label_id;
            TreeNode n = treeView1.SelectedNode;
            if (n == null)
            {
                return;
            }
            DialogResult result = MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string sql = "";
                if (n.Level == 1)
                {
                    sql = "delete from tax where tax_id=" + n.Name;
                   
                }
                else
                {
                    if (n.Nodes.Count > 0)
                    {
                        MessageBox.Show(Properties.Resources.str_del_note_error, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    sql = "update menu_item set tax_group=-1";
                    sql = sql + " where tax_group=" + n.Name;
                    database.getTableFromSql(sql);
                    sql = "update descriptors_menu_item_slu set tax_group=-1";
                    sql = sql + " where tax_group=" + n.Name;
                    database.getTableFromSql(sql);
                    sql = "delete from tax where tax_group=" + n.Name;
                    database.getTableFromSql(sql);
                    sql = "delete from tax_group where tax_group_id=" + n.Name;
                }

                database.getTableFromSql(sql);
                // curNode is cleared before Remove so the selection change that Remove may cause
                // does not try to save the node being deleted.
                curNode = null;
                n.Remove();
                if (n.Level == 0)
                {
                    this.ChangeGroupMenu();
                }
                if (treeView1.Nodes.Count == 0)
                {
                    label_fullpath.Text = "";
                    curNode = null;
                }
            }


        }
        #endregion

        #region 公有属性
        /// <summary>
        /// Node whose values the edit boxes hold, shared by the selection, save, label-edit, delete
        /// and move code. It starts as an unnamed node, so the first AfterSelect calls saveToTable,
        /// which returns 0 at its empty-Name check; null means there is nothing to save.
        /// </summary>
        TreeNode curNode = new TreeNode();


        #endregion

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void miCollaspeAll_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private void miShowPlusMinus_Click(object sender, EventArgs e)
        {
            // Toggles the menu check and mirrors it onto the tree, so the check mark always
            // matches what the tree shows.
            this.miShowPlusMinus.Checked = !this.miShowPlusMinus.Checked;
            this.treeView1.ShowPlusMinus = this.miShowPlusMinus.Checked;
        }

        private void miShowLine_Click(object sender, EventArgs e)
        {
            this.miShowLine.Checked = !this.miShowLine.Checked;
            this.treeView1.ShowLines = this.miShowLine.Checked;
        }
        //保存更新到数据库
        private int saveToTable()
        {
            // Returns -1 only when a tax amount box does not convert to a decimal; AfterSelect
            // uses that to keep the selection. Every other path, including a failed update that is
            // only reported in a message box, returns 0.
            if (curNode == null)
            {
                label_fullpath.Text = "";
                return 0;
            }
            int ret = 0;
            string id = curNode.Name;

            if (curNode.Name == "")
            {
                return 0;
            }
            if (curNode.Level == 1)
            {
                try
                {
                    // Convert.ToDecimal throws for empty text too, so a blank amount box also
                    // blocks leaving the node.
                    Convert.ToDecimal(textBox_amount.Text);
                    Convert.ToDecimal(textBox_start_amount.Text);
                    Convert.ToDecimal(textBox_end_amount.Text);
                }
                catch (Exception ex)
                {
                    ex.GetBaseException();
                    MessageBox.Show(Properties.Resources.str_note_wrong_number, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }
            }

            string sql = "";
            List<OdbcParameter> parameters = new List<OdbcParameter>();
            if (curNode.Level == 1)
            {
                // Positional parameters follow the ? order; tax_type and the id are appended as
                // text. For tax 12 of type 1 the statement ends "tax_type=1 where tax_id=12".
                sql = "update tax set tax_name=?,";
                sql = sql + " display_name=?,";
                sql = sql + " amount=?,";
                sql = sql + " start_amount=?,";
                sql = sql + " end_amount=?,";
                parameters.Add(new OdbcParameter("tax_name", textBox_name.Text));
                parameters.Add(new OdbcParameter("display_name", textBox_disname.Text));
                parameters.Add(new OdbcParameter("amount", textBox_amount.Text));
                parameters.Add(new OdbcParameter("start_amount", textBox_start_amount.Text));
                parameters.Add(new OdbcParameter("end_amount", textBox_end_amount.Text));

                if (comboBox_tax_type.SelectedValue != null)
                {
                    sql = sql + " tax_type=" + comboBox_tax_type.SelectedValue;
                }
                else
                {
                    sql = sql + " tax_type=0 ";
                }
                
                sql = sql + " where tax_id=" + id;
            }
            else
            {
                sql = "update tax_group set tax_group_name=?";
                sql = sql + " where tax_group_id=" + id;
                parameters.Add(new OdbcParameter("tax_group_name", textBox_name.Text));
            }

            try
            {
                OdbcConnection conn = database.openConnection();
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                foreach (OdbcParameter p in parameters)
                {
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The group's menu entry is rebuilt when the node's text is about to change, and that
            // check must run before curNode.Text is updated below.
            if (curNode.Level == 0)
            {
                if (
                        curNode.Name != textBox_id.Text
                        || curNode.Text != textBox_id.Text + "-" + textBox_name.Text)
                {
                    ChangeGroupMenu();
                }
            }
            // textBox_id is read-only in the designer, so Name normally stays the same here and
            // only the "id-name" text follows the name box.
            if (curNode.Name != textBox_id.Text)
            {
                curNode.Name = textBox_id.Text;
            }
            if (curNode.Text != curNode.Name + "-" + textBox_name.Text)
            {
                curNode.Text = curNode.Name + "-" + textBox_name.Text;
            }
            label_fullpath.Text = curNode.FullPath;
            return ret;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
        }

        /// <summary>
        /// Validates a label typed as "id-name", for example "15-Service tax" gives id 15 and name
        /// "Service tax". Rejected input cancels the change and reopens the editor so the user can
        /// correct it in place.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode node = e.Node;
            string curid = node.Name;
            string newid;


            // A null Label means the edit ended with no change, so nothing is done.
            if (e.Label != null)
            {
                if (e.Label.Length <= 0)
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
                try
                {
                    // IndexOf <= 0 rejects both a label with no dash and a label starting with
                    // one, such as "-5-x". Only the first dash splits, so "12-a-b" gives the name
                    // "a-b".
                    if (e.Label.IndexOf("-") <= 0)
                    {
                        MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;

                    }
                    newid = e.Label.Substring(0, e.Label.IndexOf("-"));
                    Convert.ToInt32(newid);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    ex.GetBaseException();
                    return;
                }
            }
            else
            {
                return;
            }
            if (e.Label == node.Text)
            {
                return;
            }
            newid = e.Label.Substring(0, e.Label.IndexOf("-"));

            string sql;
            string newtext = e.Label.Substring(e.Label.IndexOf("-") + 1);
            // Uses the name box's MaxLength (30 in the designer) so a label edit allows no longer
            // a name than the edit box does.
            if (newtext.Length > textBox_name.MaxLength)
            {
                MessageBox.Show(Properties.Resources.str_note_maxlength + textBox_name.MaxLength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.CancelEdit = true;
                e.Node.BeginEdit();
                return;

            }
            // A new id must not already exist in the table that curNode.Level points to, so two
            // rows never share an id.
            if (curid != newid)
            {
                if (curNode.Level == 1)
                {
                    sql = "select * from tax where tax_id=";
                    sql = sql + newid;
                }
                else
                {
                    sql = "select * from tax_group where tax_group_id=";
                    sql = sql + newid;
                }
                DataTable dt = database.getTableFromSql(sql);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show(Properties.Resources.str_id_exist, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }// If

            if (curNode.Level == 1)
            {
                sql = "update tax set tax_id=" + newid;
                sql = sql + ",tax_name= '" + common.DbFormatStr(newtext);
                sql = sql + "' where tax_id=" + curid;
                database.getTableFromSql(sql);
            }
            else
            {
                // Renumbering a group also moves its taxes and the rows in menu_item and
                // descriptors_menu_item_slu to the new id before the move-to submenu is rebuilt,
                // so the links follow the group.
                sql = "update tax_group set tax_group_id=" + newid;
                sql = sql + ",tax_group_name= '" + common.DbFormatStr(newtext);
                sql = sql + "' where tax_group_id=" + curid;
                database.getTableFromSql(sql);
                sql = "update tax set tax_group=" + newid;
                sql = sql + " where tax_group=" + curid;

                database.getTableFromSql(sql);
                sql = "update menu_item set tax_group=" + newid;
                sql = sql + " where tax_group=" + curid;
                database.getTableFromSql(sql);
                sql = "update descriptors_menu_item_slu set tax_group=" + newid;
                sql = sql + " where tax_group=" + curid;
                database.getTableFromSql(sql);
                this.ChangeGroupMenu();
            }
            // Tree, edit boxes and curNode are brought in line with the stored row so a later
            // saveToTable writes to the new id.
            node.Name = newid;
            node.Text = node.Name + "-" + newtext;

            textBox_id.Text = newid;
            textBox_name.Text = newtext;

            treeView1.SelectedNode = node;
            curNode = node;
            e.Node.EndEdit(false);
            label_fullpath.Text = curNode.FullPath;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           
        }

        private void TaxManagementForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Return first and move focus to the next control in tab
            // order.
            if (e.KeyData.Equals(Keys.Return))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        /// <summary>
        /// Adds a tax group with the next id from database.getId and the default resource name. The
        /// move-to submenu is rebuilt only after the insert succeeds, and the new root node is then
        /// selected.
        /// </summary>
        private void miNewGroup_Click(object sender, EventArgs e)
        {
            string sql = "";
            OdbcConnection conn = database.openConnection();
            int sequence_no = 1;
            int tax_group_id = database.getId("tax_group","tax_group_id", sequence_no);
            if (tax_group_id == -1)
            {
                return;
            }

            sql = "insert into tax_group(tax_group_id,tax_group_name)";
            sql = sql + " values('" + tax_group_id + "','" + Properties.Resources.r_taxgroup + "')";
            try
            {
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                this.ChangeGroupMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (tax_group_id != -1)
            {
                TreeNode node = new TreeNode(Properties.Resources.r_taxgroup);
                node.Name = tax_group_id.ToString();
                node.Text = tax_group_id + "-" + Properties.Resources.r_taxgroup;
                this.treeView1.Nodes.Add(node);
                treeView1.SelectedNode = node;
            }
        }

        private void contextMenuOfTv_Opening(object sender, CancelEventArgs e)
        {
            // With nothing or a group selected, delete is worded for a group and move-to is
            // disabled; with a tax selected, delete is worded for a tax and moving is allowed.
            // New-tax needs some selection because it takes its group from it.
            TreeNode cur_node = treeView1.SelectedNode;
            if (cur_node == null
                ||cur_node.Level == 0)
            {
                this.miDeleteNode.Text = Properties.Resources.str_del_node + Properties.Resources.r_taxgroup;
                this.toolStripMenuItem1.Enabled = false;
            }
            else
            {
                this.toolStripMenuItem1.Enabled = true;
                this.miDeleteNode.Text = Properties.Resources.str_del_node + Properties.Resources.r_tax;
            }
            if (cur_node == null)
            {
                this.miNewNode.Enabled = false;
            }
            else
            {
                this.miNewNode.Enabled = true;
            }
        }
        /// <summary>
        /// Moves the selected tax under the group chosen in the move-to submenu. The one-pass loop
        /// lets break skip the move when the target is already the tax's group.
        /// </summary>
        void MoveTax(object sender, EventArgs e)
        {
            if (curNode == null || curNode.Level != 1)
            {
                return;
            }
            // The item's Name holds the target group id, set in ChangeGroupMenu.
            string toNodeId = ((ToolStripMenuItem)sender).Name;
            TreeNode tnFrom = new TreeNode();
            TreeNode tnTo = null;
            for (int i = 0; i < 1; i++)
            {
                tnFrom = curNode.Parent;
                if (tnFrom.Name == toNodeId)
                {
                    break;
                }
                // Only root nodes are searched, since groups live only at the top level.
                for (int j = 0; j < treeView1.Nodes.Count; j++)
                {
                    if (treeView1.Nodes[j].Name == toNodeId)
                    {
                        tnTo = treeView1.Nodes[j];
                        break;
                    }
                }
                // A clone goes under the target group; curNode is cleared before the old node is
                // removed so that selection change saves nothing, and the database row is then
                // updated.
                TreeNode newTn = (TreeNode)curNode.Clone();
                TreeNode oldTn = curNode;
                tnTo.Nodes.Add(newTn);
                curNode = null;
                tnFrom.Nodes.Remove(oldTn);
                ReassignTaxGroup(newTn, tnTo);
            }

            

        }
        //更改了税组信息
        private void ChangeGroupMenu()
        {
            // Rebuilds the move-to submenu from tax_group on every call; each item's Name is the
            // group id that MoveTax reads. Call it after a group is added, renamed, renumbered or
            // deleted.
            DataTable dt = database.getTableFromSql("select * from tax_group");
            // Items are cleared first so each rebuild lists every current group exactly once.
            this.toolStripMenuItem1.DropDownItems.Clear();
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Name = dt.Rows[i]["tax_group_id"].ToString();
                        // Captions use the same "id-name" form as the tree labels.
                        tsmi.Text = dt.Rows[i]["tax_group_id"].ToString() + "-" + dt.Rows[i]["tax_group_name"].ToString();
                        tsmi.Click += new EventHandler(this.MoveTax);
                        this.toolStripMenuItem1.DropDownItems.Add(tsmi);
                    }
                }
            }
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. textBox_id is read-only, so ids change only through label editing;
        /// textBox_name has MaxLength 30; the tree allows label editing and dropping; and the
        /// global-settings box groupBox3, the range box groupBox2 and the tax-type controls start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_disname = new System.Windows.Forms.TextBox();
            this.label_disname = new System.Windows.Forms.Label();
            this.comboBox_tax_type = new System.Windows.Forms.ComboBox();
            this.label_type = new System.Windows.Forms.Label();
            this.textBox_amount = new System.Windows.Forms.TextBox();
            this.label_amount = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_end_amount = new System.Windows.Forms.TextBox();
            this.label_endamount = new System.Windows.Forms.Label();
            this.textBox_start_amount = new System.Windows.Forms.TextBox();
            this.label_startamount = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowPlusMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowLine = new System.Windows.Forms.ToolStripMenuItem();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.button_addone = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_gDiscount = new System.Windows.Forms.CheckBox();
            this.checkBox_isInTax = new System.Windows.Forms.CheckBox();
            this.comboBox_round = new System.Windows.Forms.ComboBox();
            this.label_roundtype = new System.Windows.Forms.Label();
            this.checkBox_ground = new System.Windows.Forms.CheckBox();
            this.checkBox_gservice = new System.Windows.Forms.CheckBox();
            this.textBox_gamount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_gamount = new System.Windows.Forms.Label();
            this.textBox_gname = new System.Windows.Forms.TextBox();
            this.label_gname = new System.Windows.Forms.Label();
            this.treeView1 = new CyveTix.MyTreeView();
            this.groupBox_info.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(257, 20);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(175, 21);
            this.textBox_name.TabIndex = 7;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(43, 20);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 21);
            this.textBox_id.TabIndex = 5;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(3, 23);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 4;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(208, 23);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 6;
            this.label_name.Text = "名称:";
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.groupBox1);
            this.groupBox_info.Controls.Add(this.groupBox2);
            this.groupBox_info.Controls.Add(this.textBox_name);
            this.groupBox_info.Controls.Add(this.textBox_id);
            this.groupBox_info.Controls.Add(this.label_id);
            this.groupBox_info.Controls.Add(this.label_name);
            this.groupBox_info.Location = new System.Drawing.Point(261, 240);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(616, 352);
            this.groupBox_info.TabIndex = 8;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_disname);
            this.groupBox1.Controls.Add(this.label_disname);
            this.groupBox1.Controls.Add(this.comboBox_tax_type);
            this.groupBox1.Controls.Add(this.label_type);
            this.groupBox1.Controls.Add(this.textBox_amount);
            this.groupBox1.Controls.Add(this.label_amount);
            this.groupBox1.Location = new System.Drawing.Point(31, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 147);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "%";
            // 
            // textBox_disname
            // 
            this.textBox_disname.Location = new System.Drawing.Point(189, 29);
            this.textBox_disname.MaxLength = 50;
            this.textBox_disname.Name = "textBox_disname";
            this.textBox_disname.Size = new System.Drawing.Size(121, 21);
            this.textBox_disname.TabIndex = 1;
            // 
            // label_disname
            // 
            this.label_disname.AutoSize = true;
            this.label_disname.Location = new System.Drawing.Point(49, 35);
            this.label_disname.Name = "label_disname";
            this.label_disname.Size = new System.Drawing.Size(41, 15);
            this.label_disname.TabIndex = 0;
            this.label_disname.Text = "label1";
            // 
            // comboBox_tax_type
            // 
            this.comboBox_tax_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tax_type.FormattingEnabled = true;
            this.comboBox_tax_type.Location = new System.Drawing.Point(189, 104);
            this.comboBox_tax_type.Name = "comboBox_tax_type";
            this.comboBox_tax_type.Size = new System.Drawing.Size(121, 23);
            this.comboBox_tax_type.TabIndex = 3;
            this.comboBox_tax_type.Visible = false;
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(49, 112);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(58, 15);
            this.label_type.TabIndex = 2;
            this.label_type.Text = "税率类型:";
            this.label_type.Visible = false;
            // 
            // textBox_amount
            // 
            this.textBox_amount.Location = new System.Drawing.Point(189, 65);
            this.textBox_amount.MaxLength = 6;
            this.textBox_amount.Name = "textBox_amount";
            this.textBox_amount.Size = new System.Drawing.Size(55, 21);
            this.textBox_amount.TabIndex = 5;
            // 
            // label_amount
            // 
            this.label_amount.AutoSize = true;
            this.label_amount.Location = new System.Drawing.Point(49, 71);
            this.label_amount.Name = "label_amount";
            this.label_amount.Size = new System.Drawing.Size(31, 15);
            this.label_amount.TabIndex = 4;
            this.label_amount.Text = "数量";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_end_amount);
            this.groupBox2.Controls.Add(this.label_endamount);
            this.groupBox2.Controls.Add(this.textBox_start_amount);
            this.groupBox2.Controls.Add(this.label_startamount);
            this.groupBox2.Location = new System.Drawing.Point(31, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(462, 96);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "其他";
            this.groupBox2.Visible = false;
            // 
            // textBox_end_amount
            // 
            this.textBox_end_amount.Location = new System.Drawing.Point(189, 60);
            this.textBox_end_amount.MaxLength = 180;
            this.textBox_end_amount.Name = "textBox_end_amount";
            this.textBox_end_amount.Size = new System.Drawing.Size(100, 21);
            this.textBox_end_amount.TabIndex = 3;
            // 
            // label_endamount
            // 
            this.label_endamount.AutoSize = true;
            this.label_endamount.Location = new System.Drawing.Point(49, 63);
            this.label_endamount.Name = "label_endamount";
            this.label_endamount.Size = new System.Drawing.Size(55, 15);
            this.label_endamount.TabIndex = 2;
            this.label_endamount.Text = "结束金额";
            // 
            // textBox_start_amount
            // 
            this.textBox_start_amount.Location = new System.Drawing.Point(189, 28);
            this.textBox_start_amount.MaxLength = 6;
            this.textBox_start_amount.Name = "textBox_start_amount";
            this.textBox_start_amount.Size = new System.Drawing.Size(100, 21);
            this.textBox_start_amount.TabIndex = 1;
            // 
            // label_startamount
            // 
            this.label_startamount.AutoSize = true;
            this.label_startamount.Location = new System.Drawing.Point(49, 31);
            this.label_startamount.Name = "label_startamount";
            this.label_startamount.Size = new System.Drawing.Size(55, 15);
            this.label_startamount.TabIndex = 0;
            this.label_startamount.Text = "起始金额";
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(799, 26);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 9;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(799, 67);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 38);
            this.button_close.TabIndex = 10;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miNewGroup,
            this.miDeleteNode,
            this.toolStripMenuItem1,
            this.Misep1,
            this.miExpandAll,
            this.miCollaspeAll,
            this.MiSep2,
            this.miShowPlusMinus,
            this.miShowLine});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(165, 192);
            this.contextMenuOfTv.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuOfTv_Opening);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(164, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miNewGroup
            // 
            this.miNewGroup.Name = "miNewGroup";
            this.miNewGroup.Size = new System.Drawing.Size(164, 22);
            this.miNewGroup.Text = "添加RVC";
            this.miNewGroup.Click += new System.EventHandler(this.miNewGroup_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(164, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem1.Text = "移动到";
            // 
            // Misep1
            // 
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new System.Drawing.Size(161, 6);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(164, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(164, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);
            // 
            // MiSep2
            // 
            this.MiSep2.Name = "MiSep2";
            this.MiSep2.Size = new System.Drawing.Size(161, 6);
            // 
            // miShowPlusMinus
            // 
            this.miShowPlusMinus.Checked = true;
            this.miShowPlusMinus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowPlusMinus.Name = "miShowPlusMinus";
            this.miShowPlusMinus.Size = new System.Drawing.Size(164, 22);
            this.miShowPlusMinus.Text = "显示加减号(&P)";
            this.miShowPlusMinus.Click += new System.EventHandler(this.miShowPlusMinus_Click);
            // 
            // miShowLine
            // 
            this.miShowLine.Checked = true;
            this.miShowLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowLine.Name = "miShowLine";
            this.miShowLine.Size = new System.Drawing.Size(164, 22);
            this.miShowLine.Text = "显示连线(&P)";
            this.miShowLine.Click += new System.EventHandler(this.miShowLine_Click);
            // 
            // label_fullpath
            // 
            this.label_fullpath.AutoSize = true;
            this.label_fullpath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_fullpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fullpath.Location = new System.Drawing.Point(40, 7);
            this.label_fullpath.Name = "label_fullpath";
            this.label_fullpath.Size = new System.Drawing.Size(35, 15);
            this.label_fullpath.TabIndex = 2;
            this.label_fullpath.Text = "path:";
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.Transparent;
            this.button_delete.BackgroundImage = global::CyveTix.Properties.Resources.item_edit;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.Location = new System.Drawing.Point(411, 28);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(94, 32);
            this.button_delete.TabIndex = 3;
            this.button_delete.Text = "  删除";
            this.button_delete.UseVisualStyleBackColor = false;
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Transparent;
            this.button_add.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.Location = new System.Drawing.Point(314, 28);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(94, 32);
            this.button_add.TabIndex = 1;
            this.button_add.Text = "  新增";
            this.button_add.UseVisualStyleBackColor = false;
            // 
            // button_addone
            // 
            this.button_addone.BackColor = System.Drawing.Color.Transparent;
            this.button_addone.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            this.button_addone.FlatAppearance.BorderSize = 0;
            this.button_addone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addone.Location = new System.Drawing.Point(518, 26);
            this.button_addone.Name = "button_addone";
            this.button_addone.Size = new System.Drawing.Size(94, 32);
            this.button_addone.TabIndex = 2;
            this.button_addone.Text = "  新增";
            this.button_addone.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.checkBox_gDiscount);
            this.groupBox3.Controls.Add(this.checkBox_isInTax);
            this.groupBox3.Controls.Add(this.comboBox_round);
            this.groupBox3.Controls.Add(this.label_roundtype);
            this.groupBox3.Controls.Add(this.checkBox_ground);
            this.groupBox3.Controls.Add(this.checkBox_gservice);
            this.groupBox3.Controls.Add(this.textBox_gamount);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label_gamount);
            this.groupBox3.Controls.Add(this.textBox_gname);
            this.groupBox3.Controls.Add(this.label_gname);
            this.groupBox3.Location = new System.Drawing.Point(143, 134);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(711, 100);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // checkBox_gDiscount
            // 
            this.checkBox_gDiscount.AutoSize = true;
            this.checkBox_gDiscount.Location = new System.Drawing.Point(503, 48);
            this.checkBox_gDiscount.Name = "checkBox_gDiscount";
            this.checkBox_gDiscount.Size = new System.Drawing.Size(158, 19);
            this.checkBox_gDiscount.TabIndex = 14;
            this.checkBox_gDiscount.Text = "按原价收税，不考虑折扣";
            this.checkBox_gDiscount.UseVisualStyleBackColor = true;
            // 
            // checkBox_isInTax
            // 
            this.checkBox_isInTax.AutoSize = true;
            this.checkBox_isInTax.Location = new System.Drawing.Point(503, 76);
            this.checkBox_isInTax.Name = "checkBox_isInTax";
            this.checkBox_isInTax.Size = new System.Drawing.Size(85, 19);
            this.checkBox_isInTax.TabIndex = 13;
            this.checkBox_isInTax.Text = "checkBox1";
            this.checkBox_isInTax.UseVisualStyleBackColor = true;
            // 
            // comboBox_round
            // 
            this.comboBox_round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_round.DropDownWidth = 210;
            this.comboBox_round.FormattingEnabled = true;
            this.comboBox_round.Location = new System.Drawing.Point(329, 58);
            this.comboBox_round.Name = "comboBox_round";
            this.comboBox_round.Size = new System.Drawing.Size(134, 23);
            this.comboBox_round.TabIndex = 12;
            // 
            // label_roundtype
            // 
            this.label_roundtype.AutoSize = true;
            this.label_roundtype.Location = new System.Drawing.Point(235, 63);
            this.label_roundtype.Name = "label_roundtype";
            this.label_roundtype.Size = new System.Drawing.Size(79, 15);
            this.label_roundtype.TabIndex = 11;
            this.label_roundtype.Text = "整单抹零类型";
            // 
            // checkBox_ground
            // 
            this.checkBox_ground.AutoSize = true;
            this.checkBox_ground.Location = new System.Drawing.Point(22, 63);
            this.checkBox_ground.Name = "checkBox_ground";
            this.checkBox_ground.Size = new System.Drawing.Size(202, 19);
            this.checkBox_ground.TabIndex = 2;
            this.checkBox_ground.Text = "四舍五入取整后再累加(日本使用)";
            this.checkBox_ground.UseVisualStyleBackColor = true;
            this.checkBox_ground.Visible = false;
            // 
            // checkBox_gservice
            // 
            this.checkBox_gservice.AutoSize = true;
            this.checkBox_gservice.Location = new System.Drawing.Point(503, 20);
            this.checkBox_gservice.Name = "checkBox_gservice";
            this.checkBox_gservice.Size = new System.Drawing.Size(86, 19);
            this.checkBox_gservice.TabIndex = 2;
            this.checkBox_gservice.Text = "服务费缴税";
            this.checkBox_gservice.UseVisualStyleBackColor = true;
            // 
            // textBox_gamount
            // 
            this.textBox_gamount.Location = new System.Drawing.Point(330, 25);
            this.textBox_gamount.Name = "textBox_gamount";
            this.textBox_gamount.Size = new System.Drawing.Size(73, 21);
            this.textBox_gamount.TabIndex = 1;
            this.textBox_gamount.Text = "0";
            this.textBox_gamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(410, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "%";
            // 
            // label_gamount
            // 
            this.label_gamount.AutoSize = true;
            this.label_gamount.Location = new System.Drawing.Point(235, 28);
            this.label_gamount.Name = "label_gamount";
            this.label_gamount.Size = new System.Drawing.Size(43, 15);
            this.label_gamount.TabIndex = 0;
            this.label_gamount.Text = "税率值";
            // 
            // textBox_gname
            // 
            this.textBox_gname.Location = new System.Drawing.Point(93, 25);
            this.textBox_gname.Name = "textBox_gname";
            this.textBox_gname.Size = new System.Drawing.Size(100, 21);
            this.textBox_gname.TabIndex = 1;
            // 
            // label_gname
            // 
            this.label_gname.AutoSize = true;
            this.label_gname.Location = new System.Drawing.Point(19, 28);
            this.label_gname.Name = "label_gname";
            this.label_gname.Size = new System.Drawing.Size(55, 15);
            this.label_gname.TabIndex = 0;
            this.label_gname.Text = "显示名称";
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 240);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(233, 352);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // TaxManagementForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(889, 605);
            this.Controls.Add(this.button_addone);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.groupBox_info);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "tax";
            this.Text = "itemManage";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaxManagementForm_KeyDown);
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuOfTv.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Owns components created with it, here contextMenuOfTv, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Button button_save;
        private GroupBox groupBox2;
        private TextBox textBox_end_amount;
        private Label label_endamount;
        private TextBox textBox_start_amount;
        private Label label_startamount;
        private ContextMenuStrip contextMenuOfTv;
        private ToolStripMenuItem miNewNode;
        private ToolStripMenuItem miDeleteNode;
        private ToolStripMenuItem miNewGroup;
        private ToolStripSeparator Misep1;
        private ToolStripMenuItem miExpandAll;
        private ToolStripMenuItem miCollaspeAll;
        private ToolStripSeparator MiSep2;
        private ToolStripMenuItem miShowPlusMinus;
        private ToolStripMenuItem miShowLine;
        private Label label_fullpath;
        private TextBox textBox_amount;
        private Label label_amount;
        /// <summary>
        /// Custom tree whose myD1 delegate is set to ReassignTaxGroup in the constructor.
        /// </summary>
        private MyTreeView treeView1;
        private GroupBox groupBox_info;
        /// <summary>
        /// Name of the selected node; its MaxLength also limits names typed as tree labels.
        /// </summary>
        private TextBox textBox_name;
        /// <summary>
        /// Read-only id of the selected node, compared against curNode.Name when saving.
        /// </summary>
        private TextBox textBox_id;
        private Label label_id;
        private Label label_name;
        /// <summary>
        /// Bound to the three-row type table, so SelectedValue is an int tax type id.
        /// </summary>
        private ComboBox comboBox_tax_type;
        private Label label_type;
        private Button button_close;
        private GroupBox groupBox1;
        /// <summary>
        /// Move-to submenu whose items ChangeGroupMenu rebuilds and MoveTax handles.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem1;
        private TextBox textBox_disname;
        private Label label_disname;
        private Button button_delete;
        private Button button_add;
        private GroupBox groupBox3;
        private Label label_gname;
        private TextBox textBox_gamount;
        private Label label1;
        private Label label_gamount;
        private TextBox textBox_gname;
        private CheckBox checkBox_ground;
        private CheckBox checkBox_gservice;
        private Button button_addone;
        /// <summary>
        /// Its selected index is stored as tax_primary.round.
        /// </summary>
        private ComboBox comboBox_round;
        private Label label_roundtype;
        private CheckBox checkBox_isInTax;
        private Label label2;
        /// <summary>
        /// Checked state is the inverse of tax_primary.include_discount.
        /// </summary>
        private CheckBox checkBox_gDiscount;
    }
}
