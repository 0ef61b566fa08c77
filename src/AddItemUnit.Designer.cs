namespace CyveTix
{
    partial class AddItemUnit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_commission_worker = new System.Windows.Forms.ComboBox();
            this.textBox_vipprice = new System.Windows.Forms.TextBox();
            this.label_vipprice = new System.Windows.Forms.Label();
            this.comboBox_unit = new System.Windows.Forms.ComboBox();
            this.label_cost = new System.Windows.Forms.Label();
            this.label_unit = new System.Windows.Forms.Label();
            this.textBox_cost = new System.Windows.Forms.TextBox();
            this.textBox_price = new System.Windows.Forms.TextBox();
            this.label_ctype_worker = new System.Windows.Forms.Label();
            this.label_price = new System.Windows.Forms.Label();
            this.textBox_cvalue_worker = new System.Windows.Forms.TextBox();
            this.label_cvalue_worker = new System.Windows.Forms.Label();
            this.textBox_cvalue_seller = new System.Windows.Forms.TextBox();
            this.label_cvalue_seller = new System.Windows.Forms.Label();
            this.comboBox_commission_seller = new System.Windows.Forms.ComboBox();
            this.label_ctype_seller = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox_commission_worker
            // 
            this.comboBox_commission_worker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commission_worker.DropDownWidth = 140;
            this.comboBox_commission_worker.FormattingEnabled = true;
            this.comboBox_commission_worker.Location = new System.Drawing.Point(154, 141);
            this.comboBox_commission_worker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_commission_worker.Name = "comboBox_commission_worker";
            this.comboBox_commission_worker.Size = new System.Drawing.Size(140, 25);
            this.comboBox_commission_worker.TabIndex = 4;
            // 
            // textBox_vipprice
            // 
            this.textBox_vipprice.Location = new System.Drawing.Point(431, 100);
            this.textBox_vipprice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_vipprice.MaxLength = 6;
            this.textBox_vipprice.Name = "textBox_vipprice";
            this.textBox_vipprice.Size = new System.Drawing.Size(140, 23);
            this.textBox_vipprice.TabIndex = 3;
            this.textBox_vipprice.Text = "0";
            // 
            // label_vipprice
            // 
            this.label_vipprice.AutoSize = true;
            this.label_vipprice.BackColor = System.Drawing.Color.Transparent;
            this.label_vipprice.Location = new System.Drawing.Point(381, 106);
            this.label_vipprice.Name = "label_vipprice";
            this.label_vipprice.Size = new System.Drawing.Size(27, 17);
            this.label_vipprice.TabIndex = 40;
            this.label_vipprice.Text = "VIP";
            // 
            // comboBox_unit
            // 
            this.comboBox_unit.FormattingEnabled = true;
            this.comboBox_unit.Location = new System.Drawing.Point(154, 54);
            this.comboBox_unit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_unit.Name = "comboBox_unit";
            this.comboBox_unit.Size = new System.Drawing.Size(140, 25);
            this.comboBox_unit.TabIndex = 0;
            // 
            // label_cost
            // 
            this.label_cost.AutoSize = true;
            this.label_cost.BackColor = System.Drawing.Color.Transparent;
            this.label_cost.Location = new System.Drawing.Point(373, 62);
            this.label_cost.Name = "label_cost";
            this.label_cost.Size = new System.Drawing.Size(35, 17);
            this.label_cost.TabIndex = 36;
            this.label_cost.Text = "成本:";
            // 
            // label_unit
            // 
            this.label_unit.AutoSize = true;
            this.label_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_unit.Location = new System.Drawing.Point(96, 62);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(35, 17);
            this.label_unit.TabIndex = 34;
            this.label_unit.Text = "规格:";
            // 
            // textBox_cost
            // 
            this.textBox_cost.Location = new System.Drawing.Point(431, 56);
            this.textBox_cost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_cost.MaxLength = 6;
            this.textBox_cost.Name = "textBox_cost";
            this.textBox_cost.Size = new System.Drawing.Size(140, 23);
            this.textBox_cost.TabIndex = 1;
            this.textBox_cost.Text = "0";
            // 
            // textBox_price
            // 
            this.textBox_price.Location = new System.Drawing.Point(154, 100);
            this.textBox_price.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_price.MaxLength = 6;
            this.textBox_price.Name = "textBox_price";
            this.textBox_price.Size = new System.Drawing.Size(140, 23);
            this.textBox_price.TabIndex = 2;
            this.textBox_price.Text = "0";
            // 
            // label_ctype_worker
            // 
            this.label_ctype_worker.AutoSize = true;
            this.label_ctype_worker.BackColor = System.Drawing.Color.Transparent;
            this.label_ctype_worker.Location = new System.Drawing.Point(48, 149);
            this.label_ctype_worker.Name = "label_ctype_worker";
            this.label_ctype_worker.Size = new System.Drawing.Size(83, 17);
            this.label_ctype_worker.TabIndex = 38;
            this.label_ctype_worker.Text = "劳动提成方式:";
            // 
            // label_price
            // 
            this.label_price.AutoSize = true;
            this.label_price.BackColor = System.Drawing.Color.Transparent;
            this.label_price.Location = new System.Drawing.Point(96, 106);
            this.label_price.Name = "label_price";
            this.label_price.Size = new System.Drawing.Size(35, 17);
            this.label_price.TabIndex = 32;
            this.label_price.Text = "价格:";
            // 
            // textBox_cvalue_worker
            // 
            this.textBox_cvalue_worker.Location = new System.Drawing.Point(431, 143);
            this.textBox_cvalue_worker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_cvalue_worker.Name = "textBox_cvalue_worker";
            this.textBox_cvalue_worker.Size = new System.Drawing.Size(140, 23);
            this.textBox_cvalue_worker.TabIndex = 5;
            this.textBox_cvalue_worker.Text = "0";
            this.textBox_cvalue_worker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cvalue_worker_KeyPress);
            // 
            // label_cvalue_worker
            // 
            this.label_cvalue_worker.AutoSize = true;
            this.label_cvalue_worker.BackColor = System.Drawing.Color.Transparent;
            this.label_cvalue_worker.Location = new System.Drawing.Point(337, 149);
            this.label_cvalue_worker.Name = "label_cvalue_worker";
            this.label_cvalue_worker.Size = new System.Drawing.Size(71, 17);
            this.label_cvalue_worker.TabIndex = 42;
            this.label_cvalue_worker.Text = "劳动提成值:";
            // 
            // textBox_cvalue_seller
            // 
            this.textBox_cvalue_seller.Location = new System.Drawing.Point(431, 186);
            this.textBox_cvalue_seller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_cvalue_seller.Name = "textBox_cvalue_seller";
            this.textBox_cvalue_seller.Size = new System.Drawing.Size(140, 23);
            this.textBox_cvalue_seller.TabIndex = 7;
            this.textBox_cvalue_seller.Text = "0";
            this.textBox_cvalue_seller.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cvalue_seller_KeyPress);
            // 
            // label_cvalue_seller
            // 
            this.label_cvalue_seller.AutoSize = true;
            this.label_cvalue_seller.BackColor = System.Drawing.Color.Transparent;
            this.label_cvalue_seller.Location = new System.Drawing.Point(337, 192);
            this.label_cvalue_seller.Name = "label_cvalue_seller";
            this.label_cvalue_seller.Size = new System.Drawing.Size(71, 17);
            this.label_cvalue_seller.TabIndex = 46;
            this.label_cvalue_seller.Text = "销售提成值:";
            // 
            // comboBox_commission_seller
            // 
            this.comboBox_commission_seller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commission_seller.DropDownWidth = 140;
            this.comboBox_commission_seller.FormattingEnabled = true;
            this.comboBox_commission_seller.Location = new System.Drawing.Point(154, 184);
            this.comboBox_commission_seller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_commission_seller.Name = "comboBox_commission_seller";
            this.comboBox_commission_seller.Size = new System.Drawing.Size(140, 25);
            this.comboBox_commission_seller.TabIndex = 6;
            // 
            // label_ctype_seller
            // 
            this.label_ctype_seller.AutoSize = true;
            this.label_ctype_seller.BackColor = System.Drawing.Color.Transparent;
            this.label_ctype_seller.Location = new System.Drawing.Point(48, 192);
            this.label_ctype_seller.Name = "label_ctype_seller";
            this.label_ctype_seller.Size = new System.Drawing.Size(83, 17);
            this.label_ctype_seller.TabIndex = 44;
            this.label_ctype_seller.Text = "销售提成方式:";
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_cancel.BackgroundImage = global::CyveTix.Properties.Resources.cancel;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cancel.Location = new System.Drawing.Point(340, 247);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(102, 36);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "button2";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.Color.Transparent;
            this.button_ok.BackgroundImage = global::CyveTix.Properties.Resources.ok;
            this.button_ok.FlatAppearance.BorderSize = 0;
            this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ok.Location = new System.Drawing.Point(199, 247);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(102, 36);
            this.button_ok.TabIndex = 8;
            this.button_ok.Text = "button1";
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // AddItemUnit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CyveTix.Properties.Resources.main_common_bkg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(630, 304);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_cvalue_seller);
            this.Controls.Add(this.label_cvalue_seller);
            this.Controls.Add(this.comboBox_commission_seller);
            this.Controls.Add(this.label_ctype_seller);
            this.Controls.Add(this.textBox_cvalue_worker);
            this.Controls.Add(this.label_cvalue_worker);
            this.Controls.Add(this.comboBox_commission_worker);
            this.Controls.Add(this.textBox_vipprice);
            this.Controls.Add(this.label_vipprice);
            this.Controls.Add(this.comboBox_unit);
            this.Controls.Add(this.label_cost);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.textBox_cost);
            this.Controls.Add(this.textBox_price);
            this.Controls.Add(this.label_ctype_worker);
            this.Controls.Add(this.label_price);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddItemUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddItemUnit";
            this.Load += new System.EventHandler(this.AddItemUnit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox comboBox_commission_worker;
        private System.Windows.Forms.TextBox textBox_vipprice;
        private System.Windows.Forms.Label label_vipprice;
        private System.Windows.Forms.ComboBox comboBox_unit;
        private System.Windows.Forms.Label label_cost;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.TextBox textBox_cost;
        private System.Windows.Forms.TextBox textBox_price;
        private System.Windows.Forms.Label label_ctype_worker;
        private System.Windows.Forms.Label label_price;
        private System.Windows.Forms.TextBox textBox_cvalue_worker;
        private System.Windows.Forms.Label label_cvalue_worker;
        private System.Windows.Forms.TextBox textBox_cvalue_seller;
        private System.Windows.Forms.Label label_cvalue_seller;
        private System.Windows.Forms.ComboBox comboBox_commission_seller;
        private System.Windows.Forms.Label label_ctype_seller;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
    }
}
