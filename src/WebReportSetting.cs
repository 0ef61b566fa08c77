/*
 * Dialog that edits the settings row of webreport_setting: a server URL, port, resource id and
 * password, and two upload timestamps. The constructor creates the controls, sets picker formats
 * and captions, then loads the first stored row into them. Saving checks that the port text is an
 * integer, builds a single UPDATE from all fields, runs it and closes the form. Closing without
 * saving writes nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CyveTix
{
    public class WebReportSetting : System.Windows.Forms.Form
    {
        #region 控件定义

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.TextBox textBox_serverPwd;
        private System.Windows.Forms.Label label_serverPwd;
        private System.Windows.Forms.TextBox textBox_serverUser;
        private System.Windows.Forms.Label label_serverUser;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.Label label_serverPort;
        private System.Windows.Forms.TextBox textBox_serverPort;
        private System.Windows.Forms.Label label_url;
        private System.Windows.Forms.DateTimePicker dateTimePicker_lasttime;
        private System.Windows.Forms.DateTimePicker dateTimePicker_lastendtime;
        private System.Windows.Forms.Label label_lasttime;
        private System.Windows.Forms.Label label_lastendtime;
        #endregion

        public WebReportSetting()
        {
            InitializeComponent();
            InitItem();
            // InitData formats the stored times with the pickers' CustomFormat, so InitItem must
            // have set it first.
            InitData();
        }

        /// <summary>
        /// 控件初始化 
        /// </summary>
        private void InitItem()
        {
            Icon = Properties.Resources.cyveTix;
            // CustomFormat only takes effect when Format is Custom; both pickers share one format
            // resource, which InitData also uses to render the stored times.
            dateTimePicker_lastendtime.Format = DateTimePickerFormat.Custom;
            dateTimePicker_lastendtime.CustomFormat = Properties.Resources.wrs_date_format;
            dateTimePicker_lasttime.Format = DateTimePickerFormat.Custom;
            dateTimePicker_lasttime.CustomFormat = Properties.Resources.wrs_date_format;
            label_url.Text = Properties.Resources.wrs_label_url;
            label_serverPort.Text = Properties.Resources.wrs_label_port;
            label_serverUser.Text = Properties.Resources.wrs_label_resid;
            label_serverPwd.Text = Properties.Resources.wrs_label_respwd;
            label_lasttime.Text = Properties.Resources.wrs_label_lasttime;
            label_lastendtime.Text = Properties.Resources.wrs_label_lastendtime;
            button_save.Text = Properties.Resources.wrs_btn_save;
            button_close.Text = Properties.Resources.wrs_btn_close;
            this.Text = Properties.Resources.main_btn_webbbsz;
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            string sqlstr = "select * from webreport_setting";
            DataTable dtab_setting = database.getTableFromSql(sqlstr);
            // With no rows every text box stays empty and the pickers keep the current date and
            // time they start with.
            if (dtab_setting.Rows.Count > 0)
            {
                textBox_serverPort.Text = dtab_setting.Rows[0]["cr_port"].ToString();
                textBox_url.Text = dtab_setting.Rows[0]["cr_url"].ToString();
                textBox_serverUser.Text = dtab_setting.Rows[0]["cr_res_id"].ToString();
                textBox_serverPwd.Text = dtab_setting.Rows[0]["cr_res_pwd"].ToString();
                // Setting Text makes the picker parse the stored time into its Value, so it is
                // written in the picker's own custom format; NULL gives "", which resets it.
                dateTimePicker_lastendtime.Text = String.Format("{0:" + dateTimePicker_lastendtime.CustomFormat + "}", dtab_setting.Rows[0]["cr_last_endtime"]);
                dateTimePicker_lasttime.Text = String.Format("{0:" + dateTimePicker_lasttime.CustomFormat + "}", dtab_setting.Rows[0]["cr_last_time"]);
               
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_close_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_save_Click(object sender, System.EventArgs e)
        {
            string sqlstr = "update webreport_setting set ";
            try
            {
                // Only parse success matters; the value is thrown away. int.Parse accepts
                // surrounding spaces and a sign, so " 80 " or "-1" pass, while "" or "80a" fail.
                int.Parse(textBox_serverPort.Text);
            }
            catch (Exception ex)
            {
                // The base exception is fetched but unused; the user sees a generic warning,
                // nothing is written and the form stays open.
                ex.GetBaseException();
                MessageBox.Show(Properties.Resources.str_note_wrong_number, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            sqlstr += "cr_url='" + common.DbFormatStr(textBox_url.Text.Trim());
            // The port goes in as trimmed text that has just parsed as an integer.
            sqlstr += "',cr_port='" + textBox_serverPort.Text.Trim();
            sqlstr += "',cr_res_id='" + common.DbFormatStr(textBox_serverUser.Text.Trim());
            sqlstr += "',cr_res_pwd='" + common.DbFormatStr(textBox_serverPwd.Text.Trim());
            // Stored with a fixed pattern, unrelated to the picker's display format: hour without
            // leading zero and hyphens in the time, so 9:05:07 becomes "9-05-07".
            sqlstr += "',cr_last_endtime='" + dateTimePicker_lastendtime.Value.ToString("yyyy-MM-dd H-mm-ss");
            sqlstr += "',cr_last_time='" + dateTimePicker_lasttime.Value.ToString("yyyy-MM-dd H-mm-ss");
            // No WHERE clause, so every row of webreport_setting receives these values.
            sqlstr += "'";
            // The form closes whether or not any row changed.
            database.getTableFromSql(sqlstr);
            Close();
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.textBox_serverPort = new System.Windows.Forms.TextBox();
            this.label_serverPort = new System.Windows.Forms.Label();
            this.textBox_serverPwd = new System.Windows.Forms.TextBox();
            this.label_serverPwd = new System.Windows.Forms.Label();
            this.textBox_serverUser = new System.Windows.Forms.TextBox();
            this.label_serverUser = new System.Windows.Forms.Label();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.label_url = new System.Windows.Forms.Label();
            this.dateTimePicker_lasttime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_lastendtime = new System.Windows.Forms.DateTimePicker();
            this.label_lasttime = new System.Windows.Forms.Label();
            this.label_lastendtime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.BackgroundImage = global::CyveTix.Properties.Resources.item_close;
            this.button_close.FlatAppearance.BorderSize = 0;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_close.Location = new System.Drawing.Point(336, 295);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(145, 32);
            this.button_close.TabIndex = 13;
            this.button_close.Text = "  关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.BackgroundImage = global::CyveTix.Properties.Resources.item_save;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_save.Location = new System.Drawing.Point(159, 295);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(145, 32);
            this.button_save.TabIndex = 12;
            this.button_save.Text = "  保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // textBox_serverPort
            // 
            this.textBox_serverPort.Location = new System.Drawing.Point(254, 67);
            this.textBox_serverPort.MaxLength = 6;
            this.textBox_serverPort.Name = "textBox_serverPort";
            this.textBox_serverPort.Size = new System.Drawing.Size(192, 26);
            this.textBox_serverPort.TabIndex = 3;
            // 
            // label_serverPort
            // 
            this.label_serverPort.AutoSize = true;
            this.label_serverPort.BackColor = System.Drawing.Color.Transparent;
            this.label_serverPort.Location = new System.Drawing.Point(101, 69);
            this.label_serverPort.Name = "label_serverPort";
            this.label_serverPort.Size = new System.Drawing.Size(37, 20);
            this.label_serverPort.TabIndex = 2;
            this.label_serverPort.Text = "端口";
            // 
            // textBox_serverPwd
            // 
            this.textBox_serverPwd.Location = new System.Drawing.Point(254, 129);
            this.textBox_serverPwd.MaxLength = 20;
            this.textBox_serverPwd.Name = "textBox_serverPwd";
            this.textBox_serverPwd.Size = new System.Drawing.Size(192, 26);
            this.textBox_serverPwd.TabIndex = 7;
            // 
            // label_serverPwd
            // 
            this.label_serverPwd.AutoSize = true;
            this.label_serverPwd.BackColor = System.Drawing.Color.Transparent;
            this.label_serverPwd.Location = new System.Drawing.Point(101, 135);
            this.label_serverPwd.Name = "label_serverPwd";
            this.label_serverPwd.Size = new System.Drawing.Size(37, 20);
            this.label_serverPwd.TabIndex = 6;
            this.label_serverPwd.Text = "密码";
            // 
            // textBox_serverUser
            // 
            this.textBox_serverUser.Location = new System.Drawing.Point(254, 98);
            this.textBox_serverUser.MaxLength = 20;
            this.textBox_serverUser.Name = "textBox_serverUser";
            this.textBox_serverUser.Size = new System.Drawing.Size(192, 26);
            this.textBox_serverUser.TabIndex = 5;
            // 
            // label_serverUser
            // 
            this.label_serverUser.AutoSize = true;
            this.label_serverUser.BackColor = System.Drawing.Color.Transparent;
            this.label_serverUser.Location = new System.Drawing.Point(101, 102);
            this.label_serverUser.Name = "label_serverUser";
            this.label_serverUser.Size = new System.Drawing.Size(65, 20);
            this.label_serverUser.TabIndex = 4;
            this.label_serverUser.Text = "餐厅标识";
            // 
            // textBox_url
            // 
            this.textBox_url.Location = new System.Drawing.Point(254, 36);
            this.textBox_url.MaxLength = 200;
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new System.Drawing.Size(192, 26);
            this.textBox_url.TabIndex = 1;
            // 
            // label_url
            // 
            this.label_url.AutoSize = true;
            this.label_url.BackColor = System.Drawing.Color.Transparent;
            this.label_url.Location = new System.Drawing.Point(101, 36);
            this.label_url.Name = "label_url";
            this.label_url.Size = new System.Drawing.Size(37, 20);
            this.label_url.TabIndex = 0;
            this.label_url.Text = "域名";
            // 
            // dateTimePicker_lasttime
            // 
            this.dateTimePicker_lasttime.Location = new System.Drawing.Point(254, 176);
            this.dateTimePicker_lasttime.Name = "dateTimePicker_lasttime";
            this.dateTimePicker_lasttime.Size = new System.Drawing.Size(192, 26);
            this.dateTimePicker_lasttime.TabIndex = 9;
            // 
            // dateTimePicker_lastendtime
            // 
            this.dateTimePicker_lastendtime.Location = new System.Drawing.Point(254, 217);
            this.dateTimePicker_lastendtime.Name = "dateTimePicker_lastendtime";
            this.dateTimePicker_lastendtime.Size = new System.Drawing.Size(192, 26);
            this.dateTimePicker_lastendtime.TabIndex = 11;
            // 
            // label_lasttime
            // 
            this.label_lasttime.AutoSize = true;
            this.label_lasttime.BackColor = System.Drawing.Color.Transparent;
            this.label_lasttime.Location = new System.Drawing.Point(101, 179);
            this.label_lasttime.Name = "label_lasttime";
            this.label_lasttime.Size = new System.Drawing.Size(121, 20);
            this.label_lasttime.TabIndex = 8;
            this.label_lasttime.Text = "上传流水数据时间";
            // 
            // label_lastendtime
            // 
            this.label_lastendtime.AutoSize = true;
            this.label_lastendtime.BackColor = System.Drawing.Color.Transparent;
            this.label_lastendtime.Location = new System.Drawing.Point(101, 220);
            this.label_lastendtime.Name = "label_lastendtime";
            this.label_lastendtime.Size = new System.Drawing.Size(121, 20);
            this.label_lastendtime.TabIndex = 10;
            this.label_lastendtime.Text = "上传日结数据时间";
            // 
            // WebReportSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CyveTix.Properties.Resources.main_common_bkg;
            this.ClientSize = new System.Drawing.Size(551, 370);
            this.Controls.Add(this.dateTimePicker_lastendtime);
            this.Controls.Add(this.dateTimePicker_lasttime);
            this.Controls.Add(this.textBox_serverPort);
            this.Controls.Add(this.label_lastendtime);
            this.Controls.Add(this.label_lasttime);
            this.Controls.Add(this.label_url);
            this.Controls.Add(this.label_serverPort);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.textBox_serverPwd);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_serverPwd);
            this.Controls.Add(this.textBox_serverUser);
            this.Controls.Add(this.textBox_url);
            this.Controls.Add(this.label_serverUser);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebReportSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WEB报表设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
