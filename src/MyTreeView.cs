using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Tree whose nodes can be dragged onto a node one level above them (an item onto another
    /// group). The node is moved in the tree first; then myD1 writes the move to the database.
    /// </summary>
    public class MyTreeView : TreeView
    {
        /// <summary>
        /// Called after a drop with the moved node (already under its new parent, so its Level
        /// is right) and the new parent. A non-empty answer is shown to the user.
        /// </summary>
        public delegate string myMethodDelegate(TreeNode nFrom, TreeNode nTo);
        public myMethodDelegate myD1;

        private TreeNode dragNode;

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeNode node = e.Item as TreeNode;
            if (node == null || node.Level == 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            dragNode = node;
            try
            {
                DoDragDrop(node, DragDropEffects.Move);
            }
            finally
            {
                dragNode = null;
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            drgevent.Effect = DropTarget(drgevent) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            drgevent.Effect = DropTarget(drgevent) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// The target is selected first, so the form saves the node being edited while it is
        /// still in place; if the form keeps its selection (the edit did not validate), nothing
        /// moves. The moved copy is selected at the end.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            TreeNode target = DropTarget(drgevent);
            TreeNode node = dragNode;
            if (target == null || node == null)
            {
                return;
            }
            SelectedNode = target;
            if (SelectedNode != target)
            {
                return;
            }
            TreeNode moved = (TreeNode)node.Clone();
            target.Nodes.Add(moved);
            node.Remove();
            target.Expand();
            if (myD1 != null)
            {
                string msg = myD1(moved, target);
                if (!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(msg, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            SelectedNode = moved;
        }

        /// <summary>
        /// The node under the pointer when the dragged node may move under it: one level above
        /// the dragged node and not already its parent. Null otherwise.
        /// </summary>
        private TreeNode DropTarget(DragEventArgs drgevent)
        {
            if (dragNode == null || dragNode.TreeView != this)
            {
                return null;
            }
            TreeNode target = GetNodeAt(PointToClient(new Point(drgevent.X, drgevent.Y)));
            if (target == null || target.Level != dragNode.Level - 1 || target == dragNode.Parent)
            {
                return null;
            }
            return target;
        }
    }
}
