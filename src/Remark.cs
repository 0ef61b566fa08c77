/*
 * A Windows Forms editor for a two-level tree of remark groups and the remark items inside them,
 * backed by the remark_group and remark_item tables. Root nodes are groups and level-1 nodes are
 * items; each node's Name holds its database id and its Text reads "id-name". Selecting a node
 * loads its name and, for groups, the remark_type bit flags into the detail controls; moving to
 * another node first writes the previous node's edits back through saveToTable. Buttons insert
 * items or groups with ids from database.getId or delete nodes, and in-place label edits can
 * rename a node and change its id. curNode is shared by the selection, save, delete and label-edit
 * handlers and marks the node whose details are on screen.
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
    /// <summary>
    /// Form that shows remark groups and items as a tree beside a detail panel for the selected
    /// node.
    /// </summary>
    public class Remark : Form
    {
        /// <summary>
        /// Dispose releases this only when it is non-null; the InitializeComponent shown here does
        /// not assign it.
        /// </summary>
        private IContainer components;
        private Button button_delete;
        private Button button_addone;
        private Button button_add;
        private Button button_close;
        private Button button_save;
        private Label label_name;
        private Label label_id;
        private TextBox textBox_id;
        private Label label_fullpath;
        private TextBox textBox_name;
        /// <summary>
        /// Tree control whose myD1 delegate is pointed at MoveItemToGroup in the constructor.
        /// </summary>
        private MyTreeView treeView1;
        private CheckBox checkBox_preorder;
        private CheckBox checkBox_choose_skiller;
        private CheckBox checkBox_opentable;
        private GroupBox groupBox_info;
        private CheckBox checkBox_change_seller;
        private CheckBox checkBox_delete;

        /// <summary>
        /// Starts as an empty node whose Name is "". On the first selection the names differ, so
        /// saveToTable runs, sees the empty Name and returns 0, and the selection goes ahead.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        /// <summary>
        /// These five values are single bits that are OR-ed into remark_type. For example, open
        /// table plus delete is 1 | 8 = 9.
        /// </summary>
        private int nTypeOpenTable = 1;
        private int nTypeChooseSkiller = 2;
        private int nTypePreorder = 4;
        private int nTypeDelete = 8;
        private int nTypeChangeSeller = 16;

        /// <summary>
        /// InitializeComponent has to run first because initItem and initData use the controls it
        /// creates. TextChanged is hooked only after initData has filled the tree.
        /// </summary>
        public Remark()
        {
            InitializeComponent();
            this.treeView1.myD1 = new MyTreeView.myMethodDelegate(this.MoveItemToGroup);
            this.initItem();
            this.initData();
            this.textBox_name.TextChanged += new EventHandler(this.textChanged);
        }

        private void textChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the designer captions with resource strings. The add, delete and add-group
        /// buttons are wired to MouseClick rather than Click, so they respond to mouse clicks.
        /// </summary>
        private void initItem()
        {
            // FullPath, shown in label_fullpath, joins the group and item texts with this
            // separator, e.g. "3-Drinks  ->  12-No ice".
            this.treeView1.PathSeparator = "  ->  ";
            this.Text = Properties.Resources.main_btn_remark;
            this.label_id.Text = Properties.Resources.im_label_id;
            this.label_name.Text = Properties.Resources.im_label_name;
            this.groupBox_info.Text = Properties.Resources.im_gb_info;
            this.button_close.Text = Properties.Resources.btn_close;
            this.button_save.Text = Properties.Resources.btn_save;
            this.button_add.MouseClick += new MouseEventHandler(this.miNewNode_Click);
            this.button_delete.MouseClick += new MouseEventHandler(this.miDeleteNode_Click);
            this.button_addone.MouseClick += new MouseEventHandler(this.miNewGroup_Click);
            this.button_add.Text = Properties.Resources.btn_remark_item;
            this.button_addone.Text = Properties.Resources.btn_remark_group;
        }

        /// <summary>
        /// Public helper that moves the three action buttons to fixed left offsets and turns on
        /// in-place label editing.
        /// </summary>
        public void MoveLocation()
        {
            this.button_add.Left = 120;
            this.button_addone.Left = 20;
            this.button_delete.Left = 220;
            this.treeView1.LabelEdit = true;
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It runs one query for the groups and then one query per
        /// group for that group's items. The first column is the id and the second is the display
        /// name.
        /// </summary>
        private void initData()
        {
            this.treeView1.Nodes.Clear();
            DataTable table = database.getTableFromSql("select * from remark_group");
            if ((table != null) && (table.Rows.Count > 0))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    // The id is kept in Name. Other handlers treat Name as the key in SQL and
                    // strip "Name-" from Text to recover the bare name.
                    node.Name = table.Rows[i][0].ToString();
                    node.Text = node.Name + "-" + table.Rows[i][1].ToString();
                    node.ImageIndex = 0;
                    DataTable itemTable = database.getTableFromSql("select * from remark_item" + " WHERE remark_group_id=" + table.Rows[i][0].ToString());
                    if ((itemTable != null) && (itemTable.Rows.Count > 0))
                    {
                        for (int j = 0; j < itemTable.Rows.Count; j++)
                        {
                            TreeNode itemNode = new TreeNode();
                            itemNode.Name = itemTable.Rows[j][0].ToString();
                            itemNode.Text = itemNode.Name + "-" + itemTable.Rows[j][1].ToString();
                            itemNode.ImageIndex = 1;
                            // Clone copies the node, and for a group its children too, so the copy
                            // is what ends up in the tree rather than the local variable.
                            node.Nodes.Add((TreeNode)itemNode.Clone());
                        }
                    }
                    this.treeView1.Nodes.Add((TreeNode)node.Clone());
                }
            }
            // Selecting the first group fills the detail panel whenever at least one group exists.
            if (this.treeView1.Nodes.Count > 0)
            {
                this.treeView1.SelectedNode = this.treeView1.Nodes[0];
            }
        }

        /// <summary>
        /// Called through the tree's myD1 delegate with a source and a target node. Only item nodes
        /// (Level 1) are reassigned in remark_item to the target's id. Group nodes cause no
        /// database change, and the return value is "" in both cases.
        /// </summary>
        public string MoveItemToGroup(TreeNode nFrom, TreeNode nTo)
        {
            if (nFrom.Level == 1)
            {
                database.getTableFromSql("update remark_item set remark_group_id=" + nTo.Name + " where remark_item_id = " + nFrom.Name);
            }
            return "";
        }

        /// <summary>
        /// Enforces save-before-leave. If saving the old node fails, the selection is put back;
        /// reselecting the node that is already current does nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.curNode != null)
            {
                // saveToTable returns -1 only when the name box is blank. Setting SelectedNode
                // back to curNode raises this handler again with a matching Name and Level, and
                // that call stops at the next check.
                if (((e.Node.Name != this.curNode.Name) || (e.Node.Level != this.curNode.Level)) && (this.saveToTable() == -1))
                {
                    this.treeView1.SelectedNode = this.curNode;
                    return;
                }
                if ((e.Node.Name == this.curNode.Name) && (e.Node.Level == this.curNode.Level))
                {
                    return;
                }
            }
            this.curNode = e.Node;
            this.label_fullpath.Text = e.Node.FullPath;
            this.textBox_id.Text = e.Node.Name;
            string name = e.Node.Text;
            // Removes the id and the hyphen from Text. With Name "12" and Text "12-No ice",
            // Substring(3) gives "No ice".
            name = name.Substring(e.Node.Name.Length + 1);
            this.textBox_name.Text = name;
            // The flag checkboxes and their group box are meaningful only for groups, so they are
            // hidden for items.
            if (e.Node.Level == 0)
            {
                this.groupBox_info.Visible = true;
                this.checkBox_opentable.Visible = true;
                this.checkBox_choose_skiller.Visible = true;
                this.checkBox_preorder.Visible = true;
                this.checkBox_delete.Visible = true;
                this.checkBox_change_seller.Visible = true;
            }
            else
            {
                this.groupBox_info.Visible = false;
                this.checkBox_opentable.Visible = false;
                this.checkBox_choose_skiller.Visible = false;
                this.checkBox_preorder.Visible = false;
                this.checkBox_delete.Visible = false;
                this.checkBox_change_seller.Visible = false;
            }
            if (e.Node.Level == 0)
            {
                DataTable table = database.getTableFromSql("select * from remark_group where remark_group_id=" + this.curNode.Name);
                if (table.Rows.Count > 0)
                {
                    // Decodes the stored flags. For example, remark_type 9 checks open table and
                    // delete and clears the other three boxes.
                    int remarkType = database.ParseInt(table.Rows[0]["remark_type"].ToString());
                    this.checkBox_opentable.Checked = (remarkType & this.nTypeOpenTable) > 0;
                    this.checkBox_choose_skiller.Checked = (remarkType & this.nTypeChooseSkiller) > 0;
                    this.checkBox_preorder.Checked = (remarkType & this.nTypePreorder) > 0;
                    this.checkBox_delete.Checked = (remarkType & this.nTypeDelete) > 0;
                    this.checkBox_change_seller.Checked = (remarkType & this.nTypeChangeSeller) > 0;
                }
            }
            else
            {
                database.getTableFromSql("select * from remark_item where remark_item_id=" + this.curNode.Name);
            }
        }

        /// <summary>
        /// A right-click makes the node under the pointer the selection, which runs AfterSelect and
        /// its save step. Clicking empty space gives null and clears the selection.
        /// </summary>
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeView view = sender as TreeView;
                Point point = view.PointToClient(Control.MousePosition);
                this.treeView1.SelectedNode = view.GetNodeAt(point);
            }
        }

        /// <summary>
        /// Adds an item to the selected group, or to the parent group when an item is selected.
        /// Nothing happens without a selection.
        /// </summary>
        private void miNewNode_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.label_id;
            TreeNode selectedNode = this.treeView1.SelectedNode;
            if (selectedNode != null)
            {
                string groupId = "1";
                if (selectedNode.Level == 0)
                {
                    groupId = selectedNode.Name;
                }
                else
                {
                    groupId = selectedNode.Parent.Name;
                }
                string cmdText = "";
                OdbcConnection odbcCon = database.openConnection();
                // The selected node's numeric Name is passed to database.getId as the starting
                // value. If Name is not numeric the start stays 1. A result of -1 skips both the
                // insert and the tree update.
                int startId = 1;
                try
                {
                    startId = Convert.ToInt32(selectedNode.Name);
                }
                catch (Exception e2)
                {
                    e2.GetBaseException();
                }
                int id = database.getId("remark_item", "remark_item_id", startId);
                if (id != -1)
                {
                    cmdText = "insert into remark_item(remark_item_id,remark_item_name,remark_group_id)";
                    // The new row gets the default item caption from resources as its name, under
                    // the chosen group id.
                    cmdText = cmdText + " values('" + id + "','" + Properties.Resources.btn_remark_item + "'," + groupId + ")";
                    try
                    {
                        OdbcCommand command = new OdbcCommand(cmdText, odbcCon);
                        command.ExecuteNonQuery();
                        command.Dispose();
                    }
                    catch (Exception exception)
                    {
                        // Returns before touching the tree, so a failed insert leaves no node
                        // without a matching row.
                        MessageBox.Show(exception.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                if (id != -1)
                {
                    TreeNode node = new TreeNode(Properties.Resources.btn_remark_item);
                    node.Name = id.ToString();
                    node.Text = id.ToString() + "-" + Properties.Resources.btn_remark_item;
                    if (selectedNode.Level == 0)
                    {
                        selectedNode.Nodes.Add(node);
                    }
                    else
                    {
                        selectedNode.Parent.Nodes.Add(node);
                    }
                    // Selecting the new node raises AfterSelect, which saves the previously shown
                    // node first.
                    this.treeView1.SelectedNode = node;
                }
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes the selected item or group after confirmation. A group is refused when it is the
        /// only root node or when it still has items.
        /// </summary>
        private void miDeleteNode_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.label_id;
            TreeNode selectedNode = this.treeView1.SelectedNode;
            if (selectedNode != null)
            {
                if ((this.treeView1.Nodes.Count < 2) && (selectedNode.Level == 0))
                {
                    MessageBox.Show(Properties.Resources.str_cannot_delete, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string sql = "";
                    if (selectedNode.Level == 1)
                    {
                        sql = "delete from remark_item where remark_item_id=" + selectedNode.Name;
                    }
                    else
                    {
                        if (selectedNode.Nodes.Count > 0)
                        {
                            MessageBox.Show(Properties.Resources.str_del_note_error, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        sql = "delete from remark_group where remark_group_id=" + selectedNode.Name;
                    }
                    database.getTableFromSql(sql);
                    // curNode is cleared before Remove. Any AfterSelect raised while the tree
                    // picks a new selection then skips the save step instead of writing to the row
                    // just deleted.
                    this.curNode = null;
                    selectedNode.Remove();
                    if (this.treeView1.Nodes.Count == 0)
                    {
                        this.label_fullpath.Text = "";
                        this.curNode = null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current node's name, and for a group its flags, to the database. It returns 0
        /// when there is nothing to save or the write was issued, and -1 when the name is blank;
        /// callers use -1 to keep the selection where it is.
        /// </summary>
        private int saveToTable()
        {
            if (this.curNode == null)
            {
                this.label_fullpath.Text = "";
                return 0;
            }
            int ret = 0;
            string id = this.curNode.Name;
            // An empty Name marks the placeholder node that curNode starts with, which has no row.
            if (this.curNode.Name == "")
            {
                return 0;
            }
            if (this.textBox_name.Text.Trim().Length == 0)
            {
                MessageBox.Show(Properties.Resources.str_note_minlength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }
            string cmdText = "";
            if (this.curNode.Level == 1)
            {
                cmdText = "update remark_item set remark_item_name='";
                cmdText = cmdText + common.DbFormatStr(this.textBox_name.Text) + "'";
                cmdText = cmdText + " where remark_item_id=" + id;
            }
            else
            {
                // Rebuilds the flag value from the checkboxes. For example, choose-skiller plus
                // preorder gives 2 | 4 = 6.
                int remarkType = 0;
                remarkType |= this.checkBox_opentable.Checked ? this.nTypeOpenTable : 0;
                remarkType |= this.checkBox_choose_skiller.Checked ? this.nTypeChooseSkiller : 0;
                remarkType |= this.checkBox_preorder.Checked ? this.nTypePreorder : 0;
                remarkType |= this.checkBox_delete.Checked ? this.nTypeDelete : 0;
                remarkType |= this.checkBox_change_seller.Checked ? this.nTypeChangeSeller : 0;
                cmdText = "update remark_group set remark_group_name='";
                cmdText = cmdText + common.DbFormatStr(this.textBox_name.Text) + "'";
                cmdText = cmdText + ",remark_type=" + remarkType + " where remark_group_id=" + id;
            }
            database.getTableFromSql(cmdText);
            // textBox_id is read-only and is filled from Name on selection, so these copies
            // normally match. The Text refresh below shows a renamed node as "id-name" without
            // reloading the tree.
            if (this.curNode.Name != this.textBox_id.Text)
            {
                this.curNode.Name = this.textBox_id.Text;
            }
            if (this.curNode.Text != (this.curNode.Name + "-" + this.textBox_name.Text))
            {
                this.curNode.Text = this.curNode.Name + "-" + this.textBox_name.Text;
            }
            this.label_fullpath.Text = this.curNode.FullPath;
            return ret;
        }

        /// <summary>
        /// Handles an in-place edit typed as "id-name". A null label means the edit ended without a
        /// change. An invalid label cancels the edit, shows a message and reopens the editor on the
        /// same node.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string sql;
            TreeNode node = e.Node;
            string oldId = node.Name;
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
                    // IndexOf returns -1 when there is no hyphen and 0 when the label starts with
                    // one, and both are rejected. The part before the hyphen goes through
                    // common.ToDBC and must convert to a positive integer. For example, "15-Less
                    // sugar" passes with id 15, while "0-x" or "a-x" is rejected; a conversion
                    // error lands in the catch block.
                    if (e.Label.IndexOf("-") <= 0)
                    {
                        MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    if (Convert.ToInt32(common.ToDBC(e.Label.Substring(0, e.Label.IndexOf("-")))) <= 0)
                    {
                        MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(Properties.Resources.str_note_wrong_idname, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    exception.GetBaseException();
                    return;
                }
            }
            else
            {
                return;
            }
            // A label identical to the current Text needs no database work.
            if (e.Label != node.Text)
            {
                string newId = common.ToDBC(e.Label.Substring(0, e.Label.IndexOf("-")));
                string newName = e.Label.Substring(e.Label.IndexOf("-") + 1);
                // The name part may not be longer than textBox_name.MaxLength, which the designer
                // sets to 30.
                if (newName.Length > this.textBox_name.MaxLength)
                {
                    MessageBox.Show(Properties.Resources.str_note_maxlength + this.textBox_name.MaxLength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                else
                {
                    // When the id changes, the new id is looked up first in the table matching
                    // curNode's level, and an existing row blocks the edit.
                    if (oldId != newId)
                    {
                        if (this.curNode.Level == 1)
                        {
                            sql = "select * from remark_item where remark_item_id=";
                            sql = sql + newId;
                        }
                        else
                        {
                            sql = "select * from remark_group where remark_group_id=";
                            sql = sql + newId;
                        }
                        if (database.getTableFromSql(sql).Rows.Count > 0)
                        {
                            MessageBox.Show(Properties.Resources.str_id_exist, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                    }
                    if (this.curNode.Level == 1)
                    {
                        sql = "update remark_item set remark_item_id=" + newId;
                        sql = sql + ",remark_item_name= '" + common.DbFormatStr(newName);
                        sql = sql + "' where remark_item_id=" + oldId;
                        database.getTableFromSql(sql);
                    }
                    else
                    {
                        sql = "update remark_group set remark_group_id=" + newId;
                        sql = sql + ",remark_group_name= '" + common.DbFormatStr(newName);
                        sql = sql + "' where remark_group_id=" + oldId;
                        database.getTableFromSql(sql);
                        // Renumbering a group also moves its items' remark_group_id from the old
                        // id to the new one, so they stay attached to the renamed group.
                        OdbcCommand command = new OdbcCommand("update remark_item set remark_group_id=? where remark_group_id=?", database.openConnection());
                        command.Parameters.Add(new OdbcParameter("new_id", newId));
                        command.Parameters.Add(new OdbcParameter("old_id", oldId));
                        command.ExecuteNonQuery();
                        command.Dispose();
                    }
                    // The node, both text boxes and curNode take the new id. A later saveToTable
                    // then updates the row under its new key.
                    node.Name = newId;
                    node.Text = node.Name + "-" + newName;
                    this.textBox_id.Text = newId;
                    this.textBox_name.Text = newName;
                    this.treeView1.SelectedNode = node;
                    this.curNode = node;
                    e.Node.EndEdit(false);
                    this.label_fullpath.Text = this.curNode.FullPath;
                }
            }
        }

        /// <summary>
        /// Double-clicking a collapsed node opens it for in-place editing.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!e.Node.IsExpanded)
            {
                e.Node.BeginEdit();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. F2 edits the
        /// current node and Enter moves focus to the next control in tab order.
        /// </summary>
        private void Remark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData.Equals(Keys.F2) && (this.curNode != null))
            {
                this.curNode.BeginEdit();
            }
            if (e.KeyData.Equals(Keys.Return))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Inserts a new group with the default group caption, asking database.getId for an id
        /// starting from 1. remark_type is not set in the insert, and -1 from getId skips both the
        /// insert and the new tree node.
        /// </summary>
        private void miNewGroup_Click(object sender, EventArgs e)
        {
            this.ActiveControl = this.label_id;
            string cmdText = "";
            OdbcConnection odbcCon = database.openConnection();
            int nPrefix = 1;
            int id = database.getId("remark_group", "remark_group_id", nPrefix);
            if (id != -1)
            {
                cmdText = "insert into remark_group(remark_group_id,remark_group_name)";
                cmdText = cmdText + " values('" + id + "','" + Properties.Resources.btn_remark_group + "')";
                try
                {
                    OdbcCommand command = new OdbcCommand(cmdText, odbcCon);
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.ToString(), Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (id != -1)
            {
                TreeNode node = new TreeNode(Properties.Resources.btn_remark_group);
                node.Name = id.ToString();
                node.Text = id.ToString() + "-" + Properties.Resources.btn_remark_group;
                this.treeView1.Nodes.Add(node);
                this.treeView1.SelectedNode = node;
            }
        }

        /// <summary>
        /// The return value is ignored because saveToTable has already shown its own message when
        /// the name is blank.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            this.saveToTable();
        }

        /// <summary>
        /// Releases the component container if one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the close, save, tree and form KeyDown handlers; initItem
        /// later overwrites several of the captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_delete = new System.Windows.Forms.Button();
            this.button_addone = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.label_name = new System.Windows.Forms.Label();
            this.label_id = new System.Windows.Forms.Label();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.checkBox_preorder = new System.Windows.Forms.CheckBox();
            this.checkBox_choose_skiller = new System.Windows.Forms.CheckBox();
            this.checkBox_opentable = new System.Windows.Forms.CheckBox();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.checkBox_change_seller = new System.Windows.Forms.CheckBox();
            this.checkBox_delete = new System.Windows.Forms.CheckBox();
            this.treeView1 = new CyveTix.MyTreeView();
            this.groupBox_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.Transparent;
            this.button_delete.BackgroundImage = global::CyveTix.Properties.Resources.item_edit;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.Location = new System.Drawing.Point(390, 75);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(94, 32);
            this.button_delete.TabIndex = 12;
            this.button_delete.Text = "  删除";
            this.button_delete.UseVisualStyleBackColor = false;
            // 
            // button_addone
            // 
            this.button_addone.BackColor = System.Drawing.Color.Transparent;
            this.button_addone.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            this.button_addone.FlatAppearance.BorderSize = 0;
            this.button_addone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addone.Location = new System.Drawing.Point(502, 75);
            this.button_addone.Name = "button_addone";
            this.button_addone.Size = new System.Drawing.Size(94, 32);
            this.button_addone.TabIndex = 10;
            this.button_addone.Text = "  新增组";
            this.button_addone.UseVisualStyleBackColor = false;
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Transparent;
            this.button_add.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.Location = new System.Drawing.Point(293, 75);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(94, 32);
            this.button_add.TabIndex = 9;
            this.button_add.Text = "  新增";
            this.button_add.UseVisualStyleBackColor = false;
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(792, 69);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 38);
            this.button_close.TabIndex = 15;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(792, 28);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 13;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(462, 132);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 17;
            this.label_name.Text = "名称:";
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(257, 132);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 14;
            this.label_id.Text = "ID:";
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(297, 129);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 21);
            this.textBox_id.TabIndex = 16;
            // 
            // label_fullpath
            // 
            this.label_fullpath.AutoSize = true;
            this.label_fullpath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_fullpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fullpath.Location = new System.Drawing.Point(33, 9);
            this.label_fullpath.Name = "label_fullpath";
            this.label_fullpath.Size = new System.Drawing.Size(35, 15);
            this.label_fullpath.TabIndex = 11;
            this.label_fullpath.Text = "path:";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(511, 129);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(175, 21);
            this.textBox_name.TabIndex = 18;
            // 
            // checkBox_preorder
            // 
            this.checkBox_preorder.AutoSize = true;
            this.checkBox_preorder.Location = new System.Drawing.Point(37, 107);
            this.checkBox_preorder.Name = "checkBox_preorder";
            this.checkBox_preorder.Size = new System.Drawing.Size(72, 16);
            this.checkBox_preorder.TabIndex = 3;
            this.checkBox_preorder.Text = "预约备注";
            this.checkBox_preorder.UseVisualStyleBackColor = true;
            // 
            // checkBox_choose_skiller
            // 
            this.checkBox_choose_skiller.AutoSize = true;
            this.checkBox_choose_skiller.Location = new System.Drawing.Point(37, 82);
            this.checkBox_choose_skiller.Name = "checkBox_choose_skiller";
            this.checkBox_choose_skiller.Size = new System.Drawing.Size(72, 16);
            this.checkBox_choose_skiller.TabIndex = 2;
            this.checkBox_choose_skiller.Text = "点钟备注";
            this.checkBox_choose_skiller.UseVisualStyleBackColor = true;
            // 
            // checkBox_opentable
            // 
            this.checkBox_opentable.AutoSize = true;
            this.checkBox_opentable.Location = new System.Drawing.Point(37, 57);
            this.checkBox_opentable.Name = "checkBox_opentable";
            this.checkBox_opentable.Size = new System.Drawing.Size(72, 16);
            this.checkBox_opentable.TabIndex = 1;
            this.checkBox_opentable.Text = "开房备注";
            this.checkBox_opentable.UseVisualStyleBackColor = true;
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.checkBox_change_seller);
            this.groupBox_info.Controls.Add(this.checkBox_delete);
            this.groupBox_info.Controls.Add(this.checkBox_preorder);
            this.groupBox_info.Controls.Add(this.checkBox_choose_skiller);
            this.groupBox_info.Controls.Add(this.checkBox_opentable);
            this.groupBox_info.Location = new System.Drawing.Point(260, 179);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(616, 414);
            this.groupBox_info.TabIndex = 19;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // checkBox_change_seller
            // 
            this.checkBox_change_seller.AutoSize = true;
            this.checkBox_change_seller.Location = new System.Drawing.Point(37, 157);
            this.checkBox_change_seller.Name = "checkBox_change_seller";
            this.checkBox_change_seller.Size = new System.Drawing.Size(108, 16);
            this.checkBox_change_seller.TabIndex = 5;
            this.checkBox_change_seller.Text = "更换销售员备注";
            this.checkBox_change_seller.UseVisualStyleBackColor = true;
            // 
            // checkBox_delete
            // 
            this.checkBox_delete.AutoSize = true;
            this.checkBox_delete.Location = new System.Drawing.Point(37, 132);
            this.checkBox_delete.Name = "checkBox_delete";
            this.checkBox_delete.Size = new System.Drawing.Size(72, 16);
            this.checkBox_delete.TabIndex = 4;
            this.checkBox_delete.Text = "删除备注";
            this.checkBox_delete.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(5, 28);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(233, 566);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // Remark
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(889, 605);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_addone);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "Remark";
            this.Text = "Remark";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Remark_KeyDown);
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
