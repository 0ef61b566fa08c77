/*
 * A modal dialog for entering or editing one unit of an item: its unit name, price, cost and VIP
 * price, plus a commission type and value for the worker and for the seller. Both constructors
 * build the controls and then call InitControls, which fills the three commission types and binds
 * the unit list read from the item_unit table. The editing constructor then writes the passed
 * strings into the controls. On OK the two commission values are range-checked, the control texts
 * are copied into the public string fields and DialogResult becomes OK, so the caller reads those
 * fields after the dialog closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CyveTix
{
    public partial class AddItemUnit : Form
    {       
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unit;
        /// <summary>
        /// 单价
        /// </summary>
        public string price;
        /// <summary>
        /// 成本
        /// </summary>
        public string cost;
        /// <summary>
        /// 会员价
        /// </summary>
        public string vipprice;
        /// <summary>
        /// 劳动提成方式
        /// </summary>
        public string ctype_worker;
        /// <summary>
        /// 劳动提成值
        /// </summary>
        public string cvalue_worker;
        /// <summary>
        /// 销售提成方式
        /// </summary>
        public string ctype_seller;
        /// <summary>
        /// 销售提成值
        /// </summary>
        public string cvlaue_seller;
        /// <summary>
        /// 劳动提成方式
        /// </summary>
        public int n_ctype_worker;
        /// <summary>
        /// 销售提成方式
        /// </summary>
        public int n_ctype_seller;
        public AddItemUnit()
        {
            InitializeComponent();
            InitControls();
        }
        /// <summary>
        /// The parameters shadow the same-named fields and only fill the controls; the fields stay
        /// null until OK is accepted.
        /// </summary>
        public AddItemUnit(string unit, string price, string cost, string vipprice, string ctype_worker, string cvalue_worker, string ctype_seller, string cvlaue_seller)
        {
            InitializeComponent();
            InitControls();

            // These writes must come after InitControls, which resets both commission boxes to
            // index 0 and clears the unit box; done earlier, they would be overwritten.
            comboBox_unit.Text = unit;
            textBox_price.Text = price;
            textBox_cost.Text = cost;
            textBox_vipprice.Text = vipprice;
            comboBox_commission_worker.Text = ctype_worker;
            textBox_cvalue_worker.Text = cvalue_worker;
            comboBox_commission_seller.Text = ctype_seller;
            textBox_cvalue_seller.Text = cvlaue_seller;            
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Example: a worker type at index 1 with value 120 fails the check, shows the warning and
        /// returns with the dialog still open; a value of 50 passes and the values are stored.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Index 1 is the ratio commission type, so only that type's value must lie between 0
            // and 100. The other types are not range-checked here.
            if ((comboBox_commission_worker.SelectedIndex == 1 && (float.Parse(textBox_cvalue_worker.Text) > 100 || float.Parse(textBox_cvalue_worker.Text) < 0))
                || (comboBox_commission_seller.SelectedIndex == 1 && (float.Parse(textBox_cvalue_seller.Text) > 100 || float.Parse(textBox_cvalue_seller.Text) < 0)))
            {
                MessageBox.Show(Properties.Resources.ai_note_wrongticheng, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every value is stored as the control's text, so the commission types are kept as
            // their display names rather than their indexes; the unit box is not a drop-down list,
            // so a typed unit name that is not in the table is also accepted.
            unit = comboBox_unit.Text;
            price = textBox_price.Text;
            cost = textBox_cost.Text;
            vipprice = textBox_vipprice.Text;
            ctype_worker = comboBox_commission_worker.Text;
            cvalue_worker = textBox_cvalue_worker.Text;
            ctype_seller = comboBox_commission_seller.Text;
            cvlaue_seller = textBox_cvalue_seller.Text;
            // Setting DialogResult to OK is what tells a ShowDialog caller to read the fields
            // above.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AddItemUnit_Load(object sender, EventArgs e)
        {            
        }
        private void InitControls()
        {
            //劳动计提方式
            comboBox_commission_worker.Items.Add(Properties.Resources.im_label_ctype0);
            comboBox_commission_worker.Items.Add(Properties.Resources.im_label_ctype1);
            comboBox_commission_worker.Items.Add(Properties.Resources.im_label_ctype2);
            // Selecting index 0 gives a new unit the first commission type by default.
            comboBox_commission_worker.SelectedIndex = 0;

            //销售提成方式
            comboBox_commission_seller.Items.Add(Properties.Resources.im_label_ctype0);
            comboBox_commission_seller.Items.Add(Properties.Resources.im_label_ctype1);
            comboBox_commission_seller.Items.Add(Properties.Resources.im_label_ctype2);
            comboBox_commission_seller.SelectedIndex = 0;

            // The designer leaves "button1"/"button2" on OK and Cancel, and their images carry no text.
            button_ok.Text = Properties.Resources.ci_btn_ok;
            button_cancel.Text = Properties.Resources.ci_btn_cancel;

            // Each row holds a unit id and a name; the combo shows unit_name and keeps unit_id as
            // its value.
            DataTable data = database.getTableFromSql("select unit_id,unit_name from item_unit");
            comboBox_unit.DataSource = data.Copy();
            comboBox_unit.DisplayMember = "unit_name";
            comboBox_unit.ValueMember = "unit_id";
            // Clearing the text and the value stops the data binding from presetting the first
            // unit, so a new entry starts blank.
            comboBox_unit.Text = "";
            comboBox_unit.SelectedValue = -1;
        }

        /// <summary>
        /// Marks every key as handled except digits, Backspace (char 8) and the decimal point, so
        /// only those characters can be typed for float.Parse in button_ok_Click.
        /// </summary>
        private void textBox_cvalue_worker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || (e.KeyChar == 8)||(e.KeyChar=='.'))) e.Handled = true;
        }

        /// <summary>
        /// Same filter as the worker value box.
        /// </summary>
        private void textBox_cvalue_seller_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || (e.KeyChar == 8) || (e.KeyChar == '.'))) e.Handled = true;
        }
    }
}
