/*
 * A Windows Forms editor for the rows of the menu_item_class table, shown as a flat list of root
 * nodes whose Name holds the row's first column (used as item_class_id) and whose Text reads
 * "id-name". The constructor binds the print-group combo from print_class, then loads one node per
 * class row and selects the first. Moving the selection to another node first writes the detail
 * controls back for curNode through saveToTable, then loads the new node's row into those
 * controls. The context menu inserts and deletes classes, and a label edit can change a class's id
 * and name and repoint its menu_item rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyveTix
{
    public class itemClass : Form
    {
        /// <summary>
        /// Node whose row the detail controls currently show; it starts as an empty node with Name
        /// "", so the first save in saveToTable returns at once, and it is set to null while a node
        /// is being deleted.
        /// </summary>
        TreeNode curNode = new TreeNode();

        public itemClass()
        {
            InitializeComponent();
            treeView1.myD1 = new MyTreeView.myMethodDelegate(GetNodeDropMessage);
            // initItem runs before initData because selecting the first node in initData raises
            // AfterSelect, which sets comboBox_print_class.SelectedValue and needs the combo
            // already bound.
            initItem();

            initData();

            // Indexes follow the AddRange order in InitializeComponent, where 2 and 5 are
            // separators and keep no text.
            contextMenuOfTv.Items[0].Text = Properties.Resources.str_insert_node + Properties.Resources.r_itemClass;  //name:miNewNode
            contextMenuOfTv.Items[1].Text = Properties.Resources.str_del_node + Properties.Resources.r_itemClass;  ////name:miDeleteNode
            contextMenuOfTv.Items[3].Text = Properties.Resources.str_expand_node; // "Expand All Nodes"
            contextMenuOfTv.Items[4].Text = Properties.Resources.str_coll_node;   //"Collaspe All Nodes"
            contextMenuOfTv.Items[6].Text = Properties.Resources.str_show_plus;   //"Plus/Minus"
            contextMenuOfTv.Items[7].Text = Properties.Resources.str_show_line;   //"Show Lines"


            textBox_name.TextChanged += new EventHandler(textChanged);
        }

        private void textChanged(object sender,EventArgs e)
        {
        }

        private void initItem()
        {
            groupBox_type.BackColor = Color.FromArgb(109, 199, 153);

            // FullPath joins ancestor texts with this separator; as every node here is a root,
            // label_fullpath ends up showing just the node text, e.g. "5-Drinks".
            treeView1.PathSeparator = "  ->  ";
            ToolTip tp = new ToolTip()
            {
                AutoPopDelay = 6000,      //在显示提示的而持续时间
                InitialDelay = 500,      //之延迟多长时间 毫秒，在显示提示之前
                ReshowDelay = 500,       //鼠标从一个控件移到相邻另一个控件，延迟多少才显示后面控件，单位毫秒。
                ShowAlways = true,       //即使父控件不激活时，是否显示提示,必须要此控件激活
            };
            tp.SetToolTip(textBox_id, "ID");
            tp.SetToolTip(textBox_name, "Name");
            tp.SetToolTip(comboBox_print_class, Properties.Resources.help_itemclass_print);
            tp.SetToolTip(radioButton1,Properties.Resources.help_itemclass_weight);
            tp.SetToolTip(radioButton2, Properties.Resources.help_itemclass_weight);

            this.Text = Properties.Resources.ic_title;
            label_id.Text = Properties.Resources.im_label_id;
            label_name.Text = Properties.Resources.im_label_name;
            label_print_class.Text = Properties.Resources.ic_label_printclass;
            label_discount.Text = Properties.Resources.ic_label_discount;
            label_service.Text = Properties.Resources.ic_label_service;
            groupBox_info.Text = Properties.Resources.im_gb_info;
            groupBox_type.Text = Properties.Resources.ic_gb_type;
            radioButton1.Text = Properties.Resources.ic_rb_1;
            radioButton2.Text = Properties.Resources.ic_rb_2;
            button_close.Text = Properties.Resources.btn_close;
            button_save.Text = Properties.Resources.btn_save;
            label3.Text = Properties.Resources.str_ic_pri;


            DataTable dt = database.getTableFromSql("select * from print_class");
            // With a null or empty print_class table the combo stays unbound, its SelectedValue
            // stays null, and saveToTable then writes print_group=-1.
            if(dt!= null&& dt.Rows.Count>0)
            {
                comboBox_print_class.DataSource = dt;
                comboBox_print_class.DisplayMember = "print_class_name";
                comboBox_print_class.ValueMember = "print_class_id";
            }

        }

        private void initData()
        {
            treeView1.Nodes.Clear();

            DataTable dt = database.getTableFromSql("select * from menu_item_class");
            if (dt != null && dt.Rows.Count > 0)
            {
                // Example: a row whose first column is 5 and item_class_name is "Drinks" becomes a
                // node with Name "5" and Text "5-Drinks"; a clone of it is what gets added to the
                // tree.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TreeNode treeNodeChild = new TreeNode();
                    //分别为子节点TreeNode指定text和value值 

                    treeNodeChild.Name = dt.Rows[i][0].ToString();
                    treeNodeChild.Text = treeNodeChild.Name + "-" + dt.Rows[i]["item_class_name"].ToString();

                    treeView1.Nodes.Add((TreeNode)treeNodeChild.Clone());
                }
            }


            if (treeView1.Nodes.Count > 0)
            {
                // This selection raises AfterSelect, which fills the controls from the first class
                // row.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

          
        }

        public string GetNodeDropMessage(TreeNode nFrom, TreeNode nTo)
        {
            return "";

        }

        /// <summary>
        /// Keeps the rule that controls show curNode's row: a different node triggers a save of the
        /// old one before its own row is loaded.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (curNode != null)
            {
                if (e.Node.Name != curNode.Name || e.Node.Level != curNode.Level)
                {
                    // A -1 from saveToTable puts the selection back on curNode, leaving its
                    // unsaved values on screen.
                    int v = saveToTable();
                    if (v == -1)
                    {
                        treeView1.SelectedNode = curNode;
                        return;
                    }
                }

                // Reselecting the same node, including the revert above raising AfterSelect again,
                // returns without reloading over the controls.
                if (e.Node.Name == curNode.Name && e.Node.Level == curNode.Level)
                {
                    return;
                }
            }

            curNode = e.Node;

            label_fullpath.Text = e.Node.FullPath;

            textBox_id.Text = e.Node.Name;
            string itemname = e.Node.Text;
            // Drops the "id-" prefix: Name "5" and Text "5-Drinks" give Substring(2), which is
            // "Drinks"; this relies on Text starting with Name followed by one separator
            // character.
            itemname = itemname.Substring(e.Node.Name.Length + 1);

            textBox_name.Text = itemname;

            DataTable dt = database.getTableFromSql("select * from menu_item_class where item_class_id=" + curNode.Name);
            if (dt.Rows.Count > 0)
            {
                // Only the text "False" selects radioButton2; any other value, an empty one
                // included, selects radioButton1.
                if (dt.Rows[0]["weight_entry_required"].ToString() == "False")
                {
                    radioButton2.Checked = true;
                    radioButton1.Checked = false;
                }
                else
                {
                    radioButton1.Checked = true;
                    radioButton2.Checked = false;
                }

                int printGroup = database.ParseInt(dt.Rows[0]["print_group"].ToString());
                comboBox_print_class.SelectedValue = printGroup;

                // When SelectedValue does not come back equal to printGroup, as when no print
                // class has that id, the combo is cleared so no other group seems chosen.
                if(!printGroup.Equals(comboBox_print_class.SelectedValue))
                {
                    comboBox_print_class.Text = "";
                    comboBox_print_class.SelectedIndex = -1;
                }

                // Both combos are DropDownList lists holding "0" to "9", so setting Text picks the
                // matching entry.
                comboBox_discount.Text = dt.Rows[0]["discount_itemizer"].ToString();
                comboBox_service.Text = dt.Rows[0]["service_itemizer"].ToString();

                try
                {
                    // Stored values above 9 pick the last entry, e.g. 12 shows as "9"; a value
                    // that int.Parse rejects lands in the catch, which also skips the service
                    // check when discount fails.
                    if(int.Parse(dt.Rows[0]["discount_itemizer"].ToString()) > 9)
                    {
                        comboBox_discount.SelectedIndex = comboBox_discount.Items.Count - 1;
                    }
                    if (int.Parse(dt.Rows[0]["service_itemizer"].ToString()) > 9)
                    {
                        comboBox_service.SelectedIndex = comboBox_service.Items.Count - 1;
                    }
                }catch(Exception e1)
                {
                    e1.GetBaseException();
                }

            }

        }

        //select the node under the cursor on right click
        void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Selecting the node under the cursor lets the context menu act on it; clicking empty
            // space gives null from GetNodeAt and clears the selection, and a new selection raises
            // AfterSelect, saving the previous node.
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = sender as TreeView;
                Point point = tv.PointToClient(Control.MousePosition);
                TreeNode tn = tv.GetNodeAt(point);
                treeView1.SelectedNode = tn;
            }
        }

        //新建节点
        private void miNewNode_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            string sql = "";
            Microsoft.Data.Odbc.OdbcConnection conn = database.openConnection();

            // Default base for database.getId when there is no selected node or its Name is not a
            // number; either case throws into the catch below and keeps 1.
            int prntId = 1;

            try {
                prntId = Convert.ToInt32(tn.Name);
            }
            catch (Exception ee)
            {
                ee.GetBaseException();
            }

            // A -1 from database.getId stops here before any insert.
            int id = database.getId("menu_item_class", "item_class_id", prntId);
            if (id == -1)
            {
                return;
            }

            // The new row takes the r_itemClass resource text as its name and 0 for both
            // itemizers.
            sql = "insert into menu_item_class(item_class_id,item_class_name,discount_itemizer,service_itemizer)";
            sql += " values('" + id + "','" + Properties.Resources.r_itemClass + "',0,0)";

            try
            {
                Microsoft.Data.Odbc.OdbcCommand cmd = new Microsoft.Data.Odbc.OdbcCommand(sql, conn);
                cmd.ExecuteNonQuery();

                cmd.Dispose();

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (id != -1)
            {
                // The node is added as a root and selected, and the AfterSelect this raises saves
                // the previous node and loads the new row.
                TreeNode tnNew = new TreeNode(Properties.Resources.r_itemClass);
                tnNew.Name = id.ToString();
                tnNew.Text = id + "-" + Properties.Resources.r_itemClass;
                treeView1.Nodes.Add(tnNew);

                treeView1.SelectedNode = tnNew;
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        //删除节点
        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null)
            {
                return;
            }
            if (MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The row is deleted before the node goes, and the node's Name is still read
                // afterwards for the menu_item update.
                database.getTableFromSql("delete from menu_item_class where item_class_id=" + tn.Name);

                // curNode is cleared before Remove so that any AfterSelect raised by the removal
                // skips saveToTable and does not write the deleted row back.
                curNode = null;
                tn.Remove();

                // Items of the deleted class are moved to class_id -1.
                database.getTableFromSql("update menu_item set class_id=-1" + " where class_id=" + tn.Name);

                if (treeView1.Nodes.Count == 0)
                {
                    label_fullpath.Text = "";
                    curNode = null;
                }
            }
        }

        //展开所有节点
        private void miExpandAll_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }
        //收起所有节点
        private void miCollaspeAll_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }
        //加/减号
        private void miShowPlusMinus_Click(object sender, EventArgs e)
        {
            miShowPlusMinus.Checked = !miShowPlusMinus.Checked;
            treeView1.ShowPlusMinus = miShowPlusMinus.Checked;
        }
        //连线
        private void miShowLine_Click(object sender, EventArgs e)
        {
            miShowLine.Checked = !miShowLine.Checked;
            treeView1.ShowLines = miShowLine.Checked;
        }

        /// <summary>
        /// Builds one UPDATE from the controls for curNode's id and runs it, then brings the node's
        /// Name, Text and the path label in line; it returns 0 on every path shown.
        /// </summary>
        private int saveToTable()
        {
            // 把界面数据保存到数据库
            if (curNode == null)
            {
                label_fullpath.Text = "";
                return 0;
            }

            int ret = 0;
            string idOld = curNode.Name;

            // An empty Name is the placeholder node from the field initializer, which has no row
            // to update.
            if (curNode.Name == "")
            {
                return 0;
            }

            string sql = "update menu_item_class set item_class_name='";

            // The name passes through common.DbFormatStr before it is placed between quotes.
            sql += common.DbFormatStr(textBox_name.Text) + "',";

            // A null SelectedValue is stored as -1, the same value AfterSelect treats as having no
            // matching print group.
            if (comboBox_print_class.SelectedValue != null)
            {
                sql += " print_group=" + comboBox_print_class.SelectedValue + ",";
            }
            else
            {
                sql += " print_group=-1,";
            }

            int discount=0;
            int service=0;

            // TryParse leaves discount at 0 on bad text, while Convert.ToInt32 throws on empty or
            // non-numeric text and the catch keeps service at 0; e.g. both combos empty write 0
            // and 0.
            try
            {
                int.TryParse(comboBox_discount.Text, out discount);
                service = Convert.ToInt32(comboBox_service.Text);
            }catch(Exception e)
            {
                e.GetBaseException();
            }

            sql += " discount_itemizer=" + discount + ",";
            sql += " service_itemizer=" + service + ",";

            // radioButton1 stores 1 and radioButton2 stores 0, matching the "False" test in
            // AfterSelect.
            if (radioButton1.Checked)
            {
                sql += " weight_entry_required=" + 1;
            }
            else if (radioButton2.Checked)
            {
                sql += " weight_entry_required=" + 0;
            }

            // idOld is curNode.Name from before the update, so the WHERE hits the existing row
            // even if Name changes below.
            sql += " where item_class_id=" + idOld;

            database.getTableFromSql(sql);

            if (curNode.Name != textBox_id.Text)
            {
                curNode.Name = textBox_id.Text;
            }

            // Text is rebuilt as "Name-name" so the prefix stripping in AfterSelect still works on
            // the next load.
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
        /// Accepts a label only in the form "id-name" with a numeric id before the first '-'; a bad
        /// label cancels the edit and reopens the editor on the node.
        /// </summary>
        void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode tn = e.Node;
            string old_id = tn.Name;
            string new_id;

            // A null Label means the user left the edit without changing it, so nothing is saved.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    try
                    {
                        // An index of 0 or below rejects both a label with no '-' and one starting
                        // with '-', which would leave the id empty.
                        if (e.Label.IndexOf('-') <= 0)
                        {
                            MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                        new_id = e.Label.Substring(0, e.Label.IndexOf('-'));
                        // Used only as a check: "12-Soup" passes with id "12", while "ab-Soup"
                        // throws into the catch.
                        Convert.ToInt32(new_id);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();

                        e1.GetBaseException();
                        return;
                    }

                }
                else
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            else
            {
                return;
            }

            if (e.Label == tn.Text)
            {
                return;
            }
            new_id = e.Label.Substring(0, e.Label.IndexOf('-'));
            string nodeContent = e.Label.Substring(e.Label.IndexOf('-') + 1);

            // The name part is held to textBox_name.MaxLength, set to 30 in InitializeComponent.
            if (nodeContent.Length > textBox_name.MaxLength)
            {
                MessageBox.Show(Properties.Resources.str_note_maxlength + textBox_name.MaxLength, Properties.Resources.login_note , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                e.Node.BeginEdit();
                return;
            }

            // A changed id that already has a row is refused, so two classes cannot share an id.
            if (old_id != new_id)
            {
                DataTable dt = database.getTableFromSql("select * from menu_item_class where item_class_id=" + new_id);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show(Properties.Resources.str_id_exist, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }

            // The class row is updated first, then every menu_item pointing at the old id is moved
            // to the new one.
            database.getTableFromSql("update menu_item_class set item_class_id=" + new_id +
                ",item_class_name= '" + common.DbFormatStr(nodeContent) + "' where item_class_id=" + old_id);

            database.getTableFromSql("update menu_item set class_id=" + new_id +
                " where class_id=" + old_id);

            // Node, text boxes and curNode are set directly to the saved values so the form and
            // the tree agree without a reload.
            tn.Name = new_id;
            tn.Text = tn.Name + "-" + nodeContent;

            textBox_id.Text = new_id;
            textBox_name.Text = nodeContent;
            treeView1.SelectedNode = tn;
            curNode = tn;

            e.Node.EndEdit(false);
            label_fullpath.Text = curNode.FullPath;
        }

        //双击，编辑标签
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
          

            // Double-click opens the label editor only on a collapsed node.
            if (!e.Node.IsExpanded)
            {
                e.Node.BeginEdit();
            }
            
        }

        //当在树中按下F2可编辑树节点标签
        private void itemClass_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees these keys before the
            // focused control.
            if (e.KeyData.Equals(Keys.F2))
            {
                if (curNode != null)
                {
                    curNode.BeginEdit();
                }
            }

            if (e.KeyData.Equals(Keys.Return))
            {

                // Enter moves focus forward to the next tab stop, looking into nested controls and
                // wrapping past the last.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

        }

        private System.ComponentModel.IContainer components;
        private MyTreeView treeView1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox_type;
        private System.Windows.Forms.GroupBox groupBox_info;
        private System.Windows.Forms.ComboBox comboBox_print_class;
        private System.Windows.Forms.Label label_print_class;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
        private System.Windows.Forms.ToolStripMenuItem miNewNode;
        private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
        private ToolStripSeparator Misep1;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
        private ToolStripSeparator MiSep2;
        private System.Windows.Forms.ToolStripMenuItem miShowPlusMinus;
        private System.Windows.Forms.ToolStripMenuItem miShowLine;
        private Label label_fullpath;
        private Label label_discount;
        private Label label_service;
        private Label label3;
        /// <summary>
        /// Discount and service combos list only "0" to "9"; AfterSelect maps larger stored values
        /// to the last entry.
        /// </summary>
        private ComboBox comboBox_discount;
        private ComboBox comboBox_service;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context menu order set here fixes the Items indexes the constructor relies on, and
        /// the event wiring here connects the tree, buttons and menu items to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox_type = new System.Windows.Forms.GroupBox();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.comboBox_service = new System.Windows.Forms.ComboBox();
            this.comboBox_discount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_service = new System.Windows.Forms.Label();
            this.label_discount = new System.Windows.Forms.Label();
            this.comboBox_print_class = new System.Windows.Forms.ComboBox();
            this.label_print_class = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowPlusMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowLine = new System.Windows.Forms.ToolStripMenuItem();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.treeView1 = new MyTreeView();
            this.groupBox_type.SuspendLayout();
            this.groupBox_info.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(449, 61);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(129, 21);
            this.textBox_name.TabIndex = 2;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(265, 61);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(113, 21);
            this.textBox_id.TabIndex = 1;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(225, 64);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 2;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(400, 64);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称:";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(27, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(49, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "称重";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(27, 46);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(61, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "非称重";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox_type
            // 
            this.groupBox_type.Controls.Add(this.radioButton2);
            this.groupBox_type.Controls.Add(this.radioButton1);
            this.groupBox_type.Location = new System.Drawing.Point(50, 46);
            this.groupBox_type.Name = "groupBox_type";
            this.groupBox_type.Size = new System.Drawing.Size(220, 81);
            this.groupBox_type.TabIndex = 0;
            this.groupBox_type.TabStop = false;
            this.groupBox_type.Text = "类型";
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_info.Controls.Add(this.comboBox_service);
            this.groupBox_info.Controls.Add(this.comboBox_discount);
            this.groupBox_info.Controls.Add(this.label3);
            this.groupBox_info.Controls.Add(this.label_service);
            this.groupBox_info.Controls.Add(this.label_discount);
            this.groupBox_info.Controls.Add(this.comboBox_print_class);
            this.groupBox_info.Controls.Add(this.groupBox_type);
            this.groupBox_info.Controls.Add(this.label_print_class);
            this.groupBox_info.Location = new System.Drawing.Point(217, 97);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(646, 478);
            this.groupBox_info.TabIndex = 3;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // comboBox_service
            // 
            this.comboBox_service.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_service.FormattingEnabled = true;
            this.comboBox_service.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox_service.Location = new System.Drawing.Point(296, 195);
            this.comboBox_service.Name = "comboBox_service";
            this.comboBox_service.Size = new System.Drawing.Size(85, 23);
            this.comboBox_service.TabIndex = 12;
            // 
            // comboBox_discount
            // 
            this.comboBox_discount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_discount.FormattingEnabled = true;
            this.comboBox_discount.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox_discount.Location = new System.Drawing.Point(296, 165);
            this.comboBox_discount.Name = "comboBox_discount";
            this.comboBox_discount.Size = new System.Drawing.Size(85, 23);
            this.comboBox_discount.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(396, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(231, 90);
            this.label3.TabIndex = 10;
            this.label3.Text = "当“可使用折扣权限”低于“折扣”管理中\r\n所有折扣的“打折权限”时，属于该类别的\r\n菜品则不能打折。只有当“可使用折扣权限”\r\n高于“折扣”管理中某个折扣的“打折权限”\r\n时，属于该类别的菜品则可以使用该折扣.\r\n服务费权限与折扣相同。";
            // 
            // label_service
            // 
            this.label_service.AutoSize = true;
            this.label_service.Location = new System.Drawing.Point(47, 197);
            this.label_service.Name = "label_service";
            this.label_service.Size = new System.Drawing.Size(106, 15);
            this.label_service.TabIndex = 9;
            this.label_service.Text = "可使用服务费权限:";
            // 
            // label_discount
            // 
            this.label_discount.AutoSize = true;
            this.label_discount.Location = new System.Drawing.Point(47, 168);
            this.label_discount.Name = "label_discount";
            this.label_discount.Size = new System.Drawing.Size(94, 15);
            this.label_discount.TabIndex = 7;
            this.label_discount.Text = "可使用折扣权限:";
            // 
            // comboBox_print_class
            // 
            this.comboBox_print_class.FormattingEnabled = true;
            this.comboBox_print_class.Location = new System.Drawing.Point(178, 289);
            this.comboBox_print_class.Name = "comboBox_print_class";
            this.comboBox_print_class.Size = new System.Drawing.Size(121, 23);
            this.comboBox_print_class.TabIndex = 3;
            // 
            // label_print_class
            // 
            this.label_print_class.AutoSize = true;
            this.label_print_class.Location = new System.Drawing.Point(47, 292);
            this.label_print_class.Name = "label_print_class";
            this.label_print_class.Size = new System.Drawing.Size(46, 15);
            this.label_print_class.TabIndex = 6;
            this.label_print_class.Text = "打印组:";
            // 
            // button_save
            // 
            this.button_save.BackgroundImage = global::CyveTix.Properties.Resources.save;
            this.button_save.Location = new System.Drawing.Point(597, 53);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(98, 38);
            this.button_save.TabIndex = 4;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.BackgroundImage = global::CyveTix.Properties.Resources.common_close;
            this.button_close.Location = new System.Drawing.Point(703, 52);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(60, 38);
            this.button_close.TabIndex = 5;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miDeleteNode,
            this.Misep1,
            this.miExpandAll,
            this.miCollaspeAll,
            this.MiSep2,
            this.miShowPlusMinus,
            this.miShowLine});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(162, 148);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(161, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(161, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // Misep1
            // 
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new System.Drawing.Size(158, 6);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(161, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(161, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);
            // 
            // MiSep2
            // 
            this.MiSep2.Name = "MiSep2";
            this.MiSep2.Size = new System.Drawing.Size(158, 6);
            // 
            // miShowPlusMinus
            // 
            this.miShowPlusMinus.Checked = true;
            this.miShowPlusMinus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowPlusMinus.Name = "miShowPlusMinus";
            this.miShowPlusMinus.Size = new System.Drawing.Size(161, 22);
            this.miShowPlusMinus.Text = "显示加减号(&P)";
            this.miShowPlusMinus.Click += new System.EventHandler(this.miShowPlusMinus_Click);
            // 
            // miShowLine
            // 
            this.miShowLine.Checked = true;
            this.miShowLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowLine.Name = "miShowLine";
            this.miShowLine.Size = new System.Drawing.Size(161, 22);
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
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 80);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(185, 512);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // itemClass
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::CyveTix.Properties.Resources.common_bkg;
            this.ClientSize = new System.Drawing.Size(875, 594);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "itemClass";
            this.Text = "itemManage";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemClass_KeyDown);
            this.groupBox_type.ResumeLayout(false);
            this.groupBox_type.PerformLayout();
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.contextMenuOfTv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
