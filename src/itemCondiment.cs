/*
 * Shows condiment groups as a two-level tree, with groups at level 0 and condiments at level 1,
 * and lets the user add, rename, edit and delete them in the database. The constructor only builds
 * the controls, so the tree stays empty until a caller runs the public ResetParam(). Each command
 * acts on treeView1.SelectedNode, and GroupNode maps a selection at either level to its group.
 * Adding and deleting run SQL through Exec and then rebuild the whole tree with ResetParam(group,
 * item), which reselects a node by its Name. Condiments are added and changed in the addCondiment
 * dialog, whose gIsOk flag decides whether the tree is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Condiment groups (condiment_groups) with their condiments (menu_item rows of item_type 1,
    /// linked through condiment_membership). Group nodes: Name = group id, Text = group name.
    /// Condiment nodes: Name = item id, Text = "id-name".
    /// </summary>
    public class itemCondiment : Form
    {
        /// <summary>
        /// Groups and condiments are told apart only by node Level, and each node's Name is the key
        /// that ResetParam finds nodes by and that the SQL commands parse.
        /// </summary>
        private TreeView treeView1 = new TreeView();
        /// <summary>
        /// Gets one entry per AddCommand call, bound to the same handler as the matching button, so
        /// the right-click menu and the buttons behave alike.
        /// </summary>
        private ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// Counts the command buttons already placed so that AddCommand can stack each new one
        /// below the last.
        /// </summary>
        private int buttonCount = 0;

        public itemCondiment()
        {
            this.Text = Properties.Resources.main_btn_twpz;
            this.Icon = Properties.Resources.cyveTix;
            this.ClientSize = new Size(560, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;

            treeView1.Location = new Point(8, 8);
            treeView1.Size = new Size(400, 464);
            treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeView1.HideSelection = false;
            treeView1.LabelEdit = true;
            treeView1.ContextMenuStrip = menu;
            // Only group names are edited in place; condiments go through addCondiment.
            treeView1.BeforeLabelEdit += (s, e) => e.CancelEdit = e.Node.Level != 0;
            treeView1.AfterLabelEdit += treeView1_AfterLabelEdit;
            // A right-click does not move a TreeView's selection by itself; this makes the
            // context-menu commands act on the node that was clicked.
            treeView1.NodeMouseClick += (s, e) => treeView1.SelectedNode = e.Node;
            treeView1.NodeMouseDoubleClick += (s, e) => { if (e.Node.Level == 1) EditCondiment(); };
            this.Controls.Add(treeView1);

            AddCommand(Properties.Resources.twpz_btn_addgroup, (s, e) => AddGroup());
            // GroupNode lets a selected condiment rename its group. BeginEdit passes
            // BeforeLabelEdit because the node is at level 0, and the new name is saved in
            // treeView1_AfterLabelEdit.
            AddCommand(Properties.Resources.twpz_btn_rename, (s, e) => { if (GroupNode() != null) GroupNode().BeginEdit(); });
            AddCommand(Properties.Resources.twpz_btn_addcondi, (s, e) => AddCondiment());
            AddCommand(Properties.Resources.twpz_btn_editcondi, (s, e) => EditCondiment());
            AddCommand(Properties.Resources.str_del_node, (s, e) => DeleteSelected());
            Button close = new Button();
            close.Text = Properties.Resources.btn_close;
            close.Location = new Point(420, 436);
            close.Size = new Size(130, 36);
            close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            close.Click += (s, e) => this.Close();
            this.Controls.Add(close);
        }

        /// <summary>One command, both as a button on the right and as a tree menu entry.</summary>
        private void AddCommand(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            // The offset is taken before the increment, so the first command sits at y = 8 and the
            // fifth (count 4) at 8 + 44 * 4 = 184.
            b.Location = new Point(420, 8 + 44 * buttonCount++);
            b.Size = new Size(130, 36);
            b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            b.Click += click;
            this.Controls.Add(b);
            menu.Items.Add(text, null, click);
        }

        /// <summary>Fills the tree from the database.</summary>
        public void ResetParam()
        {
            // Reloads the tree without selecting anything.
            ResetParam(null, null);
        }

        /// <summary>Fills the tree and selects group selectGroup (and condiment selectItem in it).</summary>
        private void ResetParam(string selectGroup, string selectItem)
        {
            // Drawing is held back while the tree is cleared and refilled. Clearing also drops the
            // selection, which the Find step at the end restores.
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            DataTable groups = database.getTableFromSql("select scomdiment_groups_id,comdiment_groups_name from condiment_groups order by scomdiment_groups_id");
            foreach (DataRow r in groups.Rows)
                treeView1.Nodes.Add(r[0].ToString(), r[1].ToString());
            // Only menu_item rows of item_type 1 that have a membership are listed. A condiment in
            // two groups appears under both, and ordering by item_id sorts the condiments within
            // each group.
            DataTable items = database.getTableFromSql("select condiment_membership.condiment_groups_id,menu_item.item_id,menu_item.item_name1"
                + " from condiment_membership,menu_item where menu_item.item_id = condiment_membership.menu_item_id"
                + " and menu_item.item_type = 1 order by menu_item.item_id");
            foreach (DataRow r in items.Rows)
            {
                // Searches only the root nodes. A membership whose group id has no node is
                // skipped, so the key text must match the group Name exactly, for example "3".
                TreeNode[] g = treeView1.Nodes.Find(r[0].ToString(), false);
                // Item 12 named Salt becomes a node with Name "12" and Text "12-Salt".
                if (g.Length > 0) g[0].Nodes.Add(r[1].ToString(), r[1] + "-" + r[2]);
            }
            treeView1.ExpandAll();
            treeView1.EndUpdate();
            // With no group given, nothing is selected. If the item is not found under the group,
            // the group itself is selected.
            TreeNode[] sel = selectGroup == null ? new TreeNode[0] : treeView1.Nodes.Find(selectGroup, false);
            if (sel.Length > 0)
            {
                TreeNode[] item = selectItem == null ? new TreeNode[0] : sel[0].Nodes.Find(selectItem, false);
                treeView1.SelectedNode = item.Length > 0 ? item[0] : sel[0];
            }
        }

        /// <summary>The selected group, or the group of the selected condiment.</summary>
        private TreeNode GroupNode()
        {
            TreeNode n = treeView1.SelectedNode;
            return n == null ? null : (n.Level == 0 ? n : n.Parent);
        }

        /// <summary>
        /// Shows the exception text and returns false instead of throwing, so callers can skip
        /// their follow-up steps after a failed statement.
        /// </summary>
        private bool Exec(string sql, params object[] values)
        {
            try
            {
                database.Exec(sql, values);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void AddGroup()
        {
            // A result of -1 stops the add before anything is written.
            int id = database.getId("condiment_groups", "scomdiment_groups_id", 1);
            if (id == -1) return;
            // The new group gets a default name and is then selected and opened for editing, so
            // its real name is stored through treeView1_AfterLabelEdit.
            if (!Exec("insert into condiment_groups(scomdiment_groups_id,comdiment_groups_name) values(?,?)", id, Properties.Resources.twpz_new_group))
                return;
            ResetParam(id.ToString(), null);
            if (treeView1.SelectedNode != null) treeView1.SelectedNode.BeginEdit();
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit was cancelled. Nothing is written, and the node keeps
            // its text.
            if (e.Label == null) return;
            if (e.Label.Trim().Length == 0)
            {
                // Cancelling restores the old node text, so an empty or blank name never reaches
                // the database.
                e.CancelEdit = true;
                MessageBox.Show(Properties.Resources.str_note_minlength, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The trimmed text is stored, but the node shows the label as typed until the next
            // reload. A failed update cancels the edit and puts the old text back.
            if (!Exec("update condiment_groups set comdiment_groups_name = ? where scomdiment_groups_id = ?", e.Label.Trim(), database.ParseInt(e.Node.Name)))
                e.CancelEdit = true;
        }

        private void AddCondiment()
        {
            // The new condiment goes into the selected group, or into the group of the selected
            // condiment.
            TreeNode g = GroupNode();
            if (g == null) return;
            // The first argument is 0 here and 1 in EditCondiment, where the second is the node's
            // item id rather than "-1".
            addCondiment f = new addCondiment(0, "-1", g.Name);
            common.setFont(f);
            f.ShowDialog();
            // ShowDialog blocks until the dialog closes, so gIsOk is final here. Only the group is
            // reselected, because the new item id is not known in this form.
            if (f.gIsOk) ResetParam(g.Name, null);
        }

        private void EditCondiment()
        {
            TreeNode n = treeView1.SelectedNode;
            if (n == null || n.Level != 1) return;
            addCondiment f = new addCondiment(1, n.Name, n.Parent.Name);
            common.setFont(f);
            f.ShowDialog();
            // The edited condiment is reselected by its item id, which is its node Name.
            if (f.gIsOk) ResetParam(n.Parent.Name, n.Name);
        }

        /// <summary>
        /// A condiment leaves the selected group; its menu_item row goes once no group holds it.
        /// A group goes with its memberships, and so do its condiments that no other group holds.
        /// </summary>
        private void DeleteSelected()
        {
            TreeNode n = treeView1.SelectedNode;
            if (n == null) return;
            // Nothing is removed unless the user answers Yes.
            if (MessageBox.Show(Properties.Resources.str_sure_del, Properties.Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            TreeNode g = GroupNode();
            int groupId = database.ParseInt(g.Name);
            List<TreeNode> items = new List<TreeNode>();
            // For a group, all of its condiments are collected first, so one loop handles both a
            // single condiment and a whole group.
            if (n.Level == 0) foreach (TreeNode item in g.Nodes) items.Add(item);
            else items.Add(n);
            foreach (TreeNode item in items)
            {
                int itemId = database.ParseInt(item.Name);
                // The membership is removed first, and the menu_item row only when no membership
                // is left. With condiment 12 in groups 3 and 5, deleting it from group 3 keeps the
                // row, and deleting it later from group 5 removes it. If the membership delete
                // fails, the item delete is skipped.
                if (Exec("delete from condiment_membership where condiment_groups_id = ? and menu_item_id = ?", groupId, itemId))
                    Exec("delete from menu_item where item_type = 1 and item_id = ? and not exists"
                        + " (select 1 from condiment_membership where menu_item_id = ?)", itemId, itemId);
            }
            if (n.Level == 0)
                Exec("delete from condiment_groups where scomdiment_groups_id = ?", groupId);
            // After a group is deleted nothing is selected. After a condiment is deleted, its
            // group is selected.
            ResetParam(n.Level == 0 ? null : g.Name, null);
        }
    }
}
