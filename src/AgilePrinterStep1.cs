/*
 * A settings page for a receipt printer. It fills its controls with resource text and the local
 * printer list, then loads the stored printer, paper width, device name, cut-paper flag, header
 * and trailer lines from the rows with id 1. SaveSetting checks the input and turns the controls
 * into SQL statements, which it leaves in m_sql; nothing in this class runs them. The
 * constructor's order matters because InitData overwrites the default selections that InitItem
 * sets up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CyveTix
{
    public partial class AgilePrinterStep1 : UserControl
    {
        public AgilePrinterStep1()
        {
            InitializeComponent();
            // InitItem must run before InitData, because InitData selects printer and width
            // entries by text or index and needs the combo items to exist.
            InitItem();
            InitData();
        }

        //初始化界面控件的文字
        private void InitItem()
        {
            label_name.Text=Properties.Resources.printstep1_label_name;
            label_printer.Text = Properties.Resources.printstep1_label_printer;
            label_paperwidth.Text = Properties.Resources.printstep1_label_paperwidth;
            comboBox_paperwidth.Items.Clear();
            comboBox_paperwidth.Items.Add(Properties.Resources.printstep1_cb_paperwidth_40);
            comboBox_paperwidth.Items.Add(Properties.Resources.printstep1_cb_paperwidt1);
            comboBox_paperwidth.Items.Add(Properties.Resources.printstep1_cb_paperwidt2);
            comboBox_paperwidth.Items.Add(Properties.Resources.printstep1_cb_paperwidt3);
            // Index 3 picks the fourth width entry added above as the default; a stored width read
            // in InitData replaces it.
            comboBox_paperwidth.SelectedIndex = 3;
            label_note_paperwidth.Text = Properties.Resources.printstep1_note_paperwidth;

            label_header.Text = Properties.Resources.printstep1_label_header;
            label_note_header.Text = Properties.Resources.printstep1_note_header;
            label_tail1.Text = Properties.Resources.printstep1_label_tail1;
            label_tail2.Text = Properties.Resources.printstep1_label_tail2;
            label_tail3.Text = Properties.Resources.printstep1_label_tail3;
            label_note_tail1.Text = Properties.Resources.printstep1_note_tail1;
            label_note_tail2.Text = Properties.Resources.printstep1_note_tail2;
            label_note_tail3.Text = Properties.Resources.printstep1_note_tail3;

            checkBox_cutpaper.Text = Properties.Resources.printstep1_cb_cutpaper;

            try
            {
                comboBox_printer.Items.Clear();
                // The no-printer entry is always at index 0, so selecting index 0 here and in
                // InitData's fallback picks it rather than a real printer.
                comboBox_printer.Items.Add(Properties.Resources.printstep1_note_noprinter);
                List<string> printers = common.GetLocalPrinters();
                for (int i = 0; i < printers.Count; i++)
                {
                    comboBox_printer.Items.Add(printers[i]);
                }
                comboBox_printer.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                // Any failure while listing printers is swallowed, so the list may hold only the
                // placeholder entry.
                err.GetBaseException();

            }
        }


        //从数据库里面读取打印机设置
        private void InitData()
        {
            checkBox_cutpaper.Checked = false;
            
            // Columns are read back by position, so the select order must match indices 0 to 3
            // used below.
            DataTable dt = database.getTableFromSql(
                 "select printer_name,paper_width,print_device_name,print_table_number"
                + " from print_devices where print_device_id = 1");
            if (dt.Rows.Count > 0)
            {
                // The printer combo is editable, so a stored name still shows even if that printer
                // is no longer installed.
                comboBox_printer.Text= dt.Rows[0][0].ToString();
                comboBox_paperwidth.Text = dt.Rows[0][1].ToString();
                textBox_name.Text = dt.Rows[0][2].ToString();
                // Only the exact string "True" checks the cut-paper box; any other value leaves it
                // unchecked, as set at the top.
                if (dt.Rows[0][3].ToString() == "True")
                    checkBox_cutpaper.Checked = true;
            }
            else
            {
                comboBox_printer.SelectedIndex = 0;
                textBox_name.Text =Properties.Resources.printstep1_shouyin;
            }

            dt = database.getTableFromSql("select line_1"
                         + " from descriptors_headers where descriptors_headers_id = 1");
            if (dt.Rows.Count > 0)
            {
                textBox_header.Text=dt.Rows[0][0].ToString();
            }
            else
            {
                textBox_header.Text = "";
            }
            dt = database.getTableFromSql("select line_1,line_2,line_3"
                        + " from descriptors_trailers where descriptors_trailers_id = 1");

            if (dt.Rows.Count > 0)
            {
                textBox_tail1.Text=dt.Rows[0][0].ToString();
                textBox_tail2.Text=dt.Rows[0][1].ToString();
                textBox_tail3.Text=dt.Rows[0][2].ToString();
            }
            else
            {
                textBox_tail1.Text = "";
                textBox_tail2.Text = "";
                textBox_tail3.Text = "";
            }
        }


        /// <summary>
        /// Holds this page's statements in the order they were built; every SaveSetting call
        /// replaces the contents.
        /// </summary>
        public List<string> m_sql = new List<string>();
        //把界面上的设置添加到把作的sql列表里面
        public bool SaveSetting()
        {
            // Cleared first so that a failed or repeated save never leaves statements from an
            // earlier call.
            m_sql.Clear();

            if (textBox_name.Text.Trim().Length==0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.str_note_minlength,
                    Properties.Resources.login_note,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                this.ActiveControl = textBox_name;
                return false;
            }


            int paperwidth = 80;
            try
            {
                // The width entry must be a plain integer such as "58"; anything else returns
                // false with no message and leaves m_sql empty.
                paperwidth = int.Parse(comboBox_paperwidth.Text);

            }
            catch (Exception err)
            {
                err.GetBaseException();
                return false;
            }
            int cutpaper = 0;
            if (checkBox_cutpaper.Checked)
                cutpaper = 1;

            // Upserts device row 1. A first save inserts the full row with fixed defaults, and
            // later saves update only the name, printer, width, fixed flags and cut flag. For
            // example, name A, printer P, width 58 and cut checked give
            // values(1,'A','P',58,5,1,1,9600,0,1,2,8,2).
            String s = "insert print_devices(print_device_id,print_device_name,printer_name,paper_width,check_info_print,header,trailer,baud_rate,redirection_device_id,print_table_number,parity_type,num_data_bit,num_stop_bits)";
            s += " values(1,'" + common.DbFormatStr(textBox_name.Text);
            s += "','" + common.DbFormatStr(comboBox_printer.Text) + "',";
            s +=paperwidth+",5,1,1,9600,0,"+cutpaper+",2,8,2) ON DUPLICATE KEY UPDATE";
            s += " printer_name='" + common.DbFormatStr(comboBox_printer.Text) + "',";
            s += " paper_width="+paperwidth+",check_info_print=5,header=1,trailer=1";
            s += " ,print_device_name='" + common.DbFormatStr(textBox_name.Text) + "'";
            s += " ,print_table_number=" + cutpaper;
            m_sql.Add(s);

            // Without a WHERE clause, every workstation row is pointed at device 1 for all three
            // printer roles.
            s = "update user_workstations set customer_receipt_printer=1,guest_check_printer=1,takeout_printer=1";
            m_sql.Add(s);


            // The resource name is written only when the header row is first inserted; later saves
            // change only line_1.
            s = "insert descriptors_headers(descriptors_headers_id,descriptors_headers_name,line_1) values(1,'";
            s += Properties.Resources.printstep1_header+"','";
            s +=common.DbFormatStr(textBox_header.Text)+"')";
            s += " ON DUPLICATE KEY UPDATE line_1='" + common.DbFormatStr(textBox_header.Text) + "'";
            m_sql.Add(s);
            // Like the header, the trailer row keeps its name on later saves and updates only its
            // three lines.
            s = "insert descriptors_trailers(descriptors_trailers_id,descriptors_trailers_name,line_1,line_2,line_3) values(1,'";
            s+=Properties.Resources.printstep1_tailer + "','";
            s+=common.DbFormatStr(textBox_tail1.Text)+"','";
            s+=common.DbFormatStr(textBox_tail2.Text)+"','";
            s+=common.DbFormatStr(textBox_tail3.Text)+"')";
            s += " ON DUPLICATE KEY UPDATE line_1='" + common.DbFormatStr(textBox_tail1.Text) + "'";
            s += ",line_2='" + common.DbFormatStr(textBox_tail2.Text) + "'";
            s += ",line_3='" + common.DbFormatStr(textBox_tail3.Text) + "'";

            m_sql.Add(s);
            return true;
        }


    }
}
