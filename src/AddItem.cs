/*
 * Edits one menu item and its unit lines in a dialog that stays open across saves. The constructor
 * builds the controls and fills the lookup combos, then either loads an existing row through
 * LoadItem or proposes a new id. LoadItem, SetUnitLine and the AddItemUnit dialog fill the unit
 * grid. Save checks every field and every numeric grid cell before it writes the menu_item row,
 * deletes the item's menu_unit_commission lines and inserts the grid rows again. gType, gItemId
 * and gItemList are shared state: Save switches the form to edit mode, and StepItem and
 * UpdateStepButtons locate gItemId in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CyveTix.Properties;

namespace CyveTix
{
    /// <summary>
    /// Adds (type 0) or edits (type 1) one menu_item and its unit lines in menu_unit_commission.
    /// Grid row i is written with show_order i, so the first row is the line ItemList shows; the
    /// first five lines are also copied into price_1..5/unit_1..5 for the export. Save keeps the
    /// dialog open, so the user can step through the grid's items with Prev/Next.
    /// </summary>
    public class AddItem : Form
    {
        //保存过至少一次
        public bool gIsOk = false;
        //0 添加, 1 修改
        private int gType = 0;
        /// <summary>
        /// Stays "-1" until LoadItem finds a row or Save succeeds, so a new item is not found in
        /// gItemList.
        /// </summary>
        private string gItemId = "-1";
        /// <summary>
        /// Starts empty, so both step buttons are disabled until SetItemList supplies ids.
        /// </summary>
        private List<string> gItemList = new List<string>();

        private TextBox textBox_id, textBox_name, textBox_name2, textBox_nlu, textBox_priority, textBox_cvalue;
        private ComboBox comboBox_type, comboBox_slu, comboBox_ticketClass, comboBox_tax, comboBox_printClass;
        private ComboBox comboBox_major, comboBox_family, comboBox_commission;
        private CheckBox checkBox_weight, checkBox_nodiscount, checkBox_noservice;
        private DataGridView dataGridView_unit;
        private Label label_titel, label_status;
        private Button button_prev, button_next;

        public AddItem(int type, string itemId, string slu)
        {
            // Must run first: it creates the controls and fills the combos' Tag id lists, which
            // SetCombo and LoadItem cast and read.
            InitializeComponent();
            common.setChmHelp(this);
            common.setFont(this);
            if (type == 1)
            {
                LoadItem(itemId);
            }
            else
            {
                // New ids start at the second group's id, like the ids of other child rows.
                int sluId = database.ParseInt(slu);
                // Math.Max keeps the starting id at 1 or more when the group id parses to zero or
                // below.
                textBox_id.Text = database.getId("menu_item", "item_id", Math.Max(1, sluId)).ToString();
                // Also preselects the item's group and that group's ticket class in the combos.
                SetCombo(comboBox_slu, sluId);
                SetCombo(comboBox_ticketClass, database.ParseInt(database.queryValue(
                    "select ticket_class from descriptors_menu_item_slu where dmi_slu_id=" + sluId)));
            }
            // Focus goes to the name, whose edits also refill the nlu box.
            ActiveControl = textBox_name;
        }

        /// <summary>The grid's item ids, in grid order, for Prev/Next.</summary>
        public void SetItemList(List<string> list)
        {
            // A null list is replaced by an empty one, so IndexOf and Count below never meet null.
            gItemList = list ?? new List<string>();
            UpdateStepButtons();
        }

        /// <summary>Shows item itemId for editing; unsaved changes of the shown item are dropped.</summary>
        public void LoadItem(string itemId)
        {
            // The id goes through ParseInt before it is joined into the SQL text, so only a number
            // reaches the query.
            DataTable dt = database.getTableFromSql("select * from menu_item where item_id=" + database.ParseInt(itemId));
            if (dt.Rows.Count == 0)
            {
                // No matching row leaves every field and gType as they were.
                return;
            }
            DataRow r = dt.Rows[0];
            // Once a row is found the form is in edit mode, so a later Save updates this id
            // instead of inserting.
            gType = 1;
            gItemId = r["item_id"].ToString();
            textBox_id.Text = gItemId;
            textBox_id.ReadOnly = true;
            textBox_name.Text = r["item_name1"].ToString();
            textBox_name2.Text = r["item_name2"].ToString();
            // After the name, whose change refills the nlu.
            textBox_nlu.Text = r["nlu"].ToString();
            int itemType = database.ParseInt(r["item_type"].ToString());
            // An item_type outside the combo's entries leaves the combo with no selection, which
            // Save stores as 0.
            comboBox_type.SelectedIndex = itemType >= 0 && itemType < comboBox_type.Items.Count ? itemType : -1;
            SetCombo(comboBox_slu, database.ParseInt(r["slu_id"].ToString()));
            SetCombo(comboBox_ticketClass, database.ParseInt(r["ticket_class"].ToString()));
            SetCombo(comboBox_tax, database.ParseInt(r["tax_group"].ToString()));
            SetCombo(comboBox_printClass, database.ParseInt(r["print_class"].ToString()));
            SetCombo(comboBox_major, database.ParseInt(r["major_group"].ToString()));
            SetCombo(comboBox_family, database.ParseInt(r["family_group"].ToString()));
            ShowClassId(database.ParseInt(r["class_id"].ToString()), checkBox_weight, checkBox_nodiscount, checkBox_noservice);
            textBox_priority.Text = database.ParseInt(r["slu_priority"].ToString()).ToString();
            int cType = database.ParseInt(r["commission_type"].ToString());
            // Commission types are 0 to 2, and any other stored value is shown as 0, none.
            comboBox_commission.SelectedIndex = cType >= 0 && cType <= 2 ? cType : 0;
            // An empty commission value is shown as 0, so Save's number check passes for it.
            textBox_cvalue.Text = r["commission_value"].ToString() == "" ? "0" : r["commission_value"].ToString();

            // The grid is cleared first, so lines of the previously shown item do not stay.
            dataGridView_unit.Rows.Clear();
            DataTable lines = database.getTableFromSql("select * from menu_unit_commission where item_id="
                + database.ParseInt(gItemId) + " order by show_order");
            // Stored type numbers are turned back into combo text here, because the grid holds
            // types as text and Save converts them again with CTypeIndex.
            string[] ctypes = CTypes();
            foreach (DataRow u in lines.Rows)
            {
                int cw = database.ParseInt(u["ctype_worker"].ToString());
                int cs = database.ParseInt(u["ctype_seller"].ToString());
                // Index -1 appends, so lines keep their show_order order in the grid.
                SetUnitLine(-1, u["unit"].ToString(), u["price"].ToString(), u["cost"].ToString(), u["vip_price"].ToString(),
                    ctypes[cw >= 0 && cw <= 2 ? cw : 0], u["cvalue_worker"].ToString(),
                    ctypes[cs >= 0 && cs <= 2 ? cs : 0], u["cvalue_seller"].ToString());
            }
            label_status.Text = "";
            UpdateStepButtons();
        }

        /// <summary>Loads the previous (-1) or next (+1) item of the list given by SetItemList.</summary>
        public void StepItem(int step)
        {
            // Example: list "5","9","12" with current "9" and step +1 gives j 2, and item 12 is
            // loaded. When the current id is not in the list, Next loads the first id and Prev the
            // last.
            int i = gItemList.IndexOf(gItemId);
            int j = i < 0 ? (step > 0 ? 0 : gItemList.Count - 1) : i + step;
            // Stepping past either end loads nothing.
            if (j >= 0 && j < gItemList.Count)
            {
                LoadItem(gItemList[j]);
            }
        }

        private void UpdateStepButtons()
        {
            int i = gItemList.IndexOf(gItemId);
            // Prev is enabled except on the first id, or when the list is empty. An id that is not
            // in the list (-1) counts as not first, which matches StepItem jumping to the last id.
            button_prev.Enabled = gItemList.Count > 0 && i != 0;
            // Next is disabled only on the last id or when the list is empty.
            button_next.Enabled = gItemList.Count > 0 && (i < 0 || i < gItemList.Count - 1);
        }

        /// <summary>
        /// Sets unit line row to the values AddItemUnit hands back (commission types as the combo
        /// text); row -1 appends a line.
        /// </summary>
        public void SetUnitLine(int row, string unit, string price, string cost, string vipprice,
            string ctypeWorker, string cvalueWorker, string ctypeSeller, string cvalueSeller)
        {
            // The order matches the grid's eight columns: unit, price, cost and vip price are
            // visible, and worker type, worker value, seller type and seller value are hidden.
            object[] v = { unit, price, cost, vipprice, ctypeWorker, cvalueWorker, ctypeSeller, cvalueSeller };
            // Any out-of-range row, not only -1, appends a new line.
            if (row < 0 || row >= dataGridView_unit.Rows.Count)
            {
                dataGridView_unit.Rows.Add(v);
            }
            else
            {
                dataGridView_unit.Rows[row].SetValues(v);
            }
        }

        public void RemoveUnitLine(int row)
        {
            if (row >= 0 && row < dataGridView_unit.Rows.Count)
            {
                dataGridView_unit.Rows.RemoveAt(row);
            }
        }

        private string Cell(int row, int col)
        {
            // A null cell value becomes "", so Save's number check rejects an empty numeric cell
            // and does not throw.
            return Convert.ToString(dataGridView_unit.Rows[row].Cells[col].Value).Trim();
        }

        /// <summary>Opens AddItemUnit for a new line (row -1) or for line row.</summary>
        private void EditUnitLine(int row)
        {
            // An existing line's eight cells, including the hidden commission columns, are handed
            // to AddItemUnit as its starting values.
            AddItemUnit f = row < 0 ? new AddItemUnit() : new AddItemUnit(Cell(row, 0), Cell(row, 1), Cell(row, 2),
                Cell(row, 3), Cell(row, 4), Cell(row, 5), Cell(row, 6), Cell(row, 7));
            f.Text = Resources.il_unit;
            common.setFont(f);
            // Cancelling the dialog leaves the grid unchanged.
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                SetUnitLine(row, f.unit, f.price, f.cost, f.vipprice, f.ctype_worker, f.cvalue_worker, f.ctype_seller, f.cvlaue_seller);
            }
        }

        /// <summary>Validates and writes the item and its unit lines. False when nothing was written.</summary>
        public bool Save()
        {
            int id, priority;
            double cvalue;
            if (!int.TryParse(textBox_id.Text.Trim(), out id))
            {
                return Warn(Resources.str_note_wrong_number);
            }
            // The range matches textBox_id's six-character limit.
            if (id <= 0 || id > 999999)
            {
                return Warn(Resources.ai_wrong_id);
            }
            if (textBox_name.Text.Trim().Length == 0)
            {
                return Warn(Resources.str_note_minlength);
            }
            if (!int.TryParse(textBox_priority.Text.Trim(), out priority) || !ParseD(textBox_cvalue.Text, out cvalue))
            {
                return Warn(Resources.str_note_wrong_number);
            }
            // Index 1 is the ratio type, a percentage.
            if (comboBox_commission.SelectedIndex == 1 && (cvalue < 0 || cvalue > 100))
            {
                return Warn(Resources.ai_note_wrongticheng);
            }
            // Numbers of every line: price, cost, vip price, worker value, seller value.
            int n = dataGridView_unit.Rows.Count;
            // Grid columns for price, cost, vip price, worker value and seller value. num[i,c]
            // holds line i's value for numCols[c], so num[i,1] is line i's cost.
            int[] numCols = { 1, 2, 3, 5, 7 };
            double[,] num = new double[n, numCols.Length];
            for (int i = 0; i < n; i++)
            {
                for (int c = 0; c < numCols.Length; c++)
                {
                    // A single bad or empty cell in any line stops the save before anything is
                    // written.
                    if (!ParseD(Cell(i, numCols[c]), out num[i, c]))
                    {
                        return Warn(Resources.str_note_wrong_number);
                    }
                }
            }
            // Only add mode checks for a duplicate id; in edit mode the id box is read-only.
            if (gType == 0 && Convert.ToInt32(database.Scalar("select count(*) from menu_item where item_id=?", id)) > 0)
            {
                return Warn(Resources.str_id_exist);
            }

            // cost_1 takes the first line's cost (num[0,1]), or 0 when the grid is empty.
            List<string> cols = new List<string> { "item_name1", "item_name2", "nlu", "item_type", "class_id", "slu_id",
                "ticket_class", "tax_group", "print_class", "major_group", "family_group", "commission_type",
                "commission_value", "slu_priority", "cost_1" };
            List<object> vals = new List<object> { textBox_name.Text.Trim(), textBox_name2.Text.Trim(),
                textBox_nlu.Text.Trim().ToUpper(), Math.Max(0, comboBox_type.SelectedIndex),
                ClassId(checkBox_weight.Checked, checkBox_nodiscount.Checked, checkBox_noservice.Checked),
                ComboId(comboBox_slu), ComboId(comboBox_ticketClass), ComboId(comboBox_tax), ComboId(comboBox_printClass),
                ComboId(comboBox_major), ComboId(comboBox_family), Math.Max(0, comboBox_commission.SelectedIndex),
                cvalue, priority, n > 0 ? num[0, 1] : 0.0 };
            // Lines past the grid's count fill price_k and unit_k with 0 and "", so all five pairs
            // are always written.
            for (int k = 0; k < 5; k++)
            {
                cols.Add("price_" + (k + 1));
                vals.Add(k < n ? num[k, 0] : 0.0);
                cols.Add("unit_" + (k + 1));
                vals.Add(k < n ? Cell(k, 0) : "");
            }
            // item_id goes last in both forms of the statement: as the extra insert column, or as
            // the where value.
            vals.Add(id);
            string sql = gType == 0
                ? "insert into menu_item(" + string.Join(",", cols) + ",item_id) values(?" + new string(',', cols.Count).Replace(",", ",?") + ")"
                : "update menu_item set " + string.Join("=?,", cols) + "=? where item_id=?";
            try
            {
                database.Exec(sql, vals.ToArray());
                // All the item's lines are deleted and the grid is inserted again, so removed grid
                // rows disappear from the table.
                database.Exec("delete from menu_unit_commission where item_id=?", id);
                for (int i = 0; i < n; i++)
                {
                    // Each line gets a fresh unit_id, and grid row i is stored with show_order i.
                    // The type cells are converted from combo text to their index.
                    database.Exec("insert into menu_unit_commission(unit_id,item_id,unit,price,cost,vip_price,ctype_worker,"
                        + "cvalue_worker,ctype_seller,cvalue_seller,show_order) values(?,?,?,?,?,?,?,?,?,?,?)",
                        database.getId("menu_unit_commission", "unit_id", 1), id, Cell(i, 0), num[i, 0], num[i, 1],
                        num[i, 2], CTypeIndex(Cell(i, 4)), num[i, 3], CTypeIndex(Cell(i, 6)), num[i, 4], i);
                }
            }
            catch (Exception ex)
            {
                // The database message is shown and false returned. The form stays in its current
                // mode.
                return Warn(ex.Message);
            }
            // gIsOk tells the caller that at least one save succeeded, even if the dialog is later
            // closed without saving again.
            gIsOk = true;
            // A newly added item now counts as loaded, so the next Save updates it and the id can
            // no longer be edited.
            gType = 1;
            gItemId = id.ToString();
            textBox_id.ReadOnly = true;
            label_status.Text = Resources.ai_note_saved;
            UpdateStepButtons();
            return true;
        }

        /// <summary>
        /// Always returns false, so checks can end with return Warn(...).
        /// </summary>
        private static bool Warn(string text)
        {
            MessageBox.Show(text, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        // ---- helpers shared with ItemSync ----

        internal static bool ParseD(string s, out double d)
        {
            // NumberStyles.Float with the invariant culture accepts "1.5" and "1e3" but not "1,5"
            // or thousands separators. s must not be null.
            return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>Commission types: 0 none, 1 ratio, 2 fixed value.</summary>
        internal static string[] CTypes()
        {
            return new string[] { Resources.im_label_ctype0, Resources.im_label_ctype1, Resources.im_label_ctype2 };
        }

        /// <summary>The type index of a combo text; a bare number is taken as the index.</summary>
        internal static int CTypeIndex(string text)
        {
            int i = Array.IndexOf(CTypes(), text);
            // Text that is not one of the three captions falls back to ParseInt, so "2" gives 2.
            return i >= 0 ? i : database.ParseInt(text);
        }

        /// <summary>
        /// class_id packs the flags as ItemList reads them: weighed, no discount, no service
        /// charge. 6 is none of the three.
        /// </summary>
        internal static int ClassId(bool weight, bool noDiscount, bool noService)
        {
            if (weight)
            {
                // Weighed codes: 11 for both flags, 1 for no discount, 12 for no service, 2 for
                // neither. Unweighed codes: 4, 3, 5, 6.
                return noDiscount ? (noService ? 11 : 1) : (noService ? 12 : 2);
            }
            return noDiscount ? (noService ? 4 : 3) : (noService ? 5 : 6);
        }

        internal static string ClassCaption()
        {
            return Resources.il_weight + "/" + Resources.il_discount + "/" + Resources.il_service;
        }

        internal static void ShowClassId(int classId, CheckBox weight, CheckBox noDiscount, CheckBox noService)
        {
            // All boxes are cleared first, so a class_id matching none of the eight codes shows no
            // flags.
            weight.Checked = noDiscount.Checked = noService.Checked = false;
            // Bit 1 is weighed, bit 2 no discount and bit 4 no service. The eight codes differ, so
            // at most one b matches; for example 12 is found at b 5.
            for (int b = 0; b < 8; b++)
            {
                if (ClassId((b & 1) != 0, (b & 2) != 0, (b & 4) != 0) == classId)
                {
                    weight.Checked = (b & 1) != 0;
                    noDiscount.Checked = (b & 2) != 0;
                    noService.Checked = (b & 4) != 0;
                }
            }
        }

        /// <summary>Fills a list combo from "select id,name ..."; entry 0 is blank (id -1).</summary>
        internal static void FillCombo(ComboBox cb, string sql)
        {
            // ids runs parallel to the items: ids[k] is the stored id of entry k, with -1 for the
            // blank entry 0.
            List<int> ids = new List<int> { -1 };
            cb.Items.Clear();
            cb.Items.Add("");
            foreach (DataRow r in database.getTableFromSql(sql).Rows)
            {
                ids.Add(database.ParseInt(r[0].ToString()));
                cb.Items.Add(r[1].ToString());
            }
            cb.Tag = ids;
            cb.SelectedIndex = 0;
        }

        internal static void SetCombo(ComboBox cb, int id)
        {
            // An id missing from the list selects the blank entry 0; for example, with ids -1, 3,
            // 7 the id 7 selects 2 and the id 4 selects 0. The combo must have been filled by
            // FillCombo first.
            cb.SelectedIndex = Math.Max(0, ((List<int>)cb.Tag).IndexOf(id));
        }

        internal static int ComboId(ComboBox cb)
        {
            // Both the blank entry and no selection give -1.
            return cb.SelectedIndex < 0 ? -1 : ((List<int>)cb.Tag)[cb.SelectedIndex];
        }

        internal static void FillLookups(ComboBox type, ComboBox ticketClass, ComboBox tax, ComboBox printClass,
            ComboBox major, ComboBox family, ComboBox commission)
        {
            // The seven type captions are added in index order, because the position is stored as
            // item_type.
            type.Items.AddRange(new object[] { Resources.il_itemType0_0, Resources.il_itemType1, Resources.il_itemType2,
                Resources.il_itemType3, Resources.il_itemType4, Resources.il_itemType5, Resources.il_itemType6 });
            type.SelectedIndex = 0;
            FillCombo(ticketClass, "select ticket_class_id,ticket_class_name from ticket_class");
            FillCombo(tax, "select tax_group_id,tax_group_name from tax_group");
            FillCombo(printClass, "select print_class_id,print_class_name from print_class");
            FillCombo(major, "select major_group_id,major_group_name from major_group");
            FillCombo(family, "select family_group_id,family_group_name from family_group");
            // The commission combo's index is the stored type 0 to 2, which is why LoadItem clamps
            // to that range.
            commission.Items.AddRange(CTypes());
            commission.SelectedIndex = 0;
        }

        internal static T Put<T>(Control parent, T c, string name, string text, int x, int y, int w) where T : Control
        {
            c.Name = name;
            c.Text = text;
            // Buttons under 25 pixels draw no CJK text under Mono.
            c.SetBounds(x, y, w, c is Label ? 23 : c is Button ? 28 : c.Height);
            if (c is Label l)
            {
                l.TextAlign = ContentAlignment.MiddleRight;
            }
            if (c is ComboBox cb)
            {
                // DropDownList lets the user pick only listed entries, so every selection has an
                // id in the Tag list.
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            parent.Controls.Add(c);
            return c;
        }

        internal static Button PutImageButton(Control parent, string name, string text, Image image, Image imageIn, int x, int y)
        {
            Button b = Put(parent, new Button(), name, text, x, y, 102);
            // The height is set after Put, which gives buttons 28, so image buttons end up 36
            // high.
            b.Height = 36;
            b.BackgroundImage = image;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.BackColor = Color.Transparent;
            // The background swaps to imageIn while the pointer is over the button.
            b.MouseEnter += (s, e) => b.BackgroundImage = imageIn;
            b.MouseLeave += (s, e) => b.BackgroundImage = image;
            return b;
        }

        /// <summary>
        /// Builds the layout in code and fills the lookup combos. The grid's hidden columns 4 to 7
        /// hold the commission data in SetUnitLine's order. Double-click and the Add, Edit and
        /// Delete buttons route to EditUnitLine and RemoveUnitLine. Save ignores Save's result, so
        /// the dialog stays open either way; only Close ends it.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ClientSize = new Size(640, 560);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AddItem";
            Text = Resources.ai_title;
            Icon = Resources.cyveTix;

            label_titel = Put(this, new Label(), "label_titel", Resources.ai_title, 20, 12, 300);
            label_titel.TextAlign = ContentAlignment.MiddleLeft;
            label_titel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label_titel.Height = 28;

            int x1 = 20, x2 = 135, x3 = 315, x4 = 430, w = 170;
            Put(this, new Label(), "label_id", Resources.im_label_id, x1, 50, 110);
            textBox_id = Put(this, new TextBox(), "textBox_id", "", x2, 50, w);
            textBox_id.MaxLength = 6;
            textBox_id.KeyPress += common.textBox_int_KeyPress;
            Put(this, new Label(), "label_name", Resources.im_label_name, x3, 50, 110);
            textBox_name = Put(this, new TextBox(), "textBox_name", "", x4, 50, w);
            textBox_name.MaxLength = 50;
            textBox_name.TextChanged += (s, e) => textBox_nlu.Text = ChineseSpell.GetChineseSpell(textBox_name.Text);

            Put(this, new Label(), "label_name2", Resources.im_label_name2, x1, 85, 110);
            textBox_name2 = Put(this, new TextBox(), "textBox_name2", "", x2, 85, w);
            textBox_name2.MaxLength = 50;
            Put(this, new Label(), "label_nlu", Resources.im_label_nlu_2, x3, 85, 110);
            textBox_nlu = Put(this, new TextBox(), "textBox_nlu", "", x4, 85, w);
            textBox_nlu.MaxLength = 20;

            Put(this, new Label(), "label_type", Resources.im_gb_type_2, x1, 120, 110);
            comboBox_type = Put(this, new ComboBox(), "comboBox_type", "", x2, 120, w);
            Put(this, new Label(), "label_slu", Resources.il_slu, x3, 120, 110);
            comboBox_slu = Put(this, new ComboBox(), "comboBox_slu", "", x4, 120, w);

            GroupBox gb = Put(this, new GroupBox(), "groupBox_class", ClassCaption(), x1 + 10, 152, 570);
            gb.Height = 50;
            checkBox_weight = Put(gb, new CheckBox(), "checkBox_weight", Resources.im_cb_weight, 25, 20, 150);
            checkBox_nodiscount = Put(gb, new CheckBox(), "checkBox_nodiscount", Resources.im_cb_discount, 200, 20, 150);
            checkBox_noservice = Put(gb, new CheckBox(), "checkBox_noservice", Resources.im_cb_service, 375, 20, 150);

            Put(this, new Label(), "label_ticketClass", Resources.il_ticketClass, x1, 215, 110);
            comboBox_ticketClass = Put(this, new ComboBox(), "comboBox_ticketClass", "", x2, 215, w);
            Put(this, new Label(), "label_tax", Resources.il_tax, x3, 215, 110);
            comboBox_tax = Put(this, new ComboBox(), "comboBox_tax", "", x4, 215, w);

            Put(this, new Label(), "label_printClass", Resources.ic_label_printclass, x1, 250, 110);
            comboBox_printClass = Put(this, new ComboBox(), "comboBox_printClass", "", x2, 250, w);
            Put(this, new Label(), "label_priority", Resources.condiment_priority, x3, 250, 110);
            textBox_priority = Put(this, new TextBox(), "textBox_priority", "0", x4, 250, w);
            textBox_priority.MaxLength = 6;
            textBox_priority.KeyPress += common.textBox_int_KeyPress;

            Put(this, new Label(), "label_major", Resources.il_majorGroup, x1, 285, 110);
            comboBox_major = Put(this, new ComboBox(), "comboBox_major", "", x2, 285, w);
            Put(this, new Label(), "label_family", Resources.il_familyGroup, x3, 285, 110);
            comboBox_family = Put(this, new ComboBox(), "comboBox_family", "", x4, 285, w);

            Put(this, new Label(), "label_ctype", Resources.condiment_ctype, x1, 320, 110);
            comboBox_commission = Put(this, new ComboBox(), "comboBox_commission", "", x2, 320, w);
            Put(this, new Label(), "label_cvalue", Resources.condiment_cvalue, x3, 320, 110);
            textBox_cvalue = Put(this, new TextBox(), "textBox_cvalue", "0", x4, 320, w);
            textBox_cvalue.KeyPress += common.textFloat_KeyPress;

            FillLookups(comboBox_type, comboBox_ticketClass, comboBox_tax, comboBox_printClass, comboBox_major,
                comboBox_family, comboBox_commission);
            FillCombo(comboBox_slu, "select dmi_slu_id,dmi_slu_name from descriptors_menu_item_slu order by dmi_slu_id");
            ShowClassId(6, checkBox_weight, checkBox_nodiscount, checkBox_noservice);

            // Unit lines; the hidden columns carry the rest of what AddItemUnit edits.
            dataGridView_unit = Put(this, new DataGridView(), "dataGridView_unit", "", 30, 360, 460);
            dataGridView_unit.Height = 130;
            common.SetDataView(dataGridView_unit);
            dataGridView_unit.MultiSelect = false;
            dataGridView_unit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            string[] heads = { Resources.il_unit, Resources.il_price, Resources.condiment_cost, Resources.ai_vipprice, "", "", "", "" };
            for (int i = 0; i < heads.Length; i++)
            {
                dataGridView_unit.Columns.Add("c" + i, heads[i]);
                dataGridView_unit.Columns[i].Visible = i < 4;
            }
            dataGridView_unit.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) EditUnitLine(e.RowIndex); };

            Put(this, new Button(), "button_unit_add", Resources.g_btn_add.Trim(), 505, 360, 100).Click += (s, e) => EditUnitLine(-1);
            Put(this, new Button(), "button_unit_edit", Resources.g_btn_edit.Trim(), 505, 400, 100).Click += (s, e) =>
            {
                if (dataGridView_unit.CurrentRow != null) EditUnitLine(dataGridView_unit.CurrentRow.Index);
            };
            Put(this, new Button(), "button_unit_del", Resources.itemList_btn_delete.Trim(), 505, 440, 100).Click += (s, e) =>
            {
                if (dataGridView_unit.CurrentRow != null) RemoveUnitLine(dataGridView_unit.CurrentRow.Index);
            };

            label_status = Put(this, new Label(), "label_status", "", 20, 515, 100);
            label_status.ForeColor = Color.Red;
            button_prev = Put(this, new Button(), "button_prev", Resources.ai_btn_prev, 130, 515, 85);
            button_prev.Click += (s, e) => StepItem(-1);
            button_next = Put(this, new Button(), "button_next", Resources.ai_btn_next, 220, 515, 85);
            button_next.Click += (s, e) => StepItem(1);
            PutImageButton(this, "button_save", Resources.btn_save, Resources.ok, Resources.ok_in, 385, 508).Click += (s, e) => Save();
            PutImageButton(this, "button_close", Resources.btn_close, Resources.cancel, Resources.cancel_in, 500, 508).Click += (s, e) => Close();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
