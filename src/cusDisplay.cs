/*
 * Lets the user edit the rows of the customer_display table through a tree of top-level nodes, one
 * per row. Each node's Name is the row's first column and its Text is "id-name". Selecting a node
 * loads that row's serial settings into the form. Moving the selection away first writes the form
 * back through saveToTable, and if validation fails the selection returns to curNode. curNode ties
 * together selection, saving, label editing and deletion, and inline label edits can change both a
 * row's id and name while repointing user_workstations to the new id.
 */
using Microsoft.Data.Odbc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    public partial class cusDisplay : Form
    {
        /// <summary>
        /// Starts as a blank node whose Name is "", so the first AfterSelect calls saveToTable,
        /// which returns 0 without writing, and then loads the selected row. It is set to null
        /// after a delete so nothing is saved for the removed row.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        public cusDisplay()
        {
            InitializeComponent();
            // Gives MyTreeView a callback taking a source and a target node; the one supplied here
            // returns an empty string.
            treeView1.myD1 = new MyTreeView.myMethodDelegate(GetNodeDropMessage);
        
            initItem();
            initData();
            // Indexes 2 and 5 are skipped because those slots in contextMenuOfTv hold the two
            // separators.
            contextMenuOfTv.Items[0].Text = Properties.Resources.str_insert_node +Properties.Resources.r_cusDisplay;
            contextMenuOfTv.Items[1].Text =Properties.Resources.str_del_node +Properties.Resources.r_cusDisplay;
            contextMenuOfTv.Items[3].Text =Properties.Resources.str_expand_node;
            contextMenuOfTv.Items[4].Text =Properties.Resources.str_coll_node;
            contextMenuOfTv.Items[6].Text =Properties.Resources.str_show_plus;
            contextMenuOfTv.Items[7].Text =Properties.Resources.str_show_line;
        
            textBox_name.TextChanged+=new EventHandler(this.textChanged);
        }
    
        private void textChanged(object sender, EventArgs e)
        {
        
        }
        //界面初始化
        private void initItem()
        {
            groupBox1.BackColor=Color.FromArgb(200,115,145);
            groupBox2.BackColor=Color.FromArgb(177,229,250);
            groupBox3.BackColor=Color.FromArgb(251, 197, 133);
            // FullPath joins ancestor texts with this separator; the nodes built here are all
            // top-level, so the path shown in label_fullpath is just the node text.
            treeView1.PathSeparator="  ->  ";
            // The tooltip object is local; SetToolTip attaches it to the two text boxes, so no
            // field is kept for it.
            System.Windows.Forms.ToolTip toolTip1=new System.Windows.Forms.ToolTip();//建立提示框对象

            toolTip1.AutoPopDelay   = 6000;//停留时间
            toolTip1.InitialDelay=500;//等待显示时间。
            toolTip1.ReshowDelay =500;//隔多久显示
            toolTip1.ShowAlways  = true;//显示


            toolTip1.SetToolTip(textBox_id, "ID");//设置textBox_id的提示信息
            toolTip1.SetToolTip(textBox_name,"Name");//设置textBox_name的提示信息
             label_id.Text = Properties.Resources.im_label_id;
             label_name.Text = Properties.Resources.im_label_name;
             this.Text = Properties.Resources.cusDisplay_title;
             label_port_num.Text = "40401 "+Properties.Resources.str_com_prot;
             label_baud.Text = "40402 "+Properties.Resources.str_baud;
             groupBox_info.Text = Properties.Resources.im_gb_info;
             groupBox1.Text = "40404 "+Properties.Resources.str_gb_stop;
             groupBox2.Text ="40403 "+ Properties.Resources.str_gb_numbit;
             groupBox3.Text ="40405 "+Properties.Resources.str_gb_parity;
        
             radioButton_bit7.Text = Properties.Resources.str_7bit;
             radioButton_bit8.Text = Properties.Resources.str_8bit;
        
             radioButton_stop1.Text = Properties.Resources.str_stop_1;
             radioButton_stop15.Text = Properties.Resources.str_stop_15;
             radioButton_stop2.Text = Properties.Resources.str_stop_2;
        
             radioButton_parity0.Text = Properties.Resources.str_parity_0;
             radioButton_parity1.Text = Properties.Resources.str_parity_1;
             radioButton_parity2.Text =Properties.Resources.str_parity_2;
            // Port text is checked again in saveToTable with Convert.ToInt32, so this key handler
            // is not the only guard on the value.
            textBox_port_num.KeyPress += new KeyPressEventHandler(common.textBox_int_KeyPress);
                   button_close.Text = Properties.Resources.btn_close;
                 button_save.Text = Properties.Resources.btn_save;
                                                // The menu handlers take EventArgs, so they can also
                                                // serve as MouseEventHandler targets; the add and
                                                // delete buttons run the same code as the context
                                                // menu items.
                                                button_add.MouseClick += new MouseEventHandler(this.miNewNode_Click);
                button_delete.MouseClick += new MouseEventHandler(this.miDeleteNode_Click);     
                 checkBox_vfd.Text = Properties.Resources.cd_vfd;         
        }

        private void initData()
        {
            treeView1.Nodes.Clear();
            DataTable dt = database.getTableFromSql("select * from customer_display");
            if(dt!=null&&dt.Rows.Count>0)
            {
                for (int i = 0; i < dt.Rows.Count;i++ )
                {
                    TreeNode treeNode = new TreeNode();
                    // Column 0 is used as the node key, and the displayed text prefixes it to the
                    // name, e.g. id 3 and name "Front" give "3-Front".
                    treeNode.Name=dt.Rows[i][0].ToString();
                    treeNode.Text=treeNode.Name +"-"+ dt.Rows [i]["customer_display_name"].ToString ();
                    treeView1.Nodes.Add((TreeNode)treeNode.Clone());                    
                }
            }
            if (treeView1.Nodes.Count>0)
            {
                // Selecting the first node raises AfterSelect, which loads that row into the
                // controls. curNode is still the blank node at this point, so nothing is saved
                // first.
                treeView1.SelectedNode = treeView1.Nodes[0];                
            }
        }
        
        public String GetNodeDropMessage(TreeNode nFrom,TreeNode nTo)
        {
           return "";
        }
       
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //如果修改节点校验失败，则还在原来的节点上进行选择。
            if (curNode != null)
            {
                // Nodes are compared by Name and Level. Leaving a different node saves it first.
                // On -1 the selection is put back on curNode, which raises AfterSelect again with
                // e.Node equal to curNode and ends at the return below.
                if (!(e.Node.Name==curNode.Name && e.Node.Level==curNode.Level))
                {
                    if (saveToTable() == -1)
                    {
                        treeView1.SelectedNode = curNode;
                        return;
                    }
                }
                // Reselecting the node already shown returns early so the controls, which may hold
                // unsaved edits, are not reloaded from the database.
                if (e.Node.Name==curNode.Name && e.Node.Level==curNode.Level)
                {
                    return;
                }
            }
            curNode = e.Node;
            label_fullpath.Text = e.Node.FullPath;
            textBox_id.Text = e.Node.Name;
            String strName = e.Node.Text;
            // Drops the "id-" prefix: Name "3" and Text "3-Front" give Substring(2), which is
            // "Front".
            strName = strName.Substring(e.Node.Name.Length + 1);
            textBox_name.Text = strName;
                        DataTable dt = database.getTableFromSql("select * from customer_display where customer_display_id="+curNode.Name);
            if (dt.Rows.Count > 0)
            {

                                // These codes match what saveToTable writes. num_data_bit 7
                                // selects 7 bits and any other value selects 8. num_stop_bits 0
                                // selects 1, 1 selects 1.5 and anything else selects 2.
                                // parity_type 0, 1 and other values select parity0, parity1 and
                                // parity2.
                                if (dt.Rows[0]["num_data_bit"].ToString() == "7")
                {
                    radioButton_bit7.Checked = true;
                    radioButton_bit8.Checked = false;
                }
                else
                {
                    radioButton_bit7.Checked = false;
                    radioButton_bit8.Checked = true;
                }
                if (dt.Rows[0]["num_stop_bits"].ToString() == "0")
                {
                    radioButton_stop1.Checked = true;
                    radioButton_stop15.Checked = false;
                    radioButton_stop2.Checked = false;
                }
                else if (dt.Rows[0]["num_stop_bits"].ToString() == "1")
                {
                    radioButton_stop1.Checked = false;
                    radioButton_stop15.Checked = true;
                    radioButton_stop2.Checked = false;
                }
                else
                {
                    radioButton_stop1.Checked = false;
                    radioButton_stop15.Checked = false;
                    radioButton_stop2.Checked = true;
                }
                if (dt.Rows[0]["parity_type"].ToString() == "0")
                {
                    radioButton_parity0.Checked = true;
                    radioButton_parity1.Checked = false;
                    radioButton_parity2.Checked = false;
                }
                else if (dt.Rows[0]["parity_type"].ToString() == "1")
                {
                    radioButton_parity0.Checked = false;
                    radioButton_parity1.Checked = true;
                    radioButton_parity2.Checked = false;

                }
                else
                {
                    radioButton_parity0.Checked = false;
                    radioButton_parity1.Checked = false;
                    radioButton_parity2.Checked = true;
                }
                // type 1 checks the box and any other value clears it; saveToTable writes 1 or 0
                // back.
                if(dt.Rows[0]["type"].ToString()=="1")
                {
                    checkBox_vfd.Checked = true;
                }
                else
                {
                    checkBox_vfd.Checked = false;
                }
                comboBox_baud.Text = dt.Rows[0]["baud_rate"].ToString ();

                textBox_port_num.Text = dt.Rows[0]["com_port"].ToString();
            }
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Right-clicking selects the node under the cursor so the context menu acts on it. On
            // empty space GetNodeAt gives null, and the selection is cleared.
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = sender as TreeView;
                Point thePoint = tv.PointToClient(Control.MousePosition);
                TreeNode theNode = tv.GetNodeAt(thePoint);
                treeView1.SelectedNode =theNode;
            }
        }

        //新增节点
        private void miNewNode_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label_id;
            TreeNode selectedNode = treeView1.SelectedNode;
            string sqlstr = "";
            OdbcConnection theConn = database.openConnection();
        
            // If nothing is selected or the name is not numeric, the conversion throws, the
            // exception is swallowed, and 1 stays as the starting id.
            int startId = 1;
            try
            {
                startId = Convert.ToInt32(selectedNode.Name);
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
            }
        
            // database.getId is passed the table, the key column and the starting id; a result of
            // -1 stops the insert.
            int iId = database.getId("customer_display", "customer_display_id", startId);
            if (iId == -1)
            {
                return;
            }
        
            sqlstr = "insert into customer_display(customer_display_id,customer_display_name,baud_rate,";
            sqlstr += "num_data_bit,num_stop_bits,parity_type)";
            // New rows get the resource name, 9600 baud and codes 8, 0 and 0, which load as 8 data
            // bits, 1 stop bit and parity0. com_port and type are not set here.
            sqlstr += " values('" + iId + "','" + Properties.Resources .r_cusDisplay +"',9600,8,0,0)";
        
            try
            {
                OdbcCommand theCommand = new OdbcCommand(sqlstr, theConn);
                theCommand.ExecuteNonQuery();
                theCommand.Dispose();
            }
            catch (Exception ex3)
            {
                // An insert failure shows the exception text and returns before any node is added,
                // so the tree and the table stay in step.
                System.Windows.Forms.MessageBox.Show(ex3.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (iId != -1)
            {
                TreeNode tn = new TreeNode(Properties.Resources.r_cusDisplay);
                tn.Name=iId.ToString();
                tn.Text= iId + "-" + Properties.Resources.r_cusDisplay;
                treeView1.Nodes.Add(tn);
                // Selecting the new node raises AfterSelect, which first saves the previously
                // shown node and then loads the new row.
                treeView1.SelectedNode = tn;
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //删除节点

        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            this.ActiveControl = label_id;
            TreeNode selectedNode = treeView1.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            // The row is deleted only after a Yes answer; No leaves both the tree and the table
            // unchanged.
            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
            {
                database.getTableFromSql("delete from customer_display where customer_display_id="+selectedNode.Name);
                // Cleared before Remove, so any selection change caused by the removal skips
                // saveToTable for the deleted row.
                this.curNode = null;
                selectedNode.Remove();
                // The removed node's Name is still readable here. Workstations pointing at the
                // deleted id are set to -1.
                database.getTableFromSql("update user_workstations set customer_display=-1" + " where customer_display=" + selectedNode.Name);
                if (treeView1.Nodes.Count == 0)
                {
                    label_fullpath.Text = "";
                    this.curNode = null;
                }
            }
        }
        //扩展所有节点

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }
    
        //折叠所有节点

        private void miCollaspeAll_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private void miShowPlusMinus_Click(object sender, EventArgs e)
        {
            // The menu item's check mark is the stored state; the tree setting is copied from it
            // after toggling.
            miShowPlusMinus.Checked = !miShowPlusMinus.Checked;
            treeView1.ShowPlusMinus = miShowPlusMinus.Checked;
        }

        private void miShowLine_Click(object sender, EventArgs e)
        {
            miShowLine.Checked = !miShowLine.Checked;
            treeView1.ShowLines = miShowLine.Checked;
        }
        /// <summary>
        /// Writes the form back to curNode's row. It returns -1 when the name is blank or the port
        /// is not an integer, and 0 otherwise, including when there is nothing to save. After a
        /// successful write it shows the restart notice, so saves made on a selection change show
        /// it too.
        /// </summary>
        private int saveToTable()
        {
            if (curNode == null)
            {
                label_fullpath.Text = "";
                return 0;
            }
            int iResult = 0;
            String strId = curNode.Name;
        
            // A blank Name marks the initial placeholder node, which has no row.
            if (curNode.Name == "")
            {
                return 0;
            }
            //校验
            if (textBox_name.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_minlength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
        
            try
            {
                // The port must parse as an Int32, because it is inserted into the SQL without
                // quotes; "" or "COM3" fail and return -1.
                Convert.ToInt32(textBox_port_num.Text);
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
                System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_wrong_number, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }       

            //更新到数据库
            String sqlstr = "update customer_display set customer_display_name='";
            sqlstr += common.DbFormatStr(textBox_name.Text) + "',";
            // The same codes that AfterSelect reads back: 7 or 8 data bits, stop codes 0, 1 or 2,
            // and parity codes 0, 1 or 2.
            if (radioButton_bit7.Checked)
            {
                sqlstr += " num_data_bit=7,";
            }
            else
            {
                sqlstr += " num_data_bit=8,";
            }
            if (radioButton_stop1.Checked)
            {
                sqlstr += " num_stop_bits=0,";
            }
            else if (radioButton_stop15.Checked)
            {
                sqlstr += " num_stop_bits=1,";
            }
            else
            {
                sqlstr += " num_stop_bits=2,";
            }
        
            if (radioButton_parity0.Checked)
            {
                sqlstr += " parity_type=0,";
            }
            else if (radioButton_parity1.Checked)
            {
                sqlstr += " parity_type=1,";
            }
            else
            {
                sqlstr += " parity_type=2,";
            }

            if (checkBox_vfd.Checked)
            {
                sqlstr += " type=1,";
            }
            else
            {
                sqlstr += " type=0,";
            }
                    
            sqlstr += " com_port=" + textBox_port_num.Text;
            // The baud value comes from the fixed DropDownList entries, so it is one of the listed
            // numbers once an entry has been chosen.
            sqlstr += ", baud_rate=" + comboBox_baud.Text;
            sqlstr +=" where customer_display_id="+strId;
            database.getTableFromSql(sqlstr);
        
            // textBox_id is read-only, so it differs from the node Name only when code such as
            // AfterLabelEdit sets it.
            if (curNode.Name!=textBox_id.Text)
            {
                curNode.Name=textBox_id.Text;            
            }
        
            // Rebuilds "id-name" so the tree text matches the saved name.
            if (curNode.Text!=curNode.Name+"-"+textBox_name.Text)
            {
                curNode.Text=curNode.Name+"-"+textBox_name.Text;
            }
            label_fullpath.Text = curNode.FullPath;
            System.Windows.Forms.MessageBox.Show(Properties.Resources.str_need_restart, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return iResult;
        }
        //保存
        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
        }
        //编辑后处理
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode tn = e.Node;
            string strOldId = tn.Name;
            // A null Label means the edit ended without a change, and the handler returns at once.
            if (e.Label != null)
            {
                //编辑后空值不能接受，则恢复原来值
                if (e.Label.Length <= 0)
                {
                    // An empty label is rejected by cancelling the edit and reopening it on the
                    // same node.
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
                //检查id是否都为数字,id与名称用“-”分割
                try
                {
                    // IndexOf returning -1 (no dash) or 0 (leading dash) both fail here, so the
                    // label must begin with at least one character before the dash.
                    if (e.Label.IndexOf("-")<=0)
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;                
                    }
                    string id =e.Label.Substring(0, e.Label.IndexOf("-"));
                    // The part before the first dash must parse as an integer: "5-Counter" passes,
                    // "A5-Counter" goes to the catch.
                    Convert.ToInt32(id);
                }
                catch (Exception exc)
                {
                    exc.GetBaseException();
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            else
            {
                return;
            }
        
            //再判断数字是否已经存在,校验失败的，将又回到原来的值            
            if (e.Label == tn.Text)
            {
                return;
            }         
            // The text is split at the first dash, so "5-A-B" gives id "5" and name "A-B".
            String strId = e.Label.Substring(0, e.Label.IndexOf("-"));
            String strName = e.Label.Substring(e.Label.IndexOf("-") + 1);
        
            //校验最大长度
            if (strName.Length>textBox_name .MaxLength) 
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_maxlength + textBox_name .MaxLength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                e.Node.BeginEdit();
                return;
            }
            // A changed id must not already be in the table; reusing the node's own id skips this
            // check.
            if (strOldId != strId)
            {
                DataTable dt = database.getTableFromSql("select * from customer_display where customer_display_id=" + strId);
                if (dt.Rows.Count > 0)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.str_id_exist, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
        
            String sqlstr;
            // Updates the row's id and name, then repoints user_workstations from the old id to
            // the new one so references follow the renamed row.
            sqlstr = "update customer_display set customer_display_id=" + strId;
            sqlstr += ",customer_display_name= '" + common.DbFormatStr(strName) + "' where customer_display_id=" + strOldId;
            database.getTableFromSql(sqlstr);
            sqlstr = "update user_workstations set customer_display=" + strId;
            sqlstr += " where customer_display=" + strOldId;
            database.getTableFromSql(sqlstr);
        
            tn.Name = strId;
            tn.Text= tn.Name+"-"+strName;
            textBox_id.Text=strId;
            textBox_name.Text=strName;
            // curNode is set to this node as well, so the next AfterSelect treats it as the node
            // already shown.
            treeView1.SelectedNode = tn;
            curNode = tn;
            e.Node.EndEdit(false);
            label_fullpath.Text = curNode.FullPath;
        }
    
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void cusDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused control. The arguments move
            // forward, only through tab stops, include nested controls and wrap around at the end.
            if (e.KeyData.Equals (Keys.Return ) )
            {
                this.SelectNextControl( this.ActiveControl, true, true, true, true );
            }
        }
    }
}
