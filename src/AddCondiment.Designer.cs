namespace CyveTix
{
    partial class addCondiment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_ok = new System.Windows.Forms.Button();
            this.label_id = new System.Windows.Forms.Label();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_name = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.groupBox_addvanced = new System.Windows.Forms.GroupBox();
            this.checkBox_unfixprice = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.comboBox_family_report = new System.Windows.Forms.ComboBox();
            this.comboBox_main_report = new System.Windows.Forms.ComboBox();
            this.label_family_report = new System.Windows.Forms.Label();
            this.label_main_report = new System.Windows.Forms.Label();
            this.label_cost1 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_price1 = new System.Windows.Forms.Label();
            this.textBox_cost1 = new System.Windows.Forms.TextBox();
            this.textBox_price1 = new System.Windows.Forms.TextBox();
            this.comboBox_tax = new System.Windows.Forms.ComboBox();
            this.label_tax = new System.Windows.Forms.Label();
            this.comboBox_ticketClass = new System.Windows.Forms.ComboBox();
            this.label_ticketClass = new System.Windows.Forms.Label();
            this.textBox_cvalue = new System.Windows.Forms.TextBox();
            this.comboBox_commission = new System.Windows.Forms.ComboBox();
            this.label_cvalue = new System.Windows.Forms.Label();
            this.label_ctype = new System.Windows.Forms.Label();
            this.label_priority = new System.Windows.Forms.Label();
            this.textBox_priority = new System.Windows.Forms.TextBox();
            this.label_nlu = new System.Windows.Forms.Label();
            this.textBox_nlu = new System.Windows.Forms.TextBox();
            this.comboBox_unit = new System.Windows.Forms.ComboBox();
            this.label_titel = new System.Windows.Forms.Label();
            this.textBox_name2 = new System.Windows.Forms.TextBox();
            this.label_name2 = new System.Windows.Forms.Label();
            this.groupBox_addvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.Color.Transparent;
            this.button_ok.BackgroundImage = CyveTix.Properties.Resources.ok;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ok.Location = new System.Drawing.Point(327, 366);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(102, 36);
            this.button_ok.TabIndex = 27;
            this.button_ok.Text = "button1";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.MouseLeave += new System.EventHandler(this.button_ok_MouseLeave);
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            this.button_ok.MouseEnter += new System.EventHandler(this.button_ok_MouseEnter);
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.Color.Transparent;
            this.label_id.Location = new System.Drawing.Point(143, 31);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(19, 17);
            this.label_id.TabIndex = 0;
            this.label_id.Text = "id";
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(201, 27);
            this.textBox_id.MaxLength = 6;
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.Size = new System.Drawing.Size(121, 23);
            this.textBox_id.TabIndex = 1;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.BackColor = System.Drawing.Color.Transparent;
            this.label_name.Location = new System.Drawing.Point(353, 31);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(47, 17);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "name1";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(411, 27);
            this.textBox_name.MaxLength = 50;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(123, 23);
            this.textBox_name.TabIndex = 3;
            this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
            // 
            // groupBox_addvanced
            // 
            this.groupBox_addvanced.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_addvanced.Controls.Add(this.checkBox_unfixprice);
            this.groupBox_addvanced.Controls.Add(this.checkBox1);
            this.groupBox_addvanced.Controls.Add(this.checkBox3);
            this.groupBox_addvanced.Controls.Add(this.checkBox2);
            this.groupBox_addvanced.Location = new System.Drawing.Point(24, 92);
            this.groupBox_addvanced.Name = "groupBox_addvanced";
            this.groupBox_addvanced.Size = new System.Drawing.Size(590, 49);
            this.groupBox_addvanced.TabIndex = 4;
            this.groupBox_addvanced.TabStop = false;
            this.groupBox_addvanced.Text = "类型";
            // 
            // checkBox_unfixprice
            // 
            this.checkBox_unfixprice.AutoSize = true;
            this.checkBox_unfixprice.Location = new System.Drawing.Point(463, 22);
            this.checkBox_unfixprice.Name = "checkBox_unfixprice";
            this.checkBox_unfixprice.Size = new System.Drawing.Size(63, 21);
            this.checkBox_unfixprice.TabIndex = 3;
            this.checkBox_unfixprice.Text = "自定义";
            this.checkBox_unfixprice.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(25, 21);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(75, 21);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "称重菜品";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(309, 22);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(87, 21);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "不收服务费";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(185, 22);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(63, 21);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "不打折";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_cancel.BackgroundImage = CyveTix.Properties.Resources.cancel;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cancel.Location = new System.Drawing.Point(448, 366);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(102, 36);
            this.button_cancel.TabIndex = 28;
            this.button_cancel.Text = "button2";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.MouseLeave += new System.EventHandler(this.button_cancel_MouseLeave);
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            this.button_cancel.MouseEnter += new System.EventHandler(this.button_cancel_MouseEnter);
            // 
            // comboBox_family_report
            // 
            this.comboBox_family_report.FormattingEnabled = true;
            this.comboBox_family_report.Location = new System.Drawing.Point(439, 200);
            this.comboBox_family_report.Name = "comboBox_family_report";
            this.comboBox_family_report.Size = new System.Drawing.Size(121, 25);
            this.comboBox_family_report.TabIndex = 12;
            // 
            // comboBox_main_report
            // 
            this.comboBox_main_report.FormattingEnabled = true;
            this.comboBox_main_report.Location = new System.Drawing.Point(160, 202);
            this.comboBox_main_report.Name = "comboBox_main_report";
            this.comboBox_main_report.Size = new System.Drawing.Size(121, 25);
            this.comboBox_main_report.TabIndex = 10;
            // 
            // label_family_report
            // 
            this.label_family_report.AutoSize = true;
            this.label_family_report.BackColor = System.Drawing.Color.Transparent;
            this.label_family_report.Location = new System.Drawing.Point(322, 204);
            this.label_family_report.Name = "label_family_report";
            this.label_family_report.Size = new System.Drawing.Size(71, 17);
            this.label_family_report.TabIndex = 11;
            this.label_family_report.Text = "报表子类别:";
            // 
            // label_main_report
            // 
            this.label_main_report.AutoSize = true;
            this.label_main_report.BackColor = System.Drawing.Color.Transparent;
            this.label_main_report.Location = new System.Drawing.Point(31, 206);
            this.label_main_report.Name = "label_main_report";
            this.label_main_report.Size = new System.Drawing.Size(71, 17);
            this.label_main_report.TabIndex = 9;
            this.label_main_report.Text = "报表主类别:";
            // 
            // label_cost1
            // 
            this.label_cost1.AutoSize = true;
            this.label_cost1.BackColor = System.Drawing.Color.Transparent;
            this.label_cost1.Location = new System.Drawing.Point(31, 336);
            this.label_cost1.Name = "label_cost1";
            this.label_cost1.Size = new System.Drawing.Size(42, 17);
            this.label_cost1.TabIndex = 25;
            this.label_cost1.Text = "成本1:";
            // 
            // label_unit1
            // 
            this.label_unit1.AutoSize = true;
            this.label_unit1.BackColor = System.Drawing.Color.Transparent;
            this.label_unit1.Location = new System.Drawing.Point(322, 302);
            this.label_unit1.Name = "label_unit1";
            this.label_unit1.Size = new System.Drawing.Size(42, 17);
            this.label_unit1.TabIndex = 23;
            this.label_unit1.Text = "规格1:";
            // 
            // label_price1
            // 
            this.label_price1.AutoSize = true;
            this.label_price1.BackColor = System.Drawing.Color.Transparent;
            this.label_price1.Location = new System.Drawing.Point(31, 301);
            this.label_price1.Name = "label_price1";
            this.label_price1.Size = new System.Drawing.Size(42, 17);
            this.label_price1.TabIndex = 21;
            this.label_price1.Text = "价格1:";
            // 
            // textBox_cost1
            // 
            this.textBox_cost1.Location = new System.Drawing.Point(160, 331);
            this.textBox_cost1.MaxLength = 6;
            this.textBox_cost1.Name = "textBox_cost1";
            this.textBox_cost1.Size = new System.Drawing.Size(121, 23);
            this.textBox_cost1.TabIndex = 26;
            this.textBox_cost1.Text = "0";
            // 
            // textBox_price1
            // 
            this.textBox_price1.Location = new System.Drawing.Point(160, 297);
            this.textBox_price1.MaxLength = 6;
            this.textBox_price1.Name = "textBox_price1";
            this.textBox_price1.Size = new System.Drawing.Size(121, 23);
            this.textBox_price1.TabIndex = 22;
            this.textBox_price1.Text = "0";
            // 
            // comboBox_tax
            // 
            this.comboBox_tax.FormattingEnabled = true;
            this.comboBox_tax.Location = new System.Drawing.Point(439, 232);
            this.comboBox_tax.Name = "comboBox_tax";
            this.comboBox_tax.Size = new System.Drawing.Size(121, 25);
            this.comboBox_tax.TabIndex = 16;
            // 
            // label_tax
            // 
            this.label_tax.AutoSize = true;
            this.label_tax.BackColor = System.Drawing.Color.Transparent;
            this.label_tax.Location = new System.Drawing.Point(322, 236);
            this.label_tax.Name = "label_tax";
            this.label_tax.Size = new System.Drawing.Size(32, 17);
            this.label_tax.TabIndex = 15;
            this.label_tax.Text = "税率";
            // 
            // comboBox_ticketClass
            // 
            this.comboBox_ticketClass.FormattingEnabled = true;
            this.comboBox_ticketClass.Location = new System.Drawing.Point(160, 234);
            this.comboBox_ticketClass.Name = "comboBox_ticketClass";
            this.comboBox_ticketClass.Size = new System.Drawing.Size(121, 25);
            this.comboBox_ticketClass.TabIndex = 14;
            // 
            // label_ticketClass
            // 
            this.label_ticketClass.AutoSize = true;
            this.label_ticketClass.BackColor = System.Drawing.Color.Transparent;
            this.label_ticketClass.Location = new System.Drawing.Point(31, 238);
            this.label_ticketClass.Name = "label_ticketClass";
            this.label_ticketClass.Size = new System.Drawing.Size(59, 17);
            this.label_ticketClass.TabIndex = 13;
            this.label_ticketClass.Text = "代金券组:";
            // 
            // textBox_cvalue
            // 
            this.textBox_cvalue.Location = new System.Drawing.Point(439, 264);
            this.textBox_cvalue.Name = "textBox_cvalue";
            this.textBox_cvalue.Size = new System.Drawing.Size(121, 23);
            this.textBox_cvalue.TabIndex = 20;
            this.textBox_cvalue.Text = "0";
            // 
            // comboBox_commission
            // 
            this.comboBox_commission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commission.FormattingEnabled = true;
            this.comboBox_commission.Location = new System.Drawing.Point(160, 266);
            this.comboBox_commission.Name = "comboBox_commission";
            this.comboBox_commission.Size = new System.Drawing.Size(121, 25);
            this.comboBox_commission.TabIndex = 18;
            this.comboBox_commission.SelectedIndexChanged += new System.EventHandler(this.comboBox_commission_SelectedIndexChanged);
            // 
            // label_cvalue
            // 
            this.label_cvalue.AutoSize = true;
            this.label_cvalue.BackColor = System.Drawing.Color.Transparent;
            this.label_cvalue.Location = new System.Drawing.Point(322, 269);
            this.label_cvalue.Name = "label_cvalue";
            this.label_cvalue.Size = new System.Drawing.Size(47, 17);
            this.label_cvalue.TabIndex = 19;
            this.label_cvalue.Text = "提成值:";
            // 
            // label_ctype
            // 
            this.label_ctype.AutoSize = true;
            this.label_ctype.BackColor = System.Drawing.Color.Transparent;
            this.label_ctype.Location = new System.Drawing.Point(31, 270);
            this.label_ctype.Name = "label_ctype";
            this.label_ctype.Size = new System.Drawing.Size(59, 17);
            this.label_ctype.TabIndex = 17;
            this.label_ctype.Text = "提成方式:";
            // 
            // label_priority
            // 
            this.label_priority.AutoSize = true;
            this.label_priority.BackColor = System.Drawing.Color.Transparent;
            this.label_priority.Location = new System.Drawing.Point(31, 174);
            this.label_priority.Name = "label_priority";
            this.label_priority.Size = new System.Drawing.Size(71, 17);
            this.label_priority.TabIndex = 5;
            this.label_priority.Text = "显示优先级:";
            // 
            // textBox_priority
            // 
            this.textBox_priority.Location = new System.Drawing.Point(160, 170);
            this.textBox_priority.MaxLength = 6;
            this.textBox_priority.Name = "textBox_priority";
            this.textBox_priority.Size = new System.Drawing.Size(121, 23);
            this.textBox_priority.TabIndex = 6;
            this.textBox_priority.Text = "0";
            // 
            // label_nlu
            // 
            this.label_nlu.AutoSize = true;
            this.label_nlu.BackColor = System.Drawing.Color.Transparent;
            this.label_nlu.Location = new System.Drawing.Point(322, 172);
            this.label_nlu.Name = "label_nlu";
            this.label_nlu.Size = new System.Drawing.Size(47, 17);
            this.label_nlu.TabIndex = 7;
            this.label_nlu.Text = "助记码:";
            // 
            // textBox_nlu
            // 
            this.textBox_nlu.Location = new System.Drawing.Point(439, 167);
            this.textBox_nlu.MaxLength = 20;
            this.textBox_nlu.Name = "textBox_nlu";
            this.textBox_nlu.Size = new System.Drawing.Size(121, 23);
            this.textBox_nlu.TabIndex = 8;
            // 
            // comboBox_unit
            // 
            this.comboBox_unit.FormattingEnabled = true;
            this.comboBox_unit.Location = new System.Drawing.Point(439, 297);
            this.comboBox_unit.Name = "comboBox_unit";
            this.comboBox_unit.Size = new System.Drawing.Size(121, 25);
            this.comboBox_unit.TabIndex = 29;
            // 
            // label_titel
            // 
            this.label_titel.AutoSize = true;
            this.label_titel.BackColor = System.Drawing.Color.Transparent;
            this.label_titel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_titel.Location = new System.Drawing.Point(35, 26);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(55, 21);
            this.label_titel.TabIndex = 30;
            this.label_titel.Text = "label1";
            // 
            // textBox_name2
            // 
            this.textBox_name2.Location = new System.Drawing.Point(411, 63);
            this.textBox_name2.MaxLength = 50;
            this.textBox_name2.Name = "textBox_name2";
            this.textBox_name2.Size = new System.Drawing.Size(123, 23);
            this.textBox_name2.TabIndex = 32;
            // 
            // label_name2
            // 
            this.label_name2.BackColor = System.Drawing.Color.Transparent;
            this.label_name2.Location = new System.Drawing.Point(262, 63);
            this.label_name2.Name = "label_name2";
            this.label_name2.Size = new System.Drawing.Size(134, 23);
            this.label_name2.TabIndex = 31;
            this.label_name2.Text = "name2";
            this.label_name2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addCondiment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = CyveTix.Properties.Resources.main_common_bkg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(626, 421);
            this.Controls.Add(this.textBox_name2);
            this.Controls.Add(this.label_name2);
            this.Controls.Add(this.label_titel);
            this.Controls.Add(this.comboBox_unit);
            this.Controls.Add(this.label_nlu);
            this.Controls.Add(this.textBox_nlu);
            this.Controls.Add(this.label_priority);
            this.Controls.Add(this.textBox_priority);
            this.Controls.Add(this.comboBox_tax);
            this.Controls.Add(this.label_tax);
            this.Controls.Add(this.comboBox_ticketClass);
            this.Controls.Add(this.label_ticketClass);
            this.Controls.Add(this.textBox_cvalue);
            this.Controls.Add(this.comboBox_commission);
            this.Controls.Add(this.label_cvalue);
            this.Controls.Add(this.label_ctype);
            this.Controls.Add(this.label_cost1);
            this.Controls.Add(this.label_unit1);
            this.Controls.Add(this.label_price1);
            this.Controls.Add(this.textBox_cost1);
            this.Controls.Add(this.textBox_price1);
            this.Controls.Add(this.comboBox_family_report);
            this.Controls.Add(this.comboBox_main_report);
            this.Controls.Add(this.label_family_report);
            this.Controls.Add(this.label_main_report);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.groupBox_addvanced);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.button_ok);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addCondiment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "addCondiment";
            this.groupBox_addvanced.ResumeLayout(false);
            this.groupBox_addvanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.GroupBox groupBox_addvanced;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.ComboBox comboBox_family_report;
        private System.Windows.Forms.ComboBox comboBox_main_report;
        private System.Windows.Forms.Label label_family_report;
        private System.Windows.Forms.Label label_main_report;
        private System.Windows.Forms.Label label_cost1;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_price1;
        private System.Windows.Forms.TextBox textBox_cost1;
        private System.Windows.Forms.TextBox textBox_price1;
        private System.Windows.Forms.ComboBox comboBox_tax;
        private System.Windows.Forms.Label label_tax;
        private System.Windows.Forms.ComboBox comboBox_ticketClass;
        private System.Windows.Forms.Label label_ticketClass;
        private System.Windows.Forms.TextBox textBox_cvalue;
        private System.Windows.Forms.ComboBox comboBox_commission;
        private System.Windows.Forms.Label label_cvalue;
        private System.Windows.Forms.Label label_ctype;
        private System.Windows.Forms.Label label_priority;
        private System.Windows.Forms.TextBox textBox_priority;
        private System.Windows.Forms.Label label_nlu;
        private System.Windows.Forms.TextBox textBox_nlu;
        private System.Windows.Forms.ComboBox comboBox_unit;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.CheckBox checkBox_unfixprice;
        private System.Windows.Forms.TextBox textBox_name2;
        private System.Windows.Forms.Label label_name2;
    }
}
