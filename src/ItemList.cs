/*
 * Runs a maximized menu-item editor over an ODBC database. A two-level tree shows main groups,
 * with their sub-groups (SLU descriptors) beneath, and a read-only grid shows the items of the
 * chosen node or of a text search. InitData builds the tree and the grid columns. After that, tree
 * selection, search and the edit dialogs all end in Dt2Show, which refills the grid. The gType and
 * curNode fields record which view and node are current, so that handlers can reload the same view
 * after a dialog closes. Tree edits (add, rename, delete, move) write their SQL straight away and
 * then patch the in-memory tree to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.Odbc;
using CyveTix.Properties;

namespace CyveTix
{
    public class ItemList : Form
    {
        /// <summary>
        /// Set to 0 when the grid shows the current tree node's items and to 1 when it shows search
        /// results. Every refresh after a dialog reruns the matching loader.
        /// </summary>
        private int gType;
        private IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private MyTreeView treeView1;
        private DataGridView dataGridView1;
        private ImageList imageListOfTv;
        private ContextMenuStrip contextMenuOfTv;
        private ToolStripMenuItem miNewNode;
        private ToolStripMenuItem miNewMainMenu;
        private ToolStripMenuItem miDeleteNode;
        private ToolStripSeparator Misep1;
        private ToolStripMenuItem miExpandAll;
        private ToolStripMenuItem miCollaspeAll;
        private ToolStripSeparator MiSep2;
        private ToolStripMenuItem miShowPlusMinus;
        private ToolStripMenuItem miShowLine;
        private Button button_query;
        private TextBox textBox1;
        private Button button_del;
        private Button button_edit;
        private Button button_add;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label label_note;
        private Label label_help;
        private Label label_itemNum;
        private Button button_recycle;
        private Button button_sync;
        private Button button_delete;
        private Button button_addone;
        private Button button_addmain;
        private Label label1;
        private Button button_edit_slu;
        /// <summary>
        /// The node last reported by AfterSelect, also updated by a rename. Rename, move-to and
        /// sync act on this node, and the handlers null it when that node leaves the tree.
        /// </summary>
        private TreeNode curNode = new TreeNode();
        private ToolStripMenuItem toolStripMenuItem_rename;
        /// <summary>
        /// Holds the SYNC_PAD_PDA macro value read in InitData. Only the exact value "1" (after
        /// Trim) makes the form offer a sync on close.
        /// </summary>
        private string isSync = "0";

        /// <summary>
        /// The order matters: controls must exist before the delegate is attached and before
        /// InitShow and InitData use them.
        /// </summary>
        public ItemList()
        {
            InitializeComponent();

            // Gives the tree a delegate to ReparentNode, the same routine MoveSlu calls to store a
            // moved node's new parent.
            treeView1.myD1 = new MyTreeView.myMethodDelegate(this.ReparentNode);

            InitShow();

            InitData();
        }

        /// <summary>
        /// Applies the localized captions, tooltips, colours and fonts, and wires the lower-panel
        /// buttons. Much of this replaces text set in InitializeComponent, so captions should be
        /// changed here.
        /// </summary>
        private void InitShow()
        {
            ToolTip ttp = new ToolTip();
            miExpandAll.Text = Resources.str_expand_node;
            miCollaspeAll.Text = Resources.str_coll_node;
            miShowPlusMinus.Text = Resources.str_show_plus;
            miShowLine.Text = Resources.str_show_line;
            miNewMainMenu.Text = Resources.str_insert_node + Resources.r_itemMa0;

            toolStripMenuItem1.Text = Resources.itemList_r_moveto;

            // Tooltips stay up 6 seconds and appear after half a second. They show the keyboard
            // shortcuts that ItemList_KeyDown handles.
            ttp.AutoPopDelay = 6000;
            ttp.InitialDelay = 500;
            ttp.ReshowDelay = 500;
            ttp.ShowAlways = true;

            ttp.SetToolTip(button_add, "Ctrl + N");
            ttp.SetToolTip(button_edit, "Ctrl + E");
            ttp.SetToolTip(button_del, "Shift + Delete");
            ttp.SetToolTip(button_recycle, "Delete");

            Icon = Resources.cyveTix;

            treeView1.ForeColor = Color.FromArgb(255, 255, 255);
            treeView1.BackColor = Color.FromArgb(25, 12, 10);
            common.SetControlFont(treeView1);

            splitContainer1.Panel1.BackColor = Color.FromArgb(217, 210, 198);
            splitContainer2.Panel2.BackColor = Color.FromArgb(217, 210, 198);
            button_query.Text=Resources.itemList_btn_query;
            button_add.Text=Resources.g_btn_add;
            button_edit.Text=Resources.g_btn_edit;

            Text=Resources.il_title_2;
            label_help.Text=Resources.itemList_note_banjiao;
            button_del.Text=Resources.itemList_btn_del;
            button_recycle.Text=Resources.itemList_btn_recycle;
            button_sync.Text = Resources.itemList_btn_sync;

            common.SetDataView(dataGridView1);

            // These override the designer values (72 and 241), so layout changes belong here. The top
            // band must be taller than the strip buttons' bottom edge (y = 52) or their captions are cut.
            splitContainer1.SplitterDistance = 60;
            splitContainer3.SplitterDistance = 170;

            //窗体显示为最大化
            WindowState = FormWindowState.Maximized;

            // The lower-panel buttons reuse the context-menu handlers. They fire on MouseClick, so
            // the same tree logic runs whichever control is used.
            button_addmain.MouseClick += new MouseEventHandler(this.miNewMainMenu_Click);
            button_delete.MouseClick += new MouseEventHandler(this.miDeleteNode_Click);
            button_addone.MouseClick += new MouseEventHandler(this.miNewNode_Click);

            button_addone.Text=Resources.il_btn_addone;
            button_addmain.Text=Resources.il_btn_add;
            button_edit_slu.Text = Resources.itemList_btn_editslu;
            button_delete.Text=Resources.itemList_btn_delete;
            label1.Text=Resources.il_label_note;

            // Both add buttons share one image, and these replace the images set by the designer.
            button_addmain.BackgroundImage = Resources.mainitem_add;
            button_addone.BackgroundImage = Resources.mainitem_add;
            button_delete.BackgroundImage = Resources.item_delete_2;

            button_addmain.MouseEnter += new System.EventHandler(common.common_mainadd_MouseEnter);
            button_addmain.MouseLeave+=new System.EventHandler(common.common_mainadd_MouseLeave);
            button_addone.MouseEnter+=new System.EventHandler(common.common_mainadd_MouseEnter);
            button_addone.MouseLeave+=new System.EventHandler(common.common_mainadd_MouseLeave);
            button_delete.MouseEnter+=new System.EventHandler(common.common_delete_MouseEnter);
            button_delete.MouseLeave+=new System.EventHandler(common.common_delete_MouseLeave);

            // The rename menu item reuses the SLU edit button's caption, with Trim removing the
            // spacing that button captions carry.
            toolStripMenuItem_rename.Text = Resources.itemList_btn_editslu.Trim();
        }

        /// <summary>
        /// Builds the whole tree from item_main_group, fills the move-to submenu, creates the grid
        /// columns and reads the sync flag. It is called once, from the constructor.
        /// </summary>
        private void InitData()
        {
            treeView1.Nodes.Clear();

            // item_main_group has one row per main-group/sub-group pair. Grouping by main_group_id
            // collapses these to one row, and so one tree node, per main group.
            string sql = "select DISTINCT(main_group_id),main_group_name from item_main_group GROUP BY main_group_id";
            DataTable dtTmp = database.getTableFromSql(sql);
            if(dtTmp != null && dtTmp.Rows.Count > 0)
            {
                int i = 0;
                while(i < dtTmp.Rows.Count)
                {
                    TreeNode tn1 = new TreeNode();
                    tn1.Name = dtTmp.Rows[i][0].ToString();
                    tn1.Text = tn1.Name + "-" + dtTmp.Rows[i][1].ToString();
                    tn1.ImageIndex = 0;

                    // Fetches the sub-groups linked to this main group through second_group_id.
                    // The placeholder link with second_group_id -1, written by miNewMainMenu,
                    // matches only if a descriptor with id -1 exists, so an empty main group
                    // normally gets no children.
                    DataTable dtTmp1 = database.getTableFromSql("select dmi_slu_id,dmi_slu_name" + 
                        " FROM item_main_group,descriptors_menu_item_slu"+
                        " WHERE second_group_id = dmi_slu_id"+
                        " and main_group_id = " + dtTmp.Rows[i][0].ToString());
                    if (dtTmp1 != null && dtTmp1.Rows.Count > 0)
                    {
                        int j = 0;
                        while (j < dtTmp1.Rows.Count)
                        {
                            // Node Name holds the bare id, which all SQL uses. Text is "id-name",
                            // which the rename and move code split at the first "-".
                            TreeNode tn2 = new TreeNode();
                            tn2.Name = dtTmp1.Rows[j][0].ToString();
                            tn2.Text = tn2.Name + "-" + dtTmp1.Rows[j][1].ToString();
                            tn2.ImageIndex = 1;
                            // Children are added to tn1 before tn1 itself is cloned. Because
                            // TreeNode.Clone copies child nodes, the copy added to the tree keeps
                            // them.
                            tn1.Nodes.Add((TreeNode)tn2.Clone());
                            j++;
                        }
                    }

                    treeView1.Nodes.Add((TreeNode)tn1.Clone());

                    i++;
                }
            }

            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

            // Fills the move-to submenu from the same table, so it lists the main groups just
            // loaded.
            ChangeMainMenu();

            // The column order here must match the order in which Dt2Show fills cells with its
            // running index j. Inserting or reordering a column shifts every later value.
            dataGridView1.Columns.Add("item_id",Resources.il_id);
            dataGridView1.Columns.Add("item_name",Resources.il_name);
            dataGridView1.Columns.Add("unit_1",Resources.il_unit);
            dataGridView1.Columns.Add("price_1",Resources.il_price);
            dataGridView1.Columns.Add("item_type",Resources.im_gb_type_2);
            dataGridView1.Columns.Add("weight",Resources.il_weight);
            dataGridView1.Columns.Add("discount",Resources.il_discount);
            dataGridView1.Columns.Add("service",Resources.il_service);
            dataGridView1.Columns.Add("slu",Resources.il_slu);
            dataGridView1.Columns.Add("nlu",Resources.im_label_nlu_2);
            dataGridView1.Columns.Add("ticket_class",Resources.il_ticketClass);
            dataGridView1.Columns.Add("tax_group",Resources.il_tax);
            dataGridView1.Columns.Add("major_group",Resources.il_majorGroup);
            dataGridView1.Columns.Add("family_group",Resources.il_familyGroup);

            // The weight column is still filled by Dt2Show but stays hidden.
            dataGridView1.Columns["weight"].Visible = false;

            // queryValue returns the macro as a string, which ItemList_FormClosed checks when the
            // form closes.
            sql = "select macros_value from macros where macros_name='SYNC_PAD_PDA'";
            isSync = database.queryValue(sql);
        }

        /// <summary>
        /// Shows every item whose slu_id equals the given sub-group id. The left joins turn
        /// foreign-key ids into display names; a missing reference comes back as DBNull, which
        /// Dt2Show turns into an empty string.
        /// </summary>
        private void InitSlu(string sluId)
        {
            DataTable dtTmp = database.getTableFromSql("select menu_item.item_id" + 
                ",item_name1" +
                ",unit" +
                ",price" +
                ",menu_item.item_type" +
                ",menu_item.class_id" +
                ",dmi_slu_name" +
                ",nlu " +
                ",ticket_class_name "+
                ",tax_group_name "+
                ",major_group_name "+
                ",family_group_name "+
                " from menu_item"+
                " left join descriptors_menu_item_slu on dmi_slu_id=slu_id" +
                " left join ticket_class on menu_item.ticket_class=ticket_class_id" +
                " left join tax_group on menu_item.tax_group=tax_group_id"+
                " left join print_class on menu_item.print_class=print_class_id"+
                " left join major_group on menu_item.major_group=major_group_id"+
                " left join family_group on menu_item.family_group=family_group_id"+
                " left join (select * from menu_unit_commission where show_order = 0) t on t.item_id=menu_item.item_id"+
                " where slu_id=" + sluId);

            // The query's column aliases (item_id, item_name1, unit, price and so on) are exactly
            // the names Dt2Show reads.
            Dt2Show(dtTmp);
        }

        /// <summary>
        /// Shows the items of every sub-group linked to the given main group. The "slu_id != -1"
        /// test drops anything tied to the -1 placeholder used for empty main groups.
        /// </summary>
        private void InitMain(string mainId)
        {
            DataTable dtTmp = database.getTableFromSql("select menu_item.item_id" + 
                ",item_name1" +
                ",unit" +
                ",price" +
                ",menu_item.item_type" +
                ",menu_item.class_id"+
                ",dmi_slu_name" +
                ",nlu "+
                ",ticket_class_name "+
                ",tax_group_name "+
                ",major_group_name "+
                ",family_group_name "+
                " from menu_item"+
                " left join descriptors_menu_item_slu on dmi_slu_id=slu_id" +
                " left join ticket_class on menu_item.ticket_class=ticket_class_id" +
                " left join tax_group on menu_item.tax_group=tax_group_id"+
                " left join print_class on menu_item.print_class=print_class_id"+
                " left join major_group on menu_item.major_group=major_group_id"+
                " left join family_group on menu_item.family_group=family_group_id"+
                " left join (select * from menu_unit_commission where show_order = 0) t on t.item_id=menu_item.item_id"+
                " where slu_id in (select second_group_id from item_main_group"+
                " where main_group_id=" +
                mainId +
                ")" + " and slu_id != -1");

            Dt2Show(dtTmp);
        }

        /// <summary>
        /// Clears the grid and adds one row per result row, filling cells in column order with the
        /// counter j. It also counts rows with no major group or family group and writes those
        /// counts, plus the row total, to the labels.
        /// </summary>
        private void Dt2Show(DataTable dtTmp2)
        {
            int menuItemClass = 0;
            int noMajorNum=0;
            int noFamilyNum=0;

            dataGridView1.Rows.Clear();
            for (int i = 0; i < dtTmp2.Rows.Count;i++ )
            {
                // j must advance once per column even when a value is skipped, or every later cell
                // lands one column to the left.
                int j = 0;
                DataGridViewRow dgvr = new DataGridViewRow();
                dgvr.CreateCells(dataGridView1);

                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["item_id"].ToString();
                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["item_name1"].ToString();
                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["unit"].ToString();

                // An empty or non-numeric price leaves 0.0, so an item with no unit row still
                // shows a price of 0.
                float price0 = 0.0f;
                try
                {
                    price0 = float.Parse(dtTmp2.Rows[i]["price"].ToString());
                }
                catch (Exception ex)
                {
                    ex.GetBaseException();
                }
                
                dgvr.Cells[j++].Value=price0;

                // item_type codes 0 to 6 map to localized names. Any other value leaves the type
                // cell empty.
                if (dtTmp2.Rows[i]["item_type"].ToString() == "0")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType0_0;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "1")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType1;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "2")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType2;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "3")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType3;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "4")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType4;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "5")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType5;
                }
                else if (dtTmp2.Rows[i]["item_type"].ToString() == "6")
                {
                    dgvr.Cells[j++].Value=Resources.il_itemType6;
                }
                else
                {
                    // Skips the type cell for an unknown code so the next value still lands in the
                    // weight column.
                    j++;
                }

                // A class_id that is missing or not numeric stays 0 and falls to the default case.
                int classIdTmp = 0;
                try
                {
                    classIdTmp = int.Parse(dtTmp2.Rows[i]["class_id"].ToString());
                }
                catch (Exception ex)
                {
                }

                // class_id packs three flags, which fill the weight, discount and service cells in
                // turn. For example, 5 gives "not weighed, discountable, no service", and 11 gives
                // "weighed, not discountable, no service". Values 0, 6 and any unlisted value all
                // show "not weighed, discountable, service".
                switch (classIdTmp)
                {
                    case 1:
                        dgvr.Cells[j++].Value = Resources.il_isWeight;
                        dgvr.Cells[j++].Value = Resources.il_canNotDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canService;
                        break;
                    case 2:
                        dgvr.Cells[j++].Value = Resources.il_isWeight;
                        dgvr.Cells[j++].Value = Resources.il_canDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canService;
                        break;
                    case 3:
                        dgvr.Cells[j++].Value = Resources.il_isNotWeight;
                        dgvr.Cells[j++].Value = Resources.il_canNotDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canService;
                        break;
                    case 4:
                        dgvr.Cells[j++].Value = Resources.il_isNotWeight;
                        dgvr.Cells[j++].Value = Resources.il_canNotDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canNotService;
                        break;
                    case 5:
                        dgvr.Cells[j++].Value = Resources.il_isNotWeight;
                        dgvr.Cells[j++].Value = Resources.il_canDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canNotService;
                        break;
                    case 6:
                        dgvr.Cells[j++].Value = Resources.il_isNotWeight;
                        dgvr.Cells[j++].Value = Resources.il_canDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canService;
                        break;
                    case 11:
                        dgvr.Cells[j++].Value = Resources.il_isWeight;
                        dgvr.Cells[j++].Value = Resources.il_canNotDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canNotService;
                        break;
                    case 12:
                        dgvr.Cells[j++].Value = Resources.il_isWeight;
                        dgvr.Cells[j++].Value = Resources.il_canDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canNotService;
                        break;
                    default:
                        dgvr.Cells[j++].Value = Resources.il_isNotWeight;
                        dgvr.Cells[j++].Value = Resources.il_canDiscount;
                        dgvr.Cells[j++].Value = Resources.il_canService;
                        break;
                }

                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["dmi_slu_name"].ToString();
                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["nlu"].ToString();
                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["ticket_class_name"].ToString();
                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["tax_group_name"].ToString();

                dgvr.Cells[j++].Value = dtTmp2.Rows[i]["major_group_name"].ToString();

                // Checks the cell just filled (j-1). An empty major group name, including one from
                // a left join with no match, adds 1 to noMajorNum.
                if(dgvr.Cells[j-1].Value.ToString().Length == 0)
                {
                    noMajorNum = noMajorNum + 1 ;
                }

                dgvr.Cells[j++].Value=dtTmp2.Rows[i]["family_group_name"].ToString();

                // Counts rows with no family group in the same way.
                if(dgvr.Cells[j-1].Value.ToString().Length == 0)
                {
                    noFamilyNum = noFamilyNum + 1 ;
                }
                dataGridView1.Rows.Add(dgvr);
            }

            // Both counts appear on one line. For example, 2 rows without a major group and 0
            // without a family group show the note2 text with 2 and the note3 text with 0.
            label_note.Text="";
            label_note.Text += Resources.il_note2 + noMajorNum +"   ";
            label_note.Text += Resources.il_note3 + noFamilyNum +"   ";

            // The grid does not allow user-added rows, so Rows.Count equals the number of result
            // rows.
            label_itemNum.Text = Resources.il_itemNum + dataGridView1.Rows.Count;

        }

        /// <summary>
        /// Writes a node's new parent to the database and always returns an empty string. A level-1
        /// sub-group node rewrites its item_main_group link rows to the target main group's id and
        /// name. A level-2 node would change a menu item's slu_id, although this tree builds only
        /// levels 0 and 1.
        /// </summary>
        public string ReparentNode(TreeNode nFrom,TreeNode nTo)
        {
            string sql = "";
            if (nFrom.Level == 2)
            {
                sql = "update menu_item set slu_id=" + nTo.Name;
                sql += (" where item_id = "+nFrom.Name);

            }
            else if (nFrom.Level == 1)
            {
                // Takes the target's display name after the first "-". For example, "3-Drinks"
                // gives "Drinks", and "3-Hot-Food" gives "Hot-Food".
                string toName = nTo.Text.Substring(nTo.Text.IndexOf("-") + 1);
                sql = "update item_main_group set main_group_id=" + nTo.Name;
                sql += (" ,main_group_name ='" + common.DbFormatStr(toName));
                // Every link row for this sub-group id is moved, whichever main group it pointed
                // to before.
                sql += ("' where second_group_id =" + nFrom.Name);
            }
            database.getTableFromSql(sql);
            return "";
        }
        
        /// <summary>
        /// Reads SelectedNode rather than the event arguments. This is why other handlers can call
        /// it with nulls to reload the grid for the current node.
        /// </summary>
        private void treeView1_AfterSelect(object sender,TreeViewEventArgs e)
        {
            TreeNode tntmp = treeView1.SelectedNode;
            curNode = tntmp;
            if (tntmp == null)
            {
                return;
            }

            // A sub-group node shows only its own items, and the sync button is offered only here.
            // A main-group node shows the items of all its sub-groups.
            if (tntmp.Level == 1)
            {
                InitSlu(tntmp.Name);

                button_sync.Visible = true;
            }
            else
            {
                InitMain(tntmp.Name);
                button_sync.Visible = false;

            }
            // Marks the grid as tree-driven, so later refreshes return here instead of rerunning
            // the search.
            gType = 0;
        }

        private void dataGridView1_CellMouseDoubleClick(object sender,DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex below 0 means a header was double-clicked, which has no item.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Column 0 holds item_id as a string, set by Dt2Show.
            string itemIdTmp=dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();	
		
		    AddItem ai = new AddItem(1,itemIdTmp,"1");
            // Passes the dialog the ids currently listed in the grid, in grid order.
            SetItemList(ai);
		    ai.ShowDialog();
            	
		    if(ai.gIsOk)
		    {
			    // Reloads whichever view filled the grid, so the edited item shows its saved
			    // values.
			    if(gType == 0)
			    {
				    treeView1_AfterSelect(null,null);
			    }
			    else
			    {
				    button_query_Click(null,null);
			    }
            	
		        // Tries to reselect the same row index. If the reload returned fewer rows, the
		        // index lookup throws and is ignored, leaving the grid's own selection.
		        try
		        {
		            dataGridView1.CurrentCell=dataGridView1.Rows[e.RowIndex].Cells[0];
		        }
		        catch (System.Exception ex)
		        {
		            ex.GetBaseException();
		        }
		    }
        }

        /// <summary>
        /// Opens AddItem to create an item, with a sub-group id chosen from the tree: the selected
        /// sub-group, else the first sub-group of a selected main group, else "-1".
        /// </summary>
        private void button_add_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            string slu="-1";
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 1)
            {
                slu = treeView1.SelectedNode.Name;
            }
            else if(treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 0)
            {
                if (treeView1.SelectedNode.Nodes.Count > 0)
                {
                    slu = treeView1.SelectedNode.Nodes[0].Name;
                }
                else
                {
                    slu="-1";
                }
            }
            else
            {
                slu="-1";
            }
            AddItem ai = new AddItem(0,"-1",slu);
            SetItemList(ai);
            ai.ShowDialog();
            
            if(ai.gIsOk)
            {
                if(gType == 0)
                {
                    treeView1_AfterSelect(null,null);
                }
                else
                {
                    button_query_Click(null,null);
                }
            }
        }

        /// <summary>
        /// Sets the context-menu captions for the selected node. Move-to is enabled only for a
        /// sub-group, and adding a node is disabled when no node is selected.
        /// </summary>
        private void contextMenuOfTv_Opening(object sender,System.ComponentModel.CancelEventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null || tn.Level == 0)
            {
                miNewNode.Text = Resources.str_insert_node + Resources.r_itemMa1 + Resources.str_right_add;
                miDeleteNode.Text = Resources.str_del_node + Resources.r_itemMa1 + Resources.str_right_del;
            }
            else
            {
                miNewNode.Text = Resources.str_insert_node + Resources.r_itemMa1 + Resources.str_right_add;
                miDeleteNode.Text = Resources.str_del_node + Resources.r_itemMa1 + Resources.str_right_del;
            }

            if(tn == null || tn.Level == 0)
            {

                miDeleteNode.Text = Resources.str_del_node + Resources.r_itemMa0 + Resources.str_right_del;
                miNewNode.Enabled = true;

                toolStripMenuItem1.Enabled = false;
            }
            else if(tn.Level == 1)
            {
                miDeleteNode.Text = Resources.str_del_node + Resources.r_itemMa1 + Resources.str_right_del;
                miNewNode.Enabled = true;

                toolStripMenuItem1.Enabled = true;
            }
            if (tn == null)
            {
                miNewNode.Enabled = false;
               
            }
        }

        private void miExpandAll_Click(object sender,EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void miCollaspeAll_Click(object sender,EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private void miShowPlusMinus_Click(object sender,EventArgs e)
        {
            // Toggles the check mark first, then copies it to the tree, so the menu and the tree
            // always agree.
            miShowPlusMinus.Checked = !miShowPlusMinus.Checked;
            treeView1.ShowPlusMinus = miShowPlusMinus.Checked;
        }

        private void miShowLine_Click(object sender,EventArgs e)
        {
            miShowLine.Checked = !miShowLine.Checked;
            treeView1.ShowLines = miShowLine.Checked;
        }

        /// <summary>
        /// Creates a main group and then, through miNewNode_Click, a first sub-group under it. It
        /// is wired both to the menu item and to button_addmain.
        /// </summary>
        private void miNewMainMenu_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            string nodeId = "-1";
            string sql = "";

            // getId supplies the next main_group_id, and a return of -1 stops the method before
            // any insert.
            int id = database.getId("item_main_group","main_group_id",1);
            if (id == -1)
            {
                return;
            }
            sql = "insert into item_main_group(main_group_id,main_group_name,second_group_id)";
            // The row links the new group to sub-group -1 as a placeholder. This lets the group
            // exist and load before it has real children; InitMain and the tree query skip -1.
            sql += (" values('"+id+"','"+Resources.r_itemMa0+"',-1)");

            try
            {
                OdbcConnection conn = database.openConnection();
                OdbcCommand cmd = new OdbcCommand(sql,conn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                nodeId = id.ToString();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (nodeId != "-1")
            {
                TreeNode tn = new TreeNode(Resources.r_itemMa0);
                tn.Name = nodeId;
                tn.Text = nodeId+"-"+Resources.r_itemMa0;
                tn.ImageIndex = 0;

                treeView1.Nodes.Add(tn);
                // The new node must be selected before miNewNode_Click runs, because that method
                // adds its sub-group under the selected node.
                treeView1.SelectedNode = tn;
                ChangeMainMenu();
            }

            // Also runs when the insert failed earlier and returned. That path is not reached
            // here, because the catch returns first.
            miNewNode_Click(sender,e);
        }

        /// <summary>
        /// Adds a sub-group. It inserts a descriptor with a default name and ticket_class 1,
        /// inserts the item_main_group link row, then adds and selects the tree node. With nothing
        /// selected, it creates a main group instead, which calls back here once that group is
        /// selected.
        /// </summary>
        private void miNewNode_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            TreeNode tn = treeView1.SelectedNode;
            if(tn == null)
            {
                this.miNewMainMenu_Click(sender,e);
                return;
            }

            string sql = "";

            string newId="-1";
            OdbcConnection conn=null;

            conn = database.openConnection();

            try
            {
                Convert.ToInt32(tn.Name);
            }
            catch(Exception ex)
            {
                ex.GetBaseException();
            }
		
            int newMaxId=-1;
            string defaultName=Resources.r_itemMa2;
            if (tn == null ||tn.Level == 0 || tn.Level == 1)
            {
                // A sub-group can be created only from a main-group or sub-group node. Any deeper
                // node returns before anything is written.
                newMaxId = database.getId("descriptors_menu_item_slu","dmi_slu_id",1);
                if (newMaxId == -1)
                {
                    return;
                }

                defaultName=Resources.r_itemMa1;
                sql = "insert into descriptors_menu_item_slu(dmi_slu_id,dmi_slu_name,ticket_class)";
                sql += (" values('"+newMaxId+"','"+defaultName+"',1)");
            }
            else
            {
                return;
            }
            try
            {
                OdbcCommand cmd = new OdbcCommand(sql,conn);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                newId = newMaxId.ToString();

                if (tn == null ||tn.Level == 0 || tn.Level == 1)
                {
                    string parentNodeId=tn.Name;
                    // Reads the main group's name from curNode's text after the first "-". For a
                    // level-0 selection, curNode is the node AfterSelect just reported.
                    string parentNodeName=curNode.Text.Substring(curNode.Text.IndexOf("-")+1);

                    // When a sub-group is selected, the new sub-group goes under that sub-group's
                    // parent, so it becomes a sibling rather than a child.
                    if (tn.Level == 1)
                    {
                        parentNodeId = tn.Parent.Name;
                        parentNodeName = tn.Parent.Text.Substring(tn.Parent.Text.IndexOf("-")+1);
                    }

                    sql = "insert into item_main_group(main_group_id,main_group_name,second_group_id)";
                    sql += (" values('"+parentNodeId+"','"+common.DbFormatStr(parentNodeName)+"',");
                    // newId is left unquoted here, whereas the earlier insert quotes its ids.
                    sql += (""+newId+")");

                    OdbcCommand cmd2 = new OdbcCommand(sql,conn);
                    cmd2.ExecuteNonQuery();
                    cmd2.Dispose();
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (newId != "-1")
            {
                TreeNode tn1 = new TreeNode(defaultName);
                tn1.Name = newId;
                tn1.Text = newId+"-"+defaultName;

                // Attaches the new node where the link row placed it: under the parent of a
                // selected sub-group, or under a selected main group.
                if (tn.Level == 1)
                {
                
                    tn1.ImageIndex = 1;
                    tn1.Tag = "";
                    tn.Parent.Nodes.Add(tn1);
                }
                else
                {
                    tn1.ImageIndex = 1;
                    tn.Nodes.Add(tn1);
                }

                // Selecting the new node fires AfterSelect, which updates curNode and reloads the
                // grid.
                treeView1.SelectedNode = tn1;
            }
        }

        /// <summary>
        /// Validates a tree label typed as "id-name" and writes the change. Invalid input cancels
        /// the edit and reopens the editor. A main-group change updates its item_main_group rows. A
        /// sub-group change carries the new id into item_main_group, the descriptor, menu_item and
        /// course_group.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender,NodeLabelEditEventArgs e)
        {
            TreeNode tn = e.Node;
            string idoldStr = tn.Name;
            // Nodes named 9999 cannot be renamed at either level. That id is also the sub-group
            // the recycle button moves items into.
            if (tn.Level == 0 && tn.Name == "9999")
            {
                e.CancelEdit = true;
                return;
            }

            if (tn.Level == 1 && tn.Name == "9999")
            {
                e.CancelEdit = true;
                return;
            }

            // A null label means the user left the editor without changing anything.
            if (e.Label != null)
            {
                if(e.Label.Length <= 0)
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();

                    return;
                }

                try
                {
                    // The "-" must come after at least one character. For example, "12-Soup"
                    // passes, while "-Soup" and "Soup" are rejected.
                    if (e.Label.IndexOf("-") <= 0)
                    {
                        MessageBox.Show(Resources.str_note_wrong_idname, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }

                    string idStr = e.Label.Substring(0, e.Label.IndexOf("-"));
                    // Only checks that the id part is an integer. Convert.ToInt32 throws on text
                    // such as "a1", and the catch rejects the label.
                    int id = Convert.ToInt32(idStr);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(Resources.str_note_wrong_idname, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
				
                    ex.GetBaseException();
                    return;
                }
            }
            else
            {
                return; // label为null,说明名字没变
            }

            if(e.Label == tn.Text)
            {
                return; // label没变,直接返回
            }

            string CheckSql;
            // The label is split at its first "-". For example, "12-Hot-Soup" gives id "12" and
            // name "Hot-Soup".
            string idAfterStr = e.Label.Substring(0,e.Label.IndexOf("-"));

            string nameStr = e.Label.Substring(e.Label.IndexOf("-")+1);

            //编辑菜单id不能大于999
            if(tn.Level == 1)
            {
                // A sub-group id must be between 1 and 999 inclusive. For example, 1000 or 0 is
                // refused before anything is saved.
                if(Convert.ToInt32(idAfterStr) > 999 || Convert.ToInt32(idAfterStr) <= 0)
                {
                    MessageBox.Show(Resources.il_note_maxsecondmenu,Resources.login_note,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }

            if(nameStr.Trim().Length == 0)
            {
                MessageBox.Show(Resources.str_note_minlength + "30", Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.CancelEdit = true;
                e.Node.BeginEdit();
                return;
            }
		    // Names longer than 30 characters are refused for both levels.
		    if(tn.Level == 0 || tn.Level == 1)
		    {
                if(nameStr.Length > 30)
                {
                    MessageBox.Show(Resources.str_note_maxlength + 30, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }

            // The duplicate check runs only when the id part changed. A rename that keeps the id
            // skips it.
            if(idoldStr != idAfterStr)
            {
                DataTable dtTmp;
                CheckSql="select * from ";
                // The table searched depends on curNode's level, not the edited node's, so curNode
                // is expected to be the node being renamed.
                if(curNode.Level == 0)
                {
                    CheckSql += "item_main_group where main_group_id=";
                }
                else if(curNode.Level == 1)
                {
                    CheckSql += "descriptors_menu_item_slu where dmi_slu_id=";
                }
                CheckSql += idAfterStr;

                dtTmp = database.getTableFromSql(CheckSql);
                if(dtTmp.Rows.Count > 0)
                {
                    MessageBox.Show(Resources.str_id_exist, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }

            string sql;

            if(curNode.Level == 0)
            {
                // Rewrites every link row of the main group at once, changing both its id and its
                // name.
                sql = "update item_main_group set main_group_id=" + idAfterStr;
                sql += (",main_group_name= '" + common.DbFormatStr(nameStr));
                sql += ("' where main_group_id=" + idoldStr);

                database.getTableFromSql(sql);

                ChangeMainMenu();
                MessageBox.Show(Resources.il_note_restartpos, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // The main-group range check (1 to 99) runs after the update. An id outside that
                // range is saved anyway and only produces a warning.
                if(Convert.ToInt32(idAfterStr) > 99 || Convert.ToInt32(idAfterStr) <= 0)
                {
                    MessageBox.Show(Resources.il_note_maxmainmenu, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if(curNode.Level == 1)
            {
                // Only the link to this sub-group's current parent is re-pointed. The three
                // updates that follow move the descriptor's own id and every item and course group
                // that refers to the old id.
                sql = "update item_main_group set second_group_id=" + idAfterStr;
                sql += (" where second_group_id=" + idoldStr);
                sql += (" and main_group_id =" + curNode.Parent.Name);
                database.getTableFromSql(sql);

                sql = "update descriptors_menu_item_slu set dmi_slu_id=" + idAfterStr;
                sql += (",dmi_slu_name= '" + common.DbFormatStr(nameStr));
                sql += ("' where dmi_slu_id=" + idoldStr);
                database.getTableFromSql(sql);

                sql = "update menu_item set slu_id=" + idAfterStr;
                sql += (" where slu_id=" + idoldStr);
                database.getTableFromSql(sql);

                sql = "update course_group set slu_id=" + idAfterStr;
                sql += (" where slu_id=" + idoldStr);
                database.getTableFromSql(sql);
            }

            // Updates the node to the new id so later SQL and splits use it. Text is rebuilt from
            // the parsed parts, dropping nothing but the separator.
            tn.Name=idAfterStr;
            tn.Text = tn.Name+"-"+nameStr;

            treeView1.SelectedNode = tn;
            curNode = tn;

            //确定名字正确就结束编辑
            e.Node.EndEdit(false);

            // Reloads a renamed sub-group's items so their SLU name column shows the new name.
            if(curNode.Level == 1)
            {
                InitSlu(curNode.Name);
            }
        }
        
        /// <summary>
        /// Deletes the selected tree node after a Yes/No prompt. A main group must have no
        /// sub-groups, and a sub-group must have no items. Node 9999 is never deleted.
        /// </summary>
        private void miDeleteNode_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            TreeNode tn = treeView1.SelectedNode;
            if(tn == null)
            {
                return;
            }

            if(MessageBox.Show(Resources.str_sure_del, 
                Resources.login_note, 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string sql="";
                int nodeLevel = tn.Level;

                switch(nodeLevel)
                {
                case 0:
                    if(tn.Name == "9999")
                    {
                        return;
                    }
                    if(tn.Nodes.Count > 0)
                    {
                        MessageBox.Show(Resources.itemList_delmainError, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Deleting a main group's rows also removes its -1 placeholder link.
                    sql = "delete from item_main_group where main_group_id=" + tn.Name;

                    break;
                case 1:
                    if(tn.Name == "9999")
                    {
                        return;
                    }

                    // Any menu_item still pointing at the sub-group blocks the delete, so it can
                    // never leave items without a group.
                    DataTable WaringDt = database.getTableFromSql("select item_id from menu_item where slu_id=" + tn.Name);
                    if(WaringDt.Rows.Count > 0)
                    {
                        MessageBox.Show(Resources.itemList_delError, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    sql = "delete from descriptors_menu_item_slu where dmi_slu_id=" + tn.Name;
                    database.getTableFromSql(sql);

                    // Removes only this sub-group's link under its current parent.
                    sql = "delete from item_main_group where main_group_id=" + tn.Parent.Name;
                    sql += (" and second_group_id=" + tn.Name);
                    break;
                default:
                    return;
                }

                database.getTableFromSql(sql);

                // curNode is cleared before the node leaves the tree, so later handlers do not act
                // on a removed node.
                curNode = null;
                tn.Remove();

                if (tn.Level == 0)
                {
                    ChangeMainMenu();
                }

                if (treeView1.Nodes.Count == 0)
                {
                    curNode = null;
                }
            }
        }


        // 在tv上右击能选中对应节点
        private void treeView1_MouseClick(object sender,MouseEventArgs e)
        {
            // Selects the node under the cursor on a right-click, so the context menu acts on it.
            // A click on empty space sets the selection to null.
            if(e.Button == MouseButtons.Right)
            {
                TreeView tv = sender as TreeView;
                Point p = tv.PointToClient(Control.MousePosition);
                TreeNode tn = tv.GetNodeAt(p);
                treeView1.SelectedNode = tn;
            }
        }

        /// <summary>
        /// Rebuilds the move-to submenu with one entry per main group, Name holding the id, all
        /// wired to MoveSlu. It is called after any change to the set of main groups.
        /// </summary>
        private void ChangeMainMenu()
        {
            DataTable dt = database.getTableFromSql("select DISTINCT main_group_id,main_group_name from item_main_group");
            toolStripMenuItem1.DropDownItems.Clear();

            if (dt != null && dt.Rows.Count > 0)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    ToolStripMenuItem ti = new ToolStripMenuItem();
                    ti.Name = dt.Rows[i]["main_group_id"].ToString();
                    ti.Text = dt.Rows[i]["main_group_id"].ToString() + "-" +dt.Rows[i]["main_group_name"].ToString();
                    ti.Click+=new System.EventHandler(this.MoveSlu);
                    toolStripMenuItem1.DropDownItems.Add(ti);

                    i++;
                }
            }
        }

        /// <summary>
        /// Moves the current sub-group node under the main group chosen in the submenu, then stores
        /// the move with ReparentNode. Choosing its current parent does nothing.
        /// </summary>
        private void MoveSlu(object sender,EventArgs e)
        {
            if (curNode == null)
            {
                return;
            }
            if(curNode.Level != 1)
            {
                return;
            }

            string toNodeId = ((ToolStripMenuItem)sender).Name;


            TreeNode tnFrom = new TreeNode();
            TreeNode tnTo = null;

            tnFrom = curNode.Parent;
            if (tnFrom.Name == toNodeId)
            {
                return;
            }

            // Searches only the top level, where main groups live, for a node whose Name equals
            // the menu item's id.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                if (treeView1.Nodes[i].Name == toNodeId)
                {
                    tnTo = treeView1.Nodes[i];
                    break;
                }
            }
            // new节点被加进去了
            TreeNode newTn = (TreeNode)curNode.Clone();
            TreeNode oldTn = curNode;
            tnTo.Nodes.Add(newTn);
            curNode = null;
            tnFrom.Nodes.Remove(oldTn);

            // Runs with the clone, which is now a level-1 node under tnTo, so ReparentNode takes
            // its sub-group branch.
            ReparentNode(newTn, tnTo);
        }

        /// <summary>
        /// Searches item names, ids and NLU codes for the text, limited to item types 0, 2, 3, 4
        /// and 6. An empty search box gives '%%', which matches every item of those types.
        /// </summary>
        private void button_query_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            string txStr=common.DbFormatStr(textBox1.Text);

            DataTable dtTmp = database.getTableFromSql("select menu_item.item_id" + 
                ",item_name1" +
                ",unit" +
                ",price" +
                ",menu_item.item_type" +
                ",menu_item.class_id"+
                ",dmi_slu_name" +
                ",nlu "+
                ",ticket_class_name "+
                ",tax_group_name "+
                ",major_group_name "+
                ",family_group_name "+
                " from menu_item"+
                " left join descriptors_menu_item_slu on dmi_slu_id=slu_id" +
                " left join ticket_class on menu_item.ticket_class=ticket_class_id" +
                " left join tax_group on menu_item.tax_group=tax_group_id"+
                " left join print_class on menu_item.print_class=print_class_id"+
                " left join major_group on menu_item.major_group=major_group_id"+
                " left join family_group on menu_item.family_group=family_group_id"+
                " left join (select * from menu_unit_commission where show_order = 0) t on t.item_id=menu_item.item_id"+
                " where (menu_item.item_type=0 or menu_item.item_type=2 or menu_item.item_type=3"+
                " or menu_item.item_type=4 or menu_item.item_type=6)"+
                " and (item_name1 like '%"+txStr+"%'"+
                " or menu_item.item_id like '%"+txStr+"%'"+
                " or nlu like '%"+txStr+"%'"+
                " )");
            Dt2Show(dtTmp);
            // Marks the grid as search-driven and hides sync, which needs a sub-group context.
            gType = 1;

            button_sync.Visible = false;
        }
        
        /// <summary>
        /// Copies the column-0 item ids of all grid rows, in display order, into the dialog.
        /// </summary>
        private void SetItemList(AddItem ai)
        {
            List<string> listtmp = new List<string>();

            for(int i=0; i<dataGridView1.Rows.Count; i++)
            {
                listtmp.Add(dataGridView1.Rows[i].Cells[0].Value.ToString());
            }

            ai.SetItemList(listtmp);
        }

        private void button_edit_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            // With more than one row selected, it builds an id list such as "(c,b,a)" by walking
            // SelectedRows from the last to the first. tmpItem ends as the id at SelectedRows[1].
            // For example, with three selected rows a, b, c it is b.
            if(dataGridView1.SelectedRows.Count > 1)
            {
                string itemIds="(";
                string tmpItem = "-1";
                for(int i=dataGridView1.SelectedRows.Count-1; i>=0; i--)
                {
                    string tt = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();

                    itemIds += tt;
                    if (i != 0)
                    {
                        itemIds += ",";
                        tmpItem = tt;
                    }
                }
                itemIds += ")";

                ItemSync iSync = new ItemSync(1,itemIds,tmpItem);
                iSync.ShowDialog();

                if(iSync.gIsOk)
                {
                    if(gType == 0)
                    {
                        treeView1_AfterSelect(null,null);
                    }
                    else
                    {
                        button_query_Click(null,null);
                    }
                }
                return;
            }

            if(dataGridView1.CurrentCell == null)
            {
                return;
            }
            // The row index is saved before the dialog, because the reload afterwards rebuilds
            // every row.
            int row = dataGridView1.CurrentCell.RowIndex;

            string itemIdTmp=dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();	
		
            AddItem ai = new AddItem(1, itemIdTmp, "1");
            SetItemList(ai);
            ai.ShowDialog();
            	
            if(ai.gIsOk)
            {
                if(gType == 0)
                {
                    treeView1_AfterSelect(null,null);
                }
                else
                {
                    button_query_Click(null,null);
                }
            	
                try
                {
                    dataGridView1.CurrentCell=dataGridView1.Rows[row].Cells[0];
                }
                catch (System.Exception ex)
                {
                    ex.GetBaseException();
                }
            }
        }

        /// <summary>
        /// Deletes the selected items for good after a prompt. Their references in other tables go
        /// first, in order, and the menu_item row last.
        /// </summary>
        private void button_del_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                MyPicBox mpb1 = new MyPicBox();
                mpb1.SetParam(Resources.il_itemDel_sure,Resources.choose_items);
                mpb1.ShowDialog();

                return;
            }

            if(MessageBox.Show(Resources.il_itemDel, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Walks SelectedRows backwards, because each pass removes a row from the grid and
                // so from the selection. Going from the end keeps the indices still to be visited
                // valid.
                for(int i=dataGridView1.SelectedRows.Count-1; i>=0; i--)
                {
                    string item_id = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();

                    database.getTableFromSql("delete from condiment_membership where menu_item_id=" + item_id);

                    // Course details of the item's own course groups must go before those groups.
                    // The next statement then removes details elsewhere that name the item.
                    database.getTableFromSql("delete from course_detail where course_group_id in ("+
                        "select course_group_id from course_group where menu_item_id=" + item_id + ")");
                    database.getTableFromSql("delete from course_group where menu_item_id = " + item_id);

                    database.getTableFromSql("delete from course_detail where menu_item_id = " + item_id);
                    database.getTableFromSql("delete from bargain_price_item where bargain_item_number = " + item_id);

                    // Default order lines are kept but reset to item 0 rather than deleted.
                    database.getTableFromSql("update order_detail_default set menu_item_id=0 where menu_item_id=" + item_id);
                    // This delete alone passes item_id as an ODBC parameter. The placeholder "?"
                    // is filled by position.
                    OdbcCommand units = new OdbcCommand("delete from menu_unit_commission where item_id=?", database.openConnection());
                    units.Parameters.Add(new OdbcParameter("item_id", item_id));
                    units.ExecuteNonQuery();
                    units.Dispose();

                    database.getTableFromSql("delete from menu_item where item_id=" + item_id);

                    dataGridView1.Rows.Remove(dataGridView1.SelectedRows[i]);
                }

                // Reloads the view after the loop, so rows that were not removed match the
                // database.
                if (gType == 0)
                {
                    treeView1_AfterSelect(null,null);
                }
                else
                {
                    button_query_Click(null,null);
                }
            }
        }

        private void button_query_MouseEnter(object sender,EventArgs e)
        {
            button_query.BackgroundImage = Resources.item_query_in;
        }

        private void button_query_MouseLeave(object sender,EventArgs e)
        {
            button_query.BackgroundImage = Resources.item_query;
        }

        private void button_add_MouseEnter(object sender,EventArgs e)
        {
            button_add.BackgroundImage = Resources.item_add_in;
        }

        private void button_add_MouseLeave(object sender,EventArgs e)
        {
            button_add.BackgroundImage = Resources.item_add;
        }

        private void button_edit_MouseEnter(object sender,EventArgs e)
        {
            button_edit.BackgroundImage = Resources.item_edit_in;
        }

        private void button_edit_MouseLeave(object sender,EventArgs e)
        {
            button_edit.BackgroundImage = Resources.item_edit;
        }
        
        private void button_del_MouseEnter(object sender,EventArgs e)
        {
            button_del.BackgroundImage = Resources.item_delete_in;
        }

        private void button_del_MouseLeave(object sender,EventArgs e)
        {
            button_del.BackgroundImage = Resources.item_delete;
        }

        /// <summary>
        /// Moves the selected items into sub-group 9999 instead of deleting them, and removes them
        /// from the grid without reloading. The backward loop keeps SelectedRows indices valid as
        /// rows go.
        /// </summary>
        private void button_recycle_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            if (dataGridView1.SelectedRows.Count <= 0)
            {
                MyPicBox mpb1 = new MyPicBox();
                mpb1.SetParam(Resources.il_itemDel_sure,Resources.choose_items);
                mpb1.ShowDialog();

                return;
            }

            if (MessageBox.Show(Resources.il_recycle, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int i = dataGridView1.SelectedRows.Count - 1; i >= 0; i--)
                {
                    string item_id = dataGridView1.SelectedRows[i].Cells[0].Value.ToString();

                    database.getTableFromSql("update menu_item set slu_id = 9999 where item_id=" + item_id);

                    dataGridView1.Rows.Remove(dataGridView1.SelectedRows[i]);
                }
            }
        }

        /// <summary>
        /// Opens ItemSync for the selected sub-group id. It does nothing unless curNode is a
        /// sub-group.
        /// </summary>
        private void button_sync_Click(object sender,EventArgs e)
        {
            this.ActiveControl = dataGridView1;
            if (curNode == null)
            {
                return;
            }
            if(curNode.Level != 1)
            {
                return;
            }
            ItemSync iSync1 = new ItemSync(curNode.Name);
            iSync1.ShowDialog();

            if(iSync1.gIsOk)
            {
                if(gType == 0)
                {
                    treeView1_AfterSelect(null,null);
                }
                else
                {
                    button_query_Click(null,null);
                }
            }
        }

        private void button_recycle_MouseEnter(object sender,EventArgs e)
        {
            button_recycle.BackgroundImage = Resources.item_recycle_in; 
        }

        private void button_recycle_MouseLeave(object sender,EventArgs e)
        {
            button_recycle.BackgroundImage = Resources.item_recycle;
        }

        private void button_sync_MouseEnter(object sender,EventArgs e)
        {
            button_sync.BackgroundImage = Resources.item_sync_in;
        }

        private void button_sync_MouseLeave(object sender,EventArgs e)
        {
            button_sync.BackgroundImage = Resources.item_sync;
        }

        /// <summary>
        /// If the sync flag is "1" and the user agrees, it starts an executable in a pad_server
        /// folder beside the startup folder, passing sync=1.
        /// </summary>
        private void ItemList_FormClosed(object sender,FormClosedEventArgs e)
        {
            if (isSync.Trim() == "1")
            {
                DialogResult dr = MessageBox.Show(Resources.il_syncNote, Resources.login_note, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    string path = Application.StartupPath;
                    // Drops the last folder of the startup path. For example, C:\app\bin becomes
                    // C:\app, giving C:\app\pad_server\ followed by the executable name.
                    path = path.Substring(0, path.LastIndexOf("\\"));
                    path += "\\pad_server\\GingkoManager.exe";
                    // The path is quoted so that folders with spaces reach StartProcess as one
                    // argument.
                    common.StartProcess("\"" + path + "\"", "sync=1");
                }
            }
        }

        /// <summary>
        /// KeyPreview lets the form see these keys first. Shift+Delete must be tested before plain
        /// Delete, which ignores modifiers and would catch it too. Delete typed in the search box
        /// only edits its text.
        /// </summary>
        private void ItemList_KeyDown(object sender,KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                button_add_Click(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                button_edit_Click(null, null);
            }
            else if (e.Shift && e.KeyCode == Keys.Delete && !textBox1.Focused)
            {
                button_del_Click(null, null);
            }
            else if (e.KeyCode == Keys.Delete && !textBox1.Focused)
            {
                button_recycle_Click(null, null);
            }
        }

        /// <summary>
        /// Reruns the search on every change of text. The query moves focus to the grid, so focus
        /// is put back to let typing continue.
        /// </summary>
        private void textBox1_TextChanged(object sender,EventArgs e)
        {
            button_query_Click(null,null);
            this.ActiveControl=textBox1;
        }

        /// <summary>
        /// Opens the tree's label editor on the current node. The result is handled by
        /// treeView1_AfterLabelEdit, and the rename menu item uses the same handler.
        /// </summary>
        private void button_edit_slu_Click(object sender,EventArgs e)
        {
            if (curNode != null)
            {
                curNode.BeginEdit();
            }
        }

        private void button_edit_slu_MouseEnter(object sender,EventArgs e)
        {
            button_edit_slu.BackgroundImage = Resources.item_edit_in;
        }

        private void button_edit_slu_MouseLeave(object sender,EventArgs e)
        {
            button_edit_slu.BackgroundImage = Resources.item_edit;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The top band of splitContainer1 holds the search box and item
        /// buttons. Below it, splitContainer2's upper part is splitContainer3, with the tree on the
        /// left and the grid on the right; its lower part holds the tree buttons and status labels.
        /// LabelEdit on the tree enables renaming, the read-only grid blocks in-place edits, and
        /// KeyPreview routes keys to ItemList_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemList));
            this.splitContainer1 = new SplitContainer();
            this.button_sync = new Button();
            this.button_recycle = new Button();
            this.button_del = new Button();
            this.button_edit = new Button();
            this.button_add = new Button();
            this.button_query = new Button();
            this.textBox1 = new TextBox();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.contextMenuOfTv = new ContextMenuStrip(this.components);
            this.miNewNode = new ToolStripMenuItem();
            this.miNewMainMenu = new ToolStripMenuItem();
            this.miDeleteNode = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.Misep1 = new ToolStripSeparator();
            this.miExpandAll = new ToolStripMenuItem();
            this.miCollaspeAll = new ToolStripMenuItem();
            this.MiSep2 = new ToolStripSeparator();
            this.miShowPlusMinus = new ToolStripMenuItem();
            this.miShowLine = new ToolStripMenuItem();
            this.imageListOfTv = new ImageList(this.components);
            this.dataGridView1 = new DataGridView();
            this.button_edit_slu = new Button();
            this.label1 = new Label();
            this.button_delete = new Button();
            this.button_addone = new Button();
            this.button_addmain = new Button();
            this.label_itemNum = new Label();
            this.label_note = new Label();
            this.label_help = new Label();
            this.toolStripMenuItem_rename = new ToolStripMenuItem();
            this.treeView1 = new MyTreeView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.button_sync);
            this.splitContainer1.Panel1.Controls.Add(this.button_recycle);
            this.splitContainer1.Panel1.Controls.Add(this.button_del);
            this.splitContainer1.Panel1.Controls.Add(this.button_edit);
            this.splitContainer1.Panel1.Controls.Add(this.button_add);
            this.splitContainer1.Panel1.Controls.Add(this.button_query);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1016, 482);
            this.splitContainer1.SplitterDistance = 72;
            this.splitContainer1.TabIndex = 0;

            // button_sync
            this.button_sync.BackgroundImage = Resources.item_sync;
            this.button_sync.FlatAppearance.BorderSize = 0;
            this.button_sync.FlatStyle = FlatStyle.Flat;
            this.button_sync.Location = new Point(803, 20);
            this.button_sync.Name = "button_sync";
            this.button_sync.Size = new Size(145, 32);
            this.button_sync.TabIndex = 6;
            this.button_sync.Text = "    同步设置";
            this.button_sync.UseVisualStyleBackColor = true;
            this.button_sync.MouseLeave += new System.EventHandler(this.button_sync_MouseLeave);
            this.button_sync.Click += new System.EventHandler(this.button_sync_Click);
            this.button_sync.MouseEnter += new System.EventHandler(this.button_sync_MouseEnter);

            // button_recycle
            this.button_recycle.BackgroundImage = Resources.item_recycle;
            this.button_recycle.FlatAppearance.BorderSize = 0;
            this.button_recycle.FlatStyle = FlatStyle.Flat;
            this.button_recycle.Location = new Point(493, 20);
            this.button_recycle.Name = "button_recycle";
            this.button_recycle.Size = new Size(145, 32);
            this.button_recycle.TabIndex = 4;
            this.button_recycle.Text = "     放入回收站";
            this.button_recycle.UseVisualStyleBackColor = true;
            this.button_recycle.MouseLeave += new System.EventHandler(this.button_recycle_MouseLeave);
            this.button_recycle.Click += new System.EventHandler(this.button_recycle_Click);
            this.button_recycle.MouseEnter += new System.EventHandler(this.button_recycle_MouseEnter);

            // button_del
            this.button_del.BackgroundImage = Resources.item_delete;
            this.button_del.FlatAppearance.BorderSize = 0;
            this.button_del.FlatStyle = FlatStyle.Flat;
            this.button_del.Location = new Point(646, 20);
            this.button_del.Name = "button_del";
            this.button_del.Size = new Size(145, 32);
            this.button_del.TabIndex = 5;
            this.button_del.Text = "    彻底删除";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.MouseLeave += new System.EventHandler(this.button_del_MouseLeave);
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            this.button_del.MouseEnter += new System.EventHandler(this.button_del_MouseEnter);

            // button_edit
            this.button_edit.BackgroundImage = Resources.item_edit;
            this.button_edit.FlatAppearance.BorderSize = 0;
            this.button_edit.FlatStyle = FlatStyle.Flat;
            this.button_edit.Location = new Point(387, 20);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new Size(94, 32);
            this.button_edit.TabIndex = 3;
            this.button_edit.Text = "  编辑";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.MouseLeave += new System.EventHandler(this.button_edit_MouseLeave);
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            this.button_edit.MouseEnter += new System.EventHandler(this.button_edit_MouseEnter);

            // button_add
            this.button_add.BackgroundImage = Resources.item_add;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = FlatStyle.Flat;
            this.button_add.Location = new Point(290, 20);
            this.button_add.Name = "button_add";
            this.button_add.Size = new Size(94, 32);
            this.button_add.TabIndex = 2;
            this.button_add.Text = "  新增";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.MouseLeave += new System.EventHandler(this.button_add_MouseLeave);
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            this.button_add.MouseEnter += new System.EventHandler(this.button_add_MouseEnter);

            // button_query
            this.button_query.BackgroundImage = Resources.item_query;
            this.button_query.FlatAppearance.BorderSize = 0;
            this.button_query.FlatStyle = FlatStyle.Flat;
            this.button_query.ForeColor = Color.Black;
            this.button_query.Location = new Point(175, 20);
            this.button_query.Name = "button_query";
            this.button_query.Size = new Size(94, 32);
            this.button_query.TabIndex = 1;
            this.button_query.Text = "  查询";
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.MouseLeave += new System.EventHandler(this.button_query_MouseLeave);
            this.button_query.Click += new System.EventHandler(this.button_query_Click);
            this.button_query.MouseEnter += new System.EventHandler(this.button_query_MouseEnter);

            // textBox1
            this.textBox1.Location = new Point(22, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(141, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);

            // splitContainer2
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.button_edit_slu);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.button_delete);
            this.splitContainer2.Panel2.Controls.Add(this.button_addone);
            this.splitContainer2.Panel2.Controls.Add(this.button_addmain);
            this.splitContainer2.Panel2.Controls.Add(this.label_itemNum);
            this.splitContainer2.Panel2.Controls.Add(this.label_note);
            this.splitContainer2.Panel2.Controls.Add(this.label_help);
            this.splitContainer2.Size = new Size(1016, 406);
            this.splitContainer2.SplitterDistance = 346;
            this.splitContainer2.TabIndex = 0;

            // splitContainer3
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.treeView1);
            this.splitContainer3.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer3.Size = new Size(1016, 346);
            this.splitContainer3.SplitterDistance = 241;
            this.splitContainer3.TabIndex = 0;

            // contextMenuOfTv
            this.contextMenuOfTv.Items.AddRange(new ToolStripItem[] {
                this.miNewNode,
                this.miNewMainMenu,
                this.miDeleteNode,
                this.toolStripMenuItem1,
                this.toolStripMenuItem_rename,
                this.Misep1,
                this.miExpandAll,
                this.miCollaspeAll,
                this.MiSep2,
                this.miShowPlusMinus,
                this.miShowLine});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new Size(179, 214);
            this.contextMenuOfTv.Opening += new CancelEventHandler(this.contextMenuOfTv_Opening);

            // miNewNode
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new Size(178, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);

            // miNewMainMenu
            this.miNewMainMenu.Name = "miNewMainMenu";
            this.miNewMainMenu.Size = new Size(178, 22);
            this.miNewMainMenu.Text = "添加一级菜单";
            this.miNewMainMenu.Click += new System.EventHandler(this.miNewMainMenu_Click);

            // miDeleteNode
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new Size(178, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);

            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(178, 22);
            this.toolStripMenuItem1.Text = "转移到";

            // Misep1
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new Size(175, 6);

            // miExpandAll
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new Size(178, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);

            // miCollaspeAll
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new Size(178, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);

            // MiSep2
            this.MiSep2.Name = "MiSep2";
            this.MiSep2.Size = new Size(175, 6);

            // miShowPlusMinus
            this.miShowPlusMinus.Checked = true;
            this.miShowPlusMinus.CheckState = CheckState.Checked;
            this.miShowPlusMinus.Name = "miShowPlusMinus";
            this.miShowPlusMinus.Size = new Size(178, 22);
            this.miShowPlusMinus.Text = "显示加减号(&P)";
            this.miShowPlusMinus.Click += new System.EventHandler(this.miShowPlusMinus_Click);

            // miShowLine
            this.miShowLine.Checked = true;
            this.miShowLine.CheckState = CheckState.Checked;
            this.miShowLine.Name = "miShowLine";
            this.miShowLine.Size = new Size(178, 22);
            this.miShowLine.Text = "显示连线(&P)";
            this.miShowLine.Click += new System.EventHandler(this.miShowLine_Click);

            // imageListOfTv
            this.imageListOfTv.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListOfTv.ImageStream")));
            this.imageListOfTv.TransparentColor = Color.Transparent;
            this.imageListOfTv.Images.SetKeyName(0, "level1.png");
            this.imageListOfTv.Images.SetKeyName(1, "level2.png");
            this.imageListOfTv.Images.SetKeyName(2, "level3.png");
            this.imageListOfTv.Images.SetKeyName(3, "level4.png");

            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(771, 346);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);

            // button_edit_slu
            this.button_edit_slu.BackgroundImage = Resources.item_edit;
            this.button_edit_slu.FlatAppearance.BorderSize = 0;
            this.button_edit_slu.FlatStyle = FlatStyle.Flat;
            this.button_edit_slu.Location = new Point(3, 36);
            this.button_edit_slu.Name = "button_edit_slu";
            this.button_edit_slu.Size = new Size(94, 32);
            this.button_edit_slu.TabIndex = 2;
            this.button_edit_slu.Text = "  编辑";
            this.button_edit_slu.UseVisualStyleBackColor = true;
            this.button_edit_slu.MouseLeave += new System.EventHandler(this.button_edit_slu_MouseLeave);
            this.button_edit_slu.Click += new System.EventHandler(this.button_edit_slu_Click);
            this.button_edit_slu.MouseEnter += new System.EventHandler(this.button_edit_slu_MouseEnter);

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(245, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";

            // button_delete
            this.button_delete.BackColor = Color.Transparent;
            this.button_delete.BackgroundImage = Resources.item_edit;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatStyle = FlatStyle.Flat;
            this.button_delete.Location = new Point(100, 36);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new Size(94, 32);
            this.button_delete.TabIndex = 3;
            this.button_delete.Text = "  删除";
            this.button_delete.UseVisualStyleBackColor = false;

            // button_addone
            this.button_addone.BackColor = Color.Transparent;
            this.button_addone.BackgroundImage = Resources.item_add;
            this.button_addone.FlatAppearance.BorderSize = 0;
            this.button_addone.FlatStyle = FlatStyle.Flat;
            this.button_addone.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_addone.Location = new Point(100, 3);
            this.button_addone.Name = "button_addone";
            this.button_addone.Size = new Size(94, 32);
            this.button_addone.TabIndex = 1;
            this.button_addone.Text = "  新增";
            this.button_addone.TextAlign = ContentAlignment.MiddleRight;
            this.button_addone.UseVisualStyleBackColor = false;

            // button_addmain
            this.button_addmain.BackColor = Color.Transparent;
            this.button_addmain.BackgroundImage = Resources.item_add;
            this.button_addmain.FlatAppearance.BorderSize = 0;
            this.button_addmain.FlatStyle = FlatStyle.Flat;
            this.button_addmain.Location = new Point(0, 3);
            this.button_addmain.Name = "button_addmain";
            this.button_addmain.Size = new Size(94, 32);
            this.button_addmain.TabIndex = 0;
            this.button_addmain.Text = "  新增";
            this.button_addmain.UseVisualStyleBackColor = false;

            // label_itemNum
            this.label_itemNum.AutoSize = true;
            this.label_itemNum.Location = new Point(302, 32);
            this.label_itemNum.Name = "label_itemNum";
            this.label_itemNum.Size = new Size(43, 17);
            this.label_itemNum.TabIndex = 6;
            this.label_itemNum.Text = "label1";

            // label_note
            this.label_note.AutoSize = true;
            this.label_note.Location = new Point(302, 51);
            this.label_note.Name = "label_note";
            this.label_note.Size = new Size(43, 17);
            this.label_note.TabIndex = 7;
            this.label_note.Text = "label2";

            // label_help
            this.label_help.AutoSize = true;
            this.label_help.ForeColor = Color.Red;
            this.label_help.Location = new Point(302, 11);
            this.label_help.Name = "label_help";
            this.label_help.Size = new Size(43, 17);
            this.label_help.TabIndex = 5;
            this.label_help.Text = "label1";

            // toolStripMenuItem_rename
            this.toolStripMenuItem_rename.Name = "toolStripMenuItem_rename";
            this.toolStripMenuItem_rename.Size = new Size(178, 22);
            this.toolStripMenuItem_rename.Text = "toolStripMenuItem2";
            this.toolStripMenuItem_rename.Click += new System.EventHandler(this.button_edit_slu_Click);

            // treeView1
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageListOfTv;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(241, 346);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseClick += new MouseEventHandler(this.treeView1_MouseClick);

            // ItemList
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1016, 482);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "ItemList";
            this.Text = "ItemList";
            this.FormClosed += new FormClosedEventHandler(this.ItemList_FormClosed);
            this.KeyDown += new KeyEventHandler(this.ItemList_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuOfTv.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
