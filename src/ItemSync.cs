using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CyveTix.Properties;

namespace CyveTix
{
    /// <summary>
    /// Writes the ticked item settings to every item of one second group, or to a list of selected
    /// items. The controls start from a template item: the given one, or the group's first item.
    /// </summary>
    public class ItemSync : Form
    {
        //写入成功
        public bool gIsOk = false;
        // Either the second group or the selected ids is set.
        private string gSluId = null;
        private List<int> gItemIds = new List<int>();

        private CheckBox checkBox_type, checkBox_class, checkBox_ticketClass, checkBox_tax, checkBox_printClass;
        private CheckBox checkBox_major, checkBox_family, checkBox_commission, checkBox_priority;
        private CheckBox checkBox_weight, checkBox_nodiscount, checkBox_noservice;
        private ComboBox comboBox_type, comboBox_ticketClass, comboBox_tax, comboBox_printClass;
        private ComboBox comboBox_major, comboBox_family, comboBox_commission;
        private TextBox textBox_cvalue, textBox_priority;

        /// <summary>Applies to all items of second group sluId.</summary>
        public ItemSync(string sluId)
        {
            // The controls must exist and their lists be filled before LoadTemplate selects values
            // in them.
            InitializeComponent();
            gSluId = sluId;
            // The template is the group's lowest item_id.
            LoadTemplate(database.queryValue("select item_id from menu_item where slu_id="
                + database.ParseInt(sluId) + " order by item_id limit 1"));
        }

        /// <summary>Applies to the items "(id,id,...)"; the controls show templateId's settings.</summary>
        public ItemSync(int type, string itemIds, string templateId)
        {
            InitializeComponent();
            // "(3, 5,x)" gives 3 and 5; parts that are not integers are skipped without notice.
            foreach (string s in itemIds.Trim('(', ')', ' ').Split(','))
            {
                int id;
                if (int.TryParse(s.Trim(), out id))
                {
                    gItemIds.Add(id);
                }
            }
            LoadTemplate(templateId);
        }

        private void LoadTemplate(string itemId)
        {
            DataTable dt = database.getTableFromSql("select * from menu_item where item_id=" + database.ParseInt(itemId));
            if (dt.Rows.Count == 0)
            {
                // Without a template row the controls keep the defaults set in
                // InitializeComponent.
                return;
            }
            DataRow r = dt.Rows[0];
            int itemType = database.ParseInt(r["item_type"].ToString());
            // A stored type outside the list falls back to the first entry. The commission type
            // below does the same for values outside 0..2.
            comboBox_type.SelectedIndex = itemType >= 0 && itemType < comboBox_type.Items.Count ? itemType : 0;
            AddItem.ShowClassId(database.ParseInt(r["class_id"].ToString()), checkBox_weight, checkBox_nodiscount, checkBox_noservice);
            AddItem.SetCombo(comboBox_ticketClass, database.ParseInt(r["ticket_class"].ToString()));
            AddItem.SetCombo(comboBox_tax, database.ParseInt(r["tax_group"].ToString()));
            AddItem.SetCombo(comboBox_printClass, database.ParseInt(r["print_class"].ToString()));
            AddItem.SetCombo(comboBox_major, database.ParseInt(r["major_group"].ToString()));
            AddItem.SetCombo(comboBox_family, database.ParseInt(r["family_group"].ToString()));
            int cType = database.ParseInt(r["commission_type"].ToString());
            comboBox_commission.SelectedIndex = cType >= 0 && cType <= 2 ? cType : 0;
            // An empty commission value is shown as 0.
            textBox_cvalue.Text = r["commission_value"].ToString() == "" ? "0" : r["commission_value"].ToString();
            textBox_priority.Text = database.ParseInt(r["slu_priority"].ToString()).ToString();
        }

        /// <summary>
        /// Writes the ticked settings in one UPDATE. False only when a value is wrong; with nothing
        /// ticked nothing is written and gIsOk stays false.
        /// </summary>
        public bool Apply()
        {
            int priority = 0;
            double cvalue = 0;
            // Numbers are parsed only for ticked settings; an unticked one keeps 0 and is not
            // written.
            if ((checkBox_priority.Checked && !int.TryParse(textBox_priority.Text.Trim(), out priority))
                || (checkBox_commission.Checked && !AddItem.ParseD(textBox_cvalue.Text, out cvalue)))
            {
                return Warn(Resources.str_note_wrong_number);
            }
            // With commission type at index 1 the value must lie in 0..100.
            if (checkBox_commission.Checked && comboBox_commission.SelectedIndex == 1 && (cvalue < 0 || cvalue > 100))
            {
                return Warn(Resources.ai_note_wrongticheng);
            }
            // Each row is checkbox, column, value, and the commission checkbox drives two columns.
            // Values are computed for every row but written only for ticked ones.
            object[][] settings = {
                new object[] { checkBox_type, "item_type", Math.Max(0, comboBox_type.SelectedIndex) },
                new object[] { checkBox_class, "class_id",
                    AddItem.ClassId(checkBox_weight.Checked, checkBox_nodiscount.Checked, checkBox_noservice.Checked) },
                new object[] { checkBox_ticketClass, "ticket_class", AddItem.ComboId(comboBox_ticketClass) },
                new object[] { checkBox_tax, "tax_group", AddItem.ComboId(comboBox_tax) },
                new object[] { checkBox_printClass, "print_class", AddItem.ComboId(comboBox_printClass) },
                new object[] { checkBox_major, "major_group", AddItem.ComboId(comboBox_major) },
                new object[] { checkBox_family, "family_group", AddItem.ComboId(comboBox_family) },
                new object[] { checkBox_commission, "commission_type", Math.Max(0, comboBox_commission.SelectedIndex) },
                new object[] { checkBox_commission, "commission_value", cvalue },
                new object[] { checkBox_priority, "slu_priority", priority },
            };
            List<string> sets = new List<string>();
            List<object> vals = new List<object>();
            foreach (object[] s in settings)
            {
                if (((CheckBox)s[0]).Checked)
                {
                    // Placeholders and vals grow in the same order. The WHERE values are appended
                    // after them, matching their place in the statement.
                    sets.Add(s[1] + "=?");
                    vals.Add(s[2]);
                }
            }
            // With nothing ticked or no items to target, it reports success without writing; gIsOk
            // stays false so the caller can tell.
            if (sets.Count == 0 || (gSluId == null && gItemIds.Count == 0))
            {
                return true;
            }
            string where;
            if (gSluId != null)
            {
                where = "slu_id=?";
                vals.Add(database.ParseInt(gSluId));
            }
            else
            {
                where = "item_id in (?" + new string(',', gItemIds.Count - 1).Replace(",", ",?") + ")";
                foreach (int id in gItemIds)
                {
                    vals.Add(id);
                }
            }
            try
            {
                database.Exec("update menu_item set " + string.Join(",", sets) + " where " + where, vals.ToArray());
            }
            catch (Exception ex)
            {
                return Warn(ex.Message);
            }
            // Set only after the UPDATE ran without an exception.
            gIsOk = true;
            return true;
        }

