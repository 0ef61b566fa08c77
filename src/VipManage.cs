/*
 * Settings dialog that stores one member-service host in vip_setting and opens it as a web page.
 * It offers an online mode, which forces a fixed host and disables the text box, and a local mode,
 * where the host is typed. The constructor must build the controls first, then set the localized
 * captions, then load the stored value and pick the mode. Both the save button and the open button
 * write through SaveDb before doing anything else.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// 会员设置
    /// </summary>
    public class VipManage : Form
    {
        #region 构造函数

        public VipManage()
        {
            InitializeComponent();
            // Both InitShow and InitData write to controls, so they must run after
            // InitializeComponent has created them.
            InitShow();
            InitData();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitShow()
        {
            Icon = Properties.Resources.cyveTix;
            label_ip.Text = Properties.Resources.inventory_ip;
            button_save.Text = Properties.Resources.ms_btn_save;
            button_close.Text = Properties.Resources.ms_btn_close;
            button_open.Text = Properties.Resources.inventory_open;
            radioButton1.Text = Properties.Resources.vip_web;
            radioButton2.Text = Properties.Resources.vip_local;
            Text = Properties.Resources.vip_setting_title;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            string sqlstr = "select * from vip_setting";
            // Only the first row is read; with no rows the box stays empty, which never equals the
            // fixed host, so local mode is selected.
            DataTable dtab_setting = database.getTableFromSql(sqlstr);
            if (dtab_setting.Rows.Count > 0)
            {
                textBox_ip.Text = dtab_setting.Rows[0]["ip_addr"].ToString();
            }
            // Exact, case-sensitive comparison: a stored host differing only in case or spacing
            // selects local mode. Checking radioButton1 raises its CheckedChanged handler, which
            // disables the box.
            if ("vip.member-service.example".Equals(textBox_ip.Text))
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton2.Checked = true;
            }
        }
        #endregion

        #region 控件操作

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_save_Click(object sender, System.EventArgs e)
        {
            // Moves focus off the text box before its text is saved.
            ActiveControl = label_ip;
            // SaveDb returns 0 on every path shown, so the form closes after each save.
            if (0 == SaveDb())
            {
                Close();
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private int SaveDb()
        {
            // The trimmed text goes through common.ToDBC before it is stored; online mode discards
            // it below.
            string inputStrip = common.ToDBC(textBox_ip.Text.Trim());
            // In online mode the typed text is replaced by the fixed host, in the box too, so the
            // stored value equals the string InitData compares against and the open button opens it.
            if (radioButton1.Checked)
            {
                inputStrip = "vip.member-service.example";
                textBox_ip.Text = inputStrip;
            }
            // The update has no WHERE clause, so every row of vip_setting gets the same host; if
            // the table has no rows nothing is kept and the box reloads empty next time.
            string sqlstr = "update vip_setting set" +
                            " ip_addr='" + common.DbFormatStr(inputStrip) + "'";
            database.getTableFromSql(sqlstr);
            // The query result is not inspected; callers only see 0.
            return 0;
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
        /// 打开会员页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_open_Click(object sender, EventArgs e)
        {
            ActiveControl = label_ip;
            if (0 == SaveDb())
            {
                // An empty host after saving, possible only in local mode, opens the bundled
                // no_vip.html under the start-up folder instead of a URL.
                if (textBox_ip.Text.Trim().Length == 0)
                {
                    common.RunExe(Application.StartupPath + "\\help\\no_vip.html");
                }
                else
                {
                    string strCmd = "http://" + this.textBox_ip.Text;
                    try
                    {
                        OpenIE.Open(strCmd);
                    }
                    catch (Exception eprog)
                    {
                        // On failure the innermost exception message and the attempted URL appear
                        // in a warning box, and the form stays open.
                        MessageBox.Show(eprog.GetBaseException().Message + Environment.NewLine + strCmd, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void button_save_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image; MouseUp below restores the normal one.
            button_save.BackgroundImage = Properties.Resources.item_save_in;
        }

        private void button_save_MouseUp(object sender, MouseEventArgs e)
        {
            button_save.BackgroundImage = Properties.Resources.item_save;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The box is locked in online mode because SaveDb overwrites its text with the fixed
            // host anyway.
            if (radioButton1.Checked)
            {
                textBox_ip.Enabled = false;
            }
            else
            {
                textBox_ip.Enabled = true;
            }
        }
        #endregion

        #region 控件定义

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.TextBox textBox_ip;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private Label label1;
   

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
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
            this.label_ip = new System.Windows.Forms.Label();
            this.textBox_ip = new System.Windows.Forms.TextBox();
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_open = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.BackColor = System.Drawing.Color.Transparent;
            this.label_ip.Location = new System.Drawing.Point(32, 85);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(31, 17);
            this.label_ip.TabIndex = 0;
            this.label_ip.Text = "URL";
            // 
            // textBox_ip
            // 
            this.textBox_ip.Location = new System.Drawing.Point(150, 83);
            this.textBox_ip.MaxLength = 50;
            this.textBox_ip.Name = "textBox_ip";
            this.textBox_ip.Size = new System.Drawing.Size(268, 23);
            this.textBox_ip.TabIndex = 0;
            // 
            // button_close
            // 
            this.button_close.BackgroundImage = global::CyveTix.Properties.Resources.item_close;
            this.button_close.FlatAppearance.BorderSize = 0;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Location = new System.Drawing.Point(273, 235);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(145, 32);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "  关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.BackgroundImage = global::CyveTix.Properties.Resources.item_save;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.Location = new System.Drawing.Point(91, 235);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(145, 32);
            this.button_save.TabIndex = 3;
            this.button_save.Text = "  保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_save_MouseDown);
            this.button_save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_save_MouseUp);
            // 
            // button_open
            // 
            this.button_open.BackColor = System.Drawing.Color.Transparent;
            this.button_open.BackgroundImage = global::CyveTix.Properties.Resources.ok;
            this.button_open.FlatAppearance.BorderSize = 0;
            this.button_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_open.Location = new System.Drawing.Point(316, 129);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(102, 36);
            this.button_open.TabIndex = 2;
            this.button_open.Text = "打开";
            this.button_open.UseVisualStyleBackColor = false;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(110, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(86, 21);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "网络版会员";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(273, 24);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(86, 21);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "本地版会员";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(101, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "http://";
            // 
            // VipManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(505, 291);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.textBox_ip);
            this.Controls.Add(this.label_ip);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VipManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

    
    }
}
