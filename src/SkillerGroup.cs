/*
 * A WinForms dialog shows each row of the skiller_group table as a top-level tree node and lets
 * the user rename, add and delete groups. Each node's Name holds group_id and its Text is
 * "id-name". Selection drives the editing cycle: when the user moves to a different node,
 * AfterSelect first writes the name box back for the previous node through saveToTable, then loads
 * the new node into the id and name boxes. The curNode field is shared by the select, save and
 * delete handlers and records which node the boxes currently belong to.
 */
namespace CyveTix {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class SkillerGroup : Form {
        private IContainer components;
        private Button button_delete;
        private Button button_add;
        private Label label_fullpath;
        private Button button_close;
        private Button button_save;
        private Label label_name;
        private Label label_id;
        private TextBox textBox_id;
        private TextBox textBox_name;
        private MyTreeView treeView1;
        /// <summary>
        /// Starts as an empty node whose Name is empty, so the first AfterSelect calls saveToTable,
        /// which writes nothing because of its empty-Name check; null means no node's edits are
        /// pending.
        /// </summary>
        TreeNode curNode = new TreeNode();
        public SkillerGroup()
        {
            InitializeComponent();
            treeView1.myD1 = new MyTreeView.myMethodDelegate(GetNodeDropMessage);
            initItem();
            initData();
        }