        private static bool Warn(string text)
        {
            MessageBox.Show(text, Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private CheckBox Tick(string name, string text, int y)
        {
            return AddItem.Put(this, new CheckBox(), name, text, 30, y, 150);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ClientSize = new Size(560, 470);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ItemSync";
            Text = Resources.itemList_btn_sync.Trim();
            Icon = Resources.cyveTix;

            Label note = AddItem.Put(this, new Label(), "label_note", Resources.isync_note, 20, 10, 520);
            note.TextAlign = ContentAlignment.MiddleLeft;
            note.Height = 30;

            int x = 190, w = 170;
            checkBox_type = Tick("checkBox_type", Resources.im_gb_type_2, 45);
            comboBox_type = AddItem.Put(this, new ComboBox(), "comboBox_type", "", x, 45, w);
            checkBox_class = Tick("checkBox_class", AddItem.ClassCaption(), 80);
            checkBox_weight = AddItem.Put(this, new CheckBox(), "checkBox_weight", Resources.im_cb_weight, x, 80, 110);
            checkBox_nodiscount = AddItem.Put(this, new CheckBox(), "checkBox_nodiscount", Resources.im_cb_discount, x + 115, 80, 110);
            checkBox_noservice = AddItem.Put(this, new CheckBox(), "checkBox_noservice", Resources.im_cb_service, x + 230, 80, 120);
            checkBox_ticketClass = Tick("checkBox_ticketClass", Resources.il_ticketClass, 115);
            comboBox_ticketClass = AddItem.Put(this, new ComboBox(), "comboBox_ticketClass", "", x, 115, w);
            checkBox_tax = Tick("checkBox_tax", Resources.il_tax, 150);
            comboBox_tax = AddItem.Put(this, new ComboBox(), "comboBox_tax", "", x, 150, w);
            checkBox_printClass = Tick("checkBox_printClass", Resources.ic_label_printclass, 185);
            comboBox_printClass = AddItem.Put(this, new ComboBox(), "comboBox_printClass", "", x, 185, w);
            checkBox_major = Tick("checkBox_major", Resources.il_majorGroup, 220);
            comboBox_major = AddItem.Put(this, new ComboBox(), "comboBox_major", "", x, 220, w);
            checkBox_family = Tick("checkBox_family", Resources.il_familyGroup, 255);
            comboBox_family = AddItem.Put(this, new ComboBox(), "comboBox_family", "", x, 255, w);
            checkBox_commission = Tick("checkBox_commission", Resources.condiment_ctype, 290);
            comboBox_commission = AddItem.Put(this, new ComboBox(), "comboBox_commission", "", x, 290, w);
            AddItem.Put(this, new Label(), "label_cvalue", Resources.condiment_cvalue, x + w, 290, 90);
            textBox_cvalue = AddItem.Put(this, new TextBox(), "textBox_cvalue", "0", x + w + 95, 290, 90);
            textBox_cvalue.KeyPress += common.textFloat_KeyPress;
            checkBox_priority = Tick("checkBox_priority", Resources.condiment_priority, 325);
            textBox_priority = AddItem.Put(this, new TextBox(), "textBox_priority", "0", x, 325, w);
            textBox_priority.KeyPress += common.textBox_int_KeyPress;

            AddItem.FillLookups(comboBox_type, comboBox_ticketClass, comboBox_tax, comboBox_printClass,
                comboBox_major, comboBox_family, comboBox_commission);
            AddItem.ShowClassId(6, checkBox_weight, checkBox_nodiscount, checkBox_noservice);

            AddItem.PutImageButton(this, "button_ok", Resources.ci_btn_ok, Resources.ok, Resources.ok_in, 160, 400).Click += (s, e) =>
            {
                if (Apply()) Close();
            };
            AddItem.PutImageButton(this, "button_cancel", Resources.ci_btn_cancel, Resources.cancel, Resources.cancel_in, 300, 400).Click += (s, e) => Close();

            common.setChmHelp(this);
            common.setFont(this);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
