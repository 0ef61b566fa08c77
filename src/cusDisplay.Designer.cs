namespace CyveTix
{
    partial class cusDisplay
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
            this.components = new System.ComponentModel.Container();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.textBox_port_num = new System.Windows.Forms.TextBox();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.label_baud = new System.Windows.Forms.Label();
            this.label_port_num = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_parity2 = new System.Windows.Forms.RadioButton();
            this.radioButton_parity1 = new System.Windows.Forms.RadioButton();
            this.radioButton_parity0 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_bit8 = new System.Windows.Forms.RadioButton();
            this.radioButton_bit7 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_stop2 = new System.Windows.Forms.RadioButton();
            this.radioButton_stop15 = new System.Windows.Forms.RadioButton();
            this.radioButton_stop1 = new System.Windows.Forms.RadioButton();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.contextMenuOfTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewNode = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.Misep1 = new System.Windows.Forms.ToolStripSeparator();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miCollaspeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowPlusMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowLine = new System.Windows.Forms.ToolStripMenuItem();
            this.label_fullpath = new System.Windows.Forms.Label();
            this.treeView1 = new MyTreeView();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.checkBox_vfd = new System.Windows.Forms.CheckBox();
            this.groupBox_info.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuOfTv.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(518, 127);
            this.textBox_name.MaxLength = 30;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(175, 21);
            this.textBox_name.TabIndex = 2;
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(304, 127);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            this.textBox_id.Size = new System.Drawing.Size(137, 21);
            this.textBox_id.TabIndex = 1;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_id.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_id.Location = new System.Drawing.Point(264, 130);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(21, 15);
            this.label_id.TabIndex = 2;
            this.label_id.Text = "ID:";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(469, 130);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(36, 15);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "名称:";
            // 
            // groupBox_info
            // 
            this.groupBox_info.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_info.Controls.Add(this.checkBox_vfd);
            this.groupBox_info.Controls.Add(this.textBox_port_num);
            this.groupBox_info.Controls.Add(this.comboBox_baud);
            this.groupBox_info.Controls.Add(this.label_baud);
            this.groupBox_info.Controls.Add(this.label_port_num);
            this.groupBox_info.Controls.Add(this.groupBox3);
            this.groupBox_info.Controls.Add(this.groupBox2);
            this.groupBox_info.Controls.Add(this.groupBox1);
            this.groupBox_info.Location = new System.Drawing.Point(261, 159);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(616, 434);
            this.groupBox_info.TabIndex = 3;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "基本信息";
            // 
            // textBox_port_num
            // 
            this.textBox_port_num.Location = new System.Drawing.Point(211, 52);
            this.textBox_port_num.MaxLength = 6;
            this.textBox_port_num.Name = "textBox_port_num";
            this.textBox_port_num.Size = new System.Drawing.Size(121, 21);
            this.textBox_port_num.TabIndex = 0;
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.FormattingEnabled = true;
            this.comboBox_baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.comboBox_baud.Location = new System.Drawing.Point(211, 94);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(121, 23);
            this.comboBox_baud.TabIndex = 1;
            // 
            // label_baud
            // 
            this.label_baud.AutoSize = true;
            this.label_baud.Location = new System.Drawing.Point(60, 97);
            this.label_baud.Name = "label_baud";
            this.label_baud.Size = new System.Drawing.Size(46, 15);
            this.label_baud.TabIndex = 6;
            this.label_baud.Text = "波特率:";
            // 
            // label_port_num
            // 
            this.label_port_num.AutoSize = true;
            this.label_port_num.Location = new System.Drawing.Point(60, 53);
            this.label_port_num.Name = "label_port_num";
            this.label_port_num.Size = new System.Drawing.Size(46, 15);
            this.label_port_num.TabIndex = 6;
            this.label_port_num.Text = "串口号:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_parity2);
            this.groupBox3.Controls.Add(this.radioButton_parity1);
            this.groupBox3.Controls.Add(this.radioButton_parity0);
            this.groupBox3.Location = new System.Drawing.Point(422, 153);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 126);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "校验类型";
            // 
            // radioButton_parity2
            // 
            this.radioButton_parity2.AutoSize = true;
            this.radioButton_parity2.Location = new System.Drawing.Point(30, 88);
            this.radioButton_parity2.Name = "radioButton_parity2";
            this.radioButton_parity2.Size = new System.Drawing.Size(49, 19);
            this.radioButton_parity2.TabIndex = 2;
            this.radioButton_parity2.TabStop = true;
            this.radioButton_parity2.Text = "偶数";
            this.radioButton_parity2.UseVisualStyleBackColor = true;
            // 
            // radioButton_parity1
            // 
            this.radioButton_parity1.AutoSize = true;
            this.radioButton_parity1.Location = new System.Drawing.Point(30, 60);
            this.radioButton_parity1.Name = "radioButton_parity1";
            this.radioButton_parity1.Size = new System.Drawing.Size(49, 19);
            this.radioButton_parity1.TabIndex = 1;
            this.radioButton_parity1.TabStop = true;
            this.radioButton_parity1.Text = "奇数";
            this.radioButton_parity1.UseVisualStyleBackColor = true;
            // 
            // radioButton_parity0
            // 
            this.radioButton_parity0.AutoSize = true;
            this.radioButton_parity0.Location = new System.Drawing.Point(30, 33);
            this.radioButton_parity0.Name = "radioButton_parity0";
            this.radioButton_parity0.Size = new System.Drawing.Size(37, 19);
            this.radioButton_parity0.TabIndex = 0;
            this.radioButton_parity0.TabStop = true;
            this.radioButton_parity0.Text = "无";
            this.radioButton_parity0.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_bit8);
            this.groupBox2.Controls.Add(this.radioButton_bit7);
            this.groupBox2.Location = new System.Drawing.Point(60, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 126);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据位";
            // 
            // radioButton_bit8
            // 
            this.radioButton_bit8.AutoSize = true;
            this.radioButton_bit8.Location = new System.Drawing.Point(25, 65);
            this.radioButton_bit8.Name = "radioButton_bit8";
            this.radioButton_bit8.Size = new System.Drawing.Size(44, 19);
            this.radioButton_bit8.TabIndex = 1;
            this.radioButton_bit8.TabStop = true;
            this.radioButton_bit8.Text = "8位";
            this.radioButton_bit8.UseVisualStyleBackColor = true;
            // 
            // radioButton_bit7
            // 
            this.radioButton_bit7.AutoSize = true;
            this.radioButton_bit7.Location = new System.Drawing.Point(25, 38);
            this.radioButton_bit7.Name = "radioButton_bit7";
            this.radioButton_bit7.Size = new System.Drawing.Size(44, 19);
            this.radioButton_bit7.TabIndex = 0;
            this.radioButton_bit7.TabStop = true;
            this.radioButton_bit7.Text = "7位";
            this.radioButton_bit7.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_stop2);
            this.groupBox1.Controls.Add(this.radioButton_stop15);
            this.groupBox1.Controls.Add(this.radioButton_stop1);
            this.groupBox1.Location = new System.Drawing.Point(241, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 126);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "停止位";
            // 
            // radioButton_stop2
            // 
            this.radioButton_stop2.AutoSize = true;
            this.radioButton_stop2.Location = new System.Drawing.Point(31, 85);
            this.radioButton_stop2.Name = "radioButton_stop2";
            this.radioButton_stop2.Size = new System.Drawing.Size(44, 19);
            this.radioButton_stop2.TabIndex = 2;
            this.radioButton_stop2.TabStop = true;
            this.radioButton_stop2.Text = "2位";
            this.radioButton_stop2.UseVisualStyleBackColor = true;
            // 
            // radioButton_stop15
            // 
            this.radioButton_stop15.AutoSize = true;
            this.radioButton_stop15.Location = new System.Drawing.Point(31, 57);
            this.radioButton_stop15.Name = "radioButton_stop15";
            this.radioButton_stop15.Size = new System.Drawing.Size(54, 19);
            this.radioButton_stop15.TabIndex = 1;
            this.radioButton_stop15.TabStop = true;
            this.radioButton_stop15.Text = "1.5位";
            this.radioButton_stop15.UseVisualStyleBackColor = true;
            // 
            // radioButton_stop1
            // 
            this.radioButton_stop1.AutoSize = true;
            this.radioButton_stop1.Location = new System.Drawing.Point(31, 30);
            this.radioButton_stop1.Name = "radioButton_stop1";
            this.radioButton_stop1.Size = new System.Drawing.Size(44, 19);
            this.radioButton_stop1.TabIndex = 0;
            this.radioButton_stop1.TabStop = true;
            this.radioButton_stop1.Text = "1位";
            this.radioButton_stop1.UseVisualStyleBackColor = true;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(799, 26);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 36);
            this.button_save.TabIndex = 4;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(799, 67);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 38);
            this.button_close.TabIndex = 5;
            this.button_close.Text = "关闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // contextMenuOfTv
            // 
            this.contextMenuOfTv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewNode,
            this.miDeleteNode,
            this.Misep1,
            this.miExpandAll,
            this.miCollaspeAll,
            this.MiSep2,
            this.miShowPlusMinus,
            this.miShowLine});
            this.contextMenuOfTv.Name = "contextMenuOfTv";
            this.contextMenuOfTv.Size = new System.Drawing.Size(165, 148);
            // 
            // miNewNode
            // 
            this.miNewNode.Name = "miNewNode";
            this.miNewNode.Size = new System.Drawing.Size(164, 22);
            this.miNewNode.Text = "添加新节点(&N)";
            this.miNewNode.Click += new System.EventHandler(this.miNewNode_Click);
            // 
            // miDeleteNode
            // 
            this.miDeleteNode.Name = "miDeleteNode";
            this.miDeleteNode.Size = new System.Drawing.Size(164, 22);
            this.miDeleteNode.Text = "删除节点(&D)";
            this.miDeleteNode.Click += new System.EventHandler(this.miDeleteNode_Click);
            // 
            // Misep1
            // 
            this.Misep1.Name = "Misep1";
            this.Misep1.Size = new System.Drawing.Size(161, 6);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.Size = new System.Drawing.Size(164, 22);
            this.miExpandAll.Text = "展开所有节点(&E)";
            this.miExpandAll.Click += new System.EventHandler(this.miExpandAll_Click);
            // 
            // miCollaspeAll
            // 
            this.miCollaspeAll.Name = "miCollaspeAll";
            this.miCollaspeAll.Size = new System.Drawing.Size(164, 22);
            this.miCollaspeAll.Text = "收起所有节点(&C)";
            this.miCollaspeAll.Click += new System.EventHandler(this.miCollaspeAll_Click);
            // 
            // MiSep2
            // 
            this.MiSep2.Name = "MiSep2";
            this.MiSep2.Size = new System.Drawing.Size(161, 6);
            // 
            // miShowPlusMinus
            // 
            this.miShowPlusMinus.Checked = true;
            this.miShowPlusMinus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowPlusMinus.Name = "miShowPlusMinus";
            this.miShowPlusMinus.Size = new System.Drawing.Size(164, 22);
            this.miShowPlusMinus.Text = "显示加减号(&P)";
            this.miShowPlusMinus.Click += new System.EventHandler(this.miShowPlusMinus_Click);
            // 
            // miShowLine
            // 
            this.miShowLine.Checked = true;
            this.miShowLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowLine.Name = "miShowLine";
            this.miShowLine.Size = new System.Drawing.Size(164, 22);
            this.miShowLine.Text = "显示连线(&P)";
            this.miShowLine.Click += new System.EventHandler(this.miShowLine_Click);
            // 
            // label_fullpath
            // 
            this.label_fullpath.AutoSize = true;
            this.label_fullpath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_fullpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fullpath.Location = new System.Drawing.Point(40, 7);
            this.label_fullpath.Name = "label_fullpath";
            this.label_fullpath.Size = new System.Drawing.Size(35, 15);
            this.label_fullpath.TabIndex = 2;
            this.label_fullpath.Text = "path:";
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.ContextMenuStrip = this.contextMenuOfTv;
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(12, 26);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(233, 566);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.Transparent;
            this.button_delete.BackgroundImage = global::CyveTix.Properties.Resources.item_edit;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.Location = new System.Drawing.Point(444, 43);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(94, 32);
            this.button_delete.TabIndex = 9;
            this.button_delete.Text = "  删除";
            this.button_delete.UseVisualStyleBackColor = false;
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Transparent;
            this.button_add.BackgroundImage = global::CyveTix.Properties.Resources.item_add;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.Location = new System.Drawing.Point(347, 43);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(94, 32);
            this.button_add.TabIndex = 8;
            this.button_add.Text = "  新增";
            this.button_add.UseVisualStyleBackColor = false;
            // 
            // checkBox_vfd
            // 
            this.checkBox_vfd.AutoSize = true;
            this.checkBox_vfd.Location = new System.Drawing.Point(61, 328);
            this.checkBox_vfd.Name = "checkBox_vfd";
            this.checkBox_vfd.Size = new System.Drawing.Size(85, 19);
            this.checkBox_vfd.TabIndex = 7;
            this.checkBox_vfd.Text = "checkBox1";
            this.checkBox_vfd.UseVisualStyleBackColor = true;
            // 
            // cusDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(889, 605);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_fullpath);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "cusDisplay";
            this.Text = "itemManage";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cusDisplay_KeyDown);
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuOfTv.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyTreeView treeView1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.GroupBox groupBox_info;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.ContextMenuStrip contextMenuOfTv;
        private System.Windows.Forms.ToolStripMenuItem miNewNode;
        private System.Windows.Forms.ToolStripMenuItem miDeleteNode;
        private System.Windows.Forms.ToolStripSeparator Misep1;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ToolStripMenuItem miCollaspeAll;
        private System.Windows.Forms.ToolStripSeparator MiSep2;
        private System.Windows.Forms.ToolStripMenuItem miShowPlusMinus;
        private System.Windows.Forms.ToolStripMenuItem miShowLine;
        private System.Windows.Forms.Label label_fullpath;
        private System.Windows.Forms.TextBox textBox_port_num;
        private System.Windows.Forms.Label label_port_num;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_parity2;
        private System.Windows.Forms.RadioButton radioButton_parity1;
        private System.Windows.Forms.RadioButton radioButton_parity0;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_bit8;
        private System.Windows.Forms.RadioButton radioButton_bit7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_stop2;
        private System.Windows.Forms.RadioButton radioButton_stop15;
        private System.Windows.Forms.RadioButton radioButton_stop1;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.Label label_baud;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.CheckBox checkBox_vfd;
    }
}