        public string GetNodeDropMessage(TreeNode nFrom, TreeNode nTo)
        {
            return "";
        }
        private void initItem()
        {
            // FullPath, shown in label_fullpath, joins node texts with this separator, but every
            // node here is a root, so FullPath is just the node's text.
            treeView1.PathSeparator = "  ->  ";
           
            this.Text = Properties.Resources.main_btn_skiller_group;
            label_id.Text = Properties.Resources.im_label_id;
            label_name.Text = Properties.Resources.im_label_name;
            button_close.Text = Properties.Resources.btn_close;
            button_save.Text = Properties.Resources.btn_save;

            // Wired to MouseClick rather than Click, so these run only for mouse clicks and not
            // for keyboard activation of the buttons.
            button_add.MouseClick += this.miNewNode_Click;
            button_delete.MouseClick += this.miDeleteNode_Click;
            
        }
        private void initData()
        {
            treeView1.Nodes.Clear();
            try
            {
                // Each row becomes one root node; for example, group_id 3 with group_name "A"
                // gives Name "3" and Text "3-A".
                DataTable table_sk_grp = database.getTableFromSql("select * from skiller_group");
                if (table_sk_grp != null)
                {
                    if (table_sk_grp.Rows.Count > 0)
                    {
                        for (int i = 0; i < table_sk_grp.Rows.Count; i++)
                        {
                            TreeNode groupNode = new TreeNode();
                            groupNode.Name = table_sk_grp.Rows[i]["group_id"].ToString();
                            groupNode.Text = groupNode.Name + "-" + table_sk_grp.Rows[i]["group_name"].ToString();
                            treeView1.Nodes.Add((TreeNode)groupNode.Clone());
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception while loading is shown as a warning, and the tree keeps whatever
                // nodes were added before the failure.
                MessageBox.Show(e.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (treeView1.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which fills the text boxes for the
                // first group.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

        }
        
        /// <summary>
        /// The node is compared by Name and Level rather than by reference. A different node causes
        /// a save first, and a -1 result reverts the selection. The name is then recovered by
        /// cutting "id-" off the text: Text "3-A" with Name "3" gives Substring(2), which is "A".
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(curNode != null)
            {
                if (e.Node.Name != curNode.Name || e.Node.Level != curNode.Level)
                {
                    if (saveToTable() == -1)
                    {
                        // Reassigning the selection raises AfterSelect again, and that call finds
                        // curNode equal and returns at the equality check.
                        treeView1.SelectedNode = curNode;
                        return;
                    }
                }
                if(e.Node.Name == curNode.Name && e.Node.Level == curNode.Level)
                {
                    return;
                }
            }
            curNode = e.Node;
            label_fullpath.Text = e.Node.FullPath;
            textBox_id.Text = e.Node.Name;
            string name = e.Node.Text;
            name = name.Substring(e.Node.Name.Length + 1);
            textBox_name.Text = name;
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeView treeview = (TreeView)sender;
                Point p = treeview.PointToClient(MousePosition);
                // GetNodeAt returns null over empty space, so a right-click there clears the
                // selection.
                TreeNode node = treeview.GetNodeAt(p);
                treeView1.SelectedNode = node;
            }
        }

        /// <summary>
        /// The selected node's group_id is passed to database.getId as a starting value. With no
        /// selection or a non-numeric Name, the conversion throws and the swallowed exception
        /// leaves the default of 1. A result of -1 aborts before any insert.
        /// </summary>
        private void miNewNode_Click(object sender, EventArgs e)
        {
            TreeNode nSelect = treeView1.SelectedNode;
            
            string strSql = "";

            Microsoft.Data.Odbc.OdbcConnection myConnection = database.openConnection();

            int grp_id = 1;
            try
            {
                grp_id = Convert.ToInt32(nSelect.Name);
            }
            catch(Exception ee)
            {
                ee.GetBaseException();
            }


            int id =database.getId("skiller_group", "group_id", grp_id);

            if (id == -1)
            {
                return;
            }

            strSql = "insert into skiller_group(group_id,group_name)";
            // The new row's name is the same resource string used as the window title.
            strSql += " values('" + id + "','" + Properties.Resources.main_btn_skiller_group+ "')";
            try
            {
                Microsoft.Data.Odbc.OdbcCommand mycomm = new Microsoft.Data.Odbc.OdbcCommand(strSql, myConnection);
                mycomm.ExecuteNonQuery();
                mycomm.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (id != -1)
            {
                TreeNode groupNode = new TreeNode(Properties.Resources.main_btn_skiller_group);
                groupNode.Name = id.ToString();
                groupNode.Text = id + "-" + Properties.Resources.main_btn_skiller_group;
                treeView1.Nodes.Add(groupNode);
                // Selecting the new node raises AfterSelect, which saves the previously current
                // node before loading this one.
                treeView1.SelectedNode = groupNode;
            }
        }
        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            TreeNode nSelect = treeView1.SelectedNode;
            if (nSelect == null)
            {
                return;
            }

            // Group "0" is refused outright, and the next check refuses any group still referenced
            // by employee.skiller_group_id.
            if(nSelect.Name == "0")
            {
                MessageBox.Show(Properties.Resources.cc_note_notdel, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if(database.isFKUsed("employee", "skiller_group_id", int.Parse(nSelect.Name)))
            {
                MessageBox.Show(Properties.Resources.str_fk_cannot_delete, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult res = MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                database.getTableFromSql("delete from skiller_group where group_id=" + nSelect.Name);
                // Clearing curNode before Remove means any selection change caused by the removal
                // loads the next node without writing the removed group back.
                curNode = null;
                nSelect.Remove();
                if (treeView1.Nodes.Count == 0)
                {
                    label_fullpath.Text = "";
                    curNode = null;
                }
            }
        }

        /// <summary>
        /// The UPDATE uses curNode's Name from before any change, then the node's Name and Text are
        /// brought in line with the boxes. The return value rt stays 0 on every path shown.
        /// </summary>
        private int saveToTable()
        {
            if(curNode == null)
            {
                label_fullpath.Text = "";
                return 0;
            }
            int rt = 0;
            string id = curNode.Name;
            // An empty Name marks the initial placeholder node, which has no row to update.
            if (curNode.Name == "")
                return  0;
            //修改数据
            database.getTableFromSql("update skiller_group set group_name='" + common.DbFormatStr(textBox_name.Text) + "'" +
                " where group_id=" + id);
            //id有调整
            if (curNode.Name != textBox_id.Text)
            {
                curNode.Name = textBox_id.Text;
               
            }
            // The text is rebuilt as "id-name"; for example, Name "3" with name box "B" gives
            // "3-B".
            if (curNode.Text != curNode.Name +"-"+ textBox_name.Text)
            {
                curNode.Text = curNode.Name + "-" + textBox_name.Text;
                
            }
            label_fullpath.Text = curNode.FullPath;
            return rt;
        }

        

        private void button_save_Click(object sender, EventArgs e)
        {
            saveToTable();
            
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// textBox_id is read-only, so the id changes only through code, and textBox_name accepts
        /// at most 30 characters. The tree has LabelEdit enabled, so node texts can also be edited
        /// in place.
        /// </summary>
        private void InitializeComponent()
        {
            button_delete = new System.Windows.Forms.Button();
            button_add = new System.Windows.Forms.Button();
            label_fullpath = new System.Windows.Forms.Label();
            button_close = new System.Windows.Forms.Button();
            button_save = new System.Windows.Forms.Button();
            label_name = new System.Windows.Forms.Label();
            label_id = new System.Windows.Forms.Label();
            textBox_id = new System.Windows.Forms.TextBox();
            textBox_name = new System.Windows.Forms.TextBox();
            treeView1 = new MyTreeView();
            this.SuspendLayout();
            //
            // button_delete
            //
            button_delete.BackColor = System.Drawing.Color.Transparent;
            button_delete.BackgroundImage = global::CyveTix.Properties.Resources.item_delete_2;
            button_delete.FlatAppearance.BorderSize = 0;
            button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button_delete.Location = new System.Drawing.Point(365, 44);
            button_delete.Name = "button_delete";
            button_delete.Size = new System.Drawing.Size(94, 32);
            button_delete.TabIndex = 24;
            button_delete.Text = "  删除";
            button_delete.UseVisualStyleBackColor = false;
            //
            // button_add
            //
            button_add.BackColor = System.Drawing.Color.Transparent;
            button_add.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            button_add.FlatAppearance.BorderSize = 0;
            button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button_add.Location = new System.Drawing.Point(268, 44);
            button_add.Name = "button_add";
            button_add.Size = new System.Drawing.Size(94, 32);
            button_add.TabIndex = 23;
            button_add.Text = "  新增";
            button_add.UseVisualStyleBackColor = false;
            //
            // label_fullpath
            //
            label_fullpath.AutoSize = true;
            label_fullpath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            label_fullpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label_fullpath.Location = new System.Drawing.Point(41, 10);
            label_fullpath.Name = "label_fullpath";
            label_fullpath.Size = new System.Drawing.Size(35, 15);
            label_fullpath.TabIndex = 18;
            label_fullpath.Text = "path:";
            //
            // button_close
            //
            button_close.Location = new System.Drawing.Point(800, 70);
            button_close.Name = "button_close";
            button_close.Size = new System.Drawing.Size(75, 38);
            button_close.TabIndex = 22;
            button_close.Text = "关闭";
            button_close.UseVisualStyleBackColor = true;
            button_close.Click += new System.EventHandler(this.button_close_Click);
            //
            // button_save
            //
            button_save.Location = new System.Drawing.Point(800, 29);
            button_save.Name = "button_save";
            button_save.Size = new System.Drawing.Size(75, 36);
            button_save.TabIndex = 21;
            button_save.Text = "保存";
            button_save.UseVisualStyleBackColor = true;
            button_save.Click += new System.EventHandler(this.button_save_Click);
            //
            // label_name
            //
            label_name.AutoSize = true;
            label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label_name.Location = new System.Drawing.Point(470, 133);
            label_name.Name = "label_name";
            label_name.Size = new System.Drawing.Size(36, 15);
            label_name.TabIndex = 19;
            label_name.Text = "名称:";
            //
            // label_id
            //
            label_id.AutoSize = true;
            label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label_id.Location = new System.Drawing.Point(265, 133);
            label_id.Name = "label_id";
            label_id.Size = new System.Drawing.Size(21, 15);
            label_id.TabIndex = 20;
            label_id.Text = "ID:";
            //
            // textBox_id
            //
            textBox_id.Location = new System.Drawing.Point(305, 130);
            textBox_id.Name = "textBox_id";
            textBox_id.ReadOnly = true;
            textBox_id.Size = new System.Drawing.Size(137, 21);
            textBox_id.TabIndex = 16;
            //
            // textBox_name
            //
            textBox_name.Location = new System.Drawing.Point(519, 130);
            textBox_name.MaxLength = 30;
            textBox_name.Name = "textBox_name";
            textBox_name.Size = new System.Drawing.Size(175, 21);
            textBox_name.TabIndex = 17;
            //
            // treeView1
            //
            treeView1.AllowDrop = true;
            treeView1.HideSelection = false;
            treeView1.LabelEdit = true;
            treeView1.Location = new System.Drawing.Point(13, 29);
            treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(233, 566);
            treeView1.TabIndex = 15;
            treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            //
            // SkillerGroup
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(889, 605);
            this.Controls.Add(button_delete);
            this.Controls.Add(button_add);
            this.Controls.Add(label_fullpath);
            this.Controls.Add(button_close);
            this.Controls.Add(button_save);
            this.Controls.Add(label_name);
            this.Controls.Add(label_id);
            this.Controls.Add(textBox_id);
            this.Controls.Add(textBox_name);
            this.Controls.Add(treeView1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SkillerGroup";
            this.Text = "SkillerGroup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
