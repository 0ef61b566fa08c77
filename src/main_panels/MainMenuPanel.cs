/*
 * Builds a fixed-size menu panel of image strips that each open one modal settings dialog. The
 * constructor first applies the panel's own look in InitializeComponent, then LayoutCommandStrip
 * adds fifteen CommandStrip controls in three columns and one ClassPanel, wiring each strip to one
 * handler below. Each handler follows the same sequence: create the dialog, apply common.setFont
 * where called, attach help text or CHM help, call ShowDialog so the panel waits until the dialog
 * closes, then Dispose it. Three handlers first read a permission column for login.user_id through
 * database.queryValue, and login.is_traning overrides a denial. The staff-permissions handler also
 * checks login.g_check_key before that.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
namespace CyveTix.main_panels
{
    public class MainMenuPanel : UserControl
    {
        /// <summary>
        /// Designer container for non-visual components; Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets size and background before adding children, so the strips are placed on an already
        /// configured 800 by 463 panel.
        /// </summary>
        public MainMenuPanel()
        {
            InitializeComponent();
            // LayoutCommandStrip only adds controls and never clears them, so calling it a second
            // time would stack a duplicate set of strips.
            LayoutCommandStrip();
        }
        /// <summary>
        /// Places the strips in three columns at x = 20, 285 and 555, five strips in each. Rows start
        /// at y = 60 and step by 60, so a column's fifth strip sits at y = 300. A new strip in a full
        /// column would go at y = 360, inside the 463-pixel panel height.
        /// </summary>
        public void LayoutCommandStrip()
        {
            // Suspending layout lets all sixteen Add calls finish before a single layout pass runs
            // at the end.
            this.SuspendLayout();
            //营业类
            {
                // Each strip gets the shared controlitem background, its own caption image, the
                // handler to run on click and its absolute top-left point.
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.il_title_2, new EventHandler(ll_cplb_LinkClicked), new Point(20, 60)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.iu_title, new EventHandler(ll_ggsd_LinkClicked), new Point(20, 120)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_importitem, new EventHandler(ll_cpdr_Click), new Point(20, 180)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.ic_title, new EventHandler(ll_cpfl_LinkClicked), new Point(20, 240)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_twpz, new EventHandler(ll_twpz_LinkClicked), new Point(20, 300)));
            }
            //财务类
            {
                // Second column, x = 285: payment, service fee, discount, voucher and voucher type
                // handlers.
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_pay, new EventHandler(ll_zffs_LinkClicked), new Point(285, 60)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_service, new EventHandler(ll_fwf_LinkClicked), new Point(285, 120)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_discount, new EventHandler(ll_zk_LinkClicked), new Point(285, 180)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_ticket, new EventHandler(ll_djq_LinkClicked), new Point(285, 240)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_ticketClass, new EventHandler(ll_djqz_LinkClicked), new Point(285, 300)));
            }
            //人员管理
            {
                // Third column, x = 555: staff, staff permissions, work group, level and log
                // handlers.
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_employee, new EventHandler(ll_yggl_LinkClicked), new Point(555, 60)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_empcls, new EventHandler(ll_ygqx_LinkClicked), new Point(555, 120)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_skiller_group, new EventHandler(ll_group_LinkClicked), new Point(555, 180)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.main_btn_skiller_level, new EventHandler(ll_level_LinkClicked), new Point(555, 240)));
                this.Controls.Add(new CommandStrip(Properties.Resources.controlitem, Properties.Resources.log_title, new EventHandler(ll_ckrz_LinkClicked), new Point(555, 300)));
            }

            //帮助
            {
                // The ClassPanel gets three nulls interleaved with three images and no Point, so
                // its placement is left to ClassPanel rather than set here.
                this.Controls.Add(new ClassPanel(null, Properties.Resources.lb_c_11_2, null, Properties.Resources.lb_c_12, null, Properties.Resources.lb_c22));
            }
            // ResumeLayout(false) skips the pending pass, and the PerformLayout call that follows
            // runs it once explicitly.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///  消费RMB限制按钮
        /// </summary>
        private void ll_xfxz_Click(object sender, EventArgs e)
        {
            // Same sequence as ll_xfxz_LinkClicked: font, help text, modal show, dispose.
            consumeLimite c = new consumeLimite();
            common.setFont(c);
            // Help text is a resource string passed to common.setHelp for the dialog.
            String help_msg = CyveTix.Properties.Resources.help_dlg_xfxz;
            common.setHelp(c, help_msg);
            c.ShowDialog();
            c.Dispose();
        }

        /// <summary>
        /// Unlike most handlers here, no common.setFont call is made before showing this dialog.
        /// </summary>
        private void ll_jgfa_LinkClicked(object sender, EventArgs e)
        {
            ItemPrice item_price = new ItemPrice();
            String help_msg = CyveTix.Properties.Resources.help_dlg_jgfa;
            common.setHelp(item_price, help_msg);
            item_price.ShowDialog();
            item_price.Dispose();
        }

        private void ll_ztgl_Click(object sender, EventArgs e)
        {
            tables f = new tables();
            common.setFont(f);
            String help_msg = CyveTix.Properties.Resources.help_dlg_ztgl;
            common.setHelp(f, help_msg);
            // MoveLocation runs before ShowDialog, so any position it sets is in place when the
            // modal dialog first appears.
            f.MoveLocation();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        ///  客台结算规则
        /// </summary>
        private void ll_ktxf_Click(object sender, EventArgs e)
        {
            // Same sequence as the tables handler, including MoveLocation before the modal show.
            defaultItems d = new defaultItems();
            common.setFont(d);
            String help_msg = CyveTix.Properties.Resources.help_dlg_ktgl;
            common.setHelp(d, help_msg);
            d.MoveLocation();
            d.ShowDialog();
            d.Dispose();
        }

        /// <summary>
        ///  菜单分类
        /// </summary>
        private void ll_cpfl_LinkClicked(object sender, EventArgs e)
        {
            // Opens the category dialog; after ShowDialog returns, the form is disposed so its
            // window handle is released.
            itemClass itemClassForm = new itemClass();
            common.setFont(itemClassForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_cplb;
            common.setHelp(itemClassForm, help_msg);
            itemClassForm.ShowDialog();
            itemClassForm.Dispose();
        }

        /// <summary>
        ///  规格单位
        /// </summary>
        private void ll_ggsd_LinkClicked(object sender, EventArgs e)
        {
            // Opens the unit dialog with the same font, help, show and dispose steps.
            ItemUnit itemUnitForm = new ItemUnit();
            common.setFont(itemUnitForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_ggsd;
            common.setHelp(itemUnitForm, help_msg);
            itemUnitForm.ShowDialog();
            itemUnitForm.Dispose();
        }

        /// <summary>
        ///  服务费
        /// </summary>
        private void ll_fwf_LinkClicked(object sender, EventArgs e)
        {
            // Service fee dialog, built and shown the same way as the others.
            itemService f = new itemService();
            common.setFont(f);
            String help_msg = CyveTix.Properties.Resources.help_dlg_fwf;
            common.setHelp(f, help_msg);
            f.ShowDialog();
            f.Dispose();
        }

        private void ll_zf_LinkClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        ///  菜谱列表
        /// </summary>
        private void ll_cplb_LinkClicked(object sender, EventArgs e)
        {
            // Access requires the queried value to equal the string "True" exactly; any other
            // result, such as an empty string, denies unless login.is_traning is set. The query is
            // the left operand of ||, so it still runs in training mode.
            if ((database.queryValue("select open_menu_item from employee_class,employee where "
                + "employee.employee_class = employee_class.employee_class_id and "
                + "employee.employee_id = " + login.user_id) == "True") || login.is_traning)
            {
                // Reached only when the check above passes; the dialog is then created, given font
                // and CHM help, and shown modally.
                ItemList itemListForm = new ItemList();
                common.setFont(itemListForm);
                // Uses the CHM help hook instead of a help message, unlike most dialogs here.
                common.setChmHelp(itemListForm);
                itemListForm.ShowDialog();
                itemListForm.Dispose();
            }
            else
            {
                // Denial shows a warning box with the no-access text and the login_note caption,
                // and no dialog is created.
                MessageBox.Show(Properties.Resources.str_note_noaccess, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        ///  打折
        /// </summary>
        private void ll_zk_LinkClicked(object sender, EventArgs e)
        {
            // Discount dialog: font, help text, modal show, dispose.
            itemDiscount itemDiscountForm = new itemDiscount();
            common.setFont(itemDiscountForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_zk;
            common.setHelp(itemDiscountForm, help_msg);
            itemDiscountForm.ShowDialog();
            itemDiscountForm.Dispose();
        }

        /// <summary>
        ///  产品估清
        /// </summary>
        private void ll_cpgq_LinkClicked(object sender, EventArgs e)
        {
            // Stock-count dialog.
            setItemNum setItemNumForm = new setItemNum();
            common.setFont(setItemNumForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_cpgq;
            common.setHelp(setItemNumForm, help_msg);
            // reBuidForm is called after help is attached and before ShowDialog, so whatever it
            // rebuilds is ready when the dialog opens.
            setItemNumForm.reBuidForm();
            setItemNumForm.ShowDialog();
            setItemNumForm.Dispose();
        }

        /// <summary>
        ///  调味设置
        /// </summary>
        private void ll_twpz_LinkClicked(object sender, EventArgs e)
        {
            // Seasoning dialog.
            itemCondiment itemCondimentForm = new itemCondiment();
            common.setFont(itemCondimentForm);
            // ResetParam runs after setFont and before setHelp, so all setup finishes before the
            // modal show.
            itemCondimentForm.ResetParam();
            String help_msg = CyveTix.Properties.Resources.help_dlg_twpz;
            common.setHelp(itemCondimentForm, help_msg);
            itemCondimentForm.ShowDialog();
            itemCondimentForm.Dispose();
        }

        /// <summary>
        ///  消费额限制
        /// </summary>
        private void ll_xfxz_LinkClicked(object sender, EventArgs e)
        {
            // Spending-limit dialog, same steps as ll_xfxz_Click.
            consumeLimite c = new consumeLimite();
            common.setFont(c);
            String help_msg = CyveTix.Properties.Resources.help_dlg_xfxz;
            common.setHelp(c, help_msg);
            c.ShowDialog();
            c.Dispose();
        }


        /// <summary>
        ///  套餐管理
        /// </summary>
        private void ll_tc_LinkClicked(object sender, EventArgs e)
        {
            // Any exception from building or showing the set-meal dialog is shown and not
            // rethrown, so the panel stays usable.
            try
            {
                // Construction is inside the try, so a failing constructor is caught as well as a
                // failure in ShowDialog.
                courseManage f = new courseManage();
                common.setFont(f);
                String help_msg = CyveTix.Properties.Resources.help_dlg_tc;
                common.setHelp(f, help_msg);
                f.ShowDialog();
                f.Dispose();
            }
            catch (System.Exception ex)
            {
                // Only the exception's Message is shown, with the same caption as the no-access
                // warnings.
                MessageBox.Show(ex.Message, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        ///  支付方式
        /// </summary>
        private void ll_zffs_LinkClicked(object sender, EventArgs e)
        {
            // Payment method dialog: font, help text, modal show, dispose.
            itemPay paymentForm = new itemPay();
            common.setFont(paymentForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_zffs;
            common.setHelp(paymentForm, help_msg);
            paymentForm.ShowDialog();
            paymentForm.Dispose();
        }

        /// <summary>
        ///  代金券
        /// </summary>
        private void ll_djq_LinkClicked(object sender, EventArgs e)
        {
            // Voucher dialog.
            ticket ticketForm = new ticket();
            common.setFont(ticketForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_djq;
            common.setHelp(ticketForm, help_msg);
            ticketForm.ShowDialog();
            ticketForm.Dispose();
        }

        /// <summary>
        ///  代金券种类
        /// </summary>
        private void ll_djqz_LinkClicked(object sender, EventArgs e)
        {
            // Voucher type dialog.
            ticketClass ticketClassForm = new ticketClass();
            common.setFont(ticketClassForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_djqz;
            common.setHelp(ticketClassForm, help_msg);
            ticketClassForm.ShowDialog();
            ticketClassForm.Dispose();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void ll_cpdr_Click(object sender, EventArgs e)
        {
            // Import dialog: gets CHM help and no font before the modal show.
            importMenuitem importForm = new importMenuitem();
            common.setChmHelp(importForm);
            importForm.ShowDialog();
            importForm.Dispose();
        }

        private void ll_yggl_LinkClicked(object sender, EventArgs e)
        {

            // Same permission pattern as the menu list handler, reading open_employee_info
            // instead; "True" or training mode opens the staff dialog.
            if ((database.queryValue("select open_employee_info from employee_class,employee where "
                + "employee.employee_class = employee_class.employee_class_id and "
                + "employee.employee_id = " + login.user_id) == "True") || login.is_traning)
            {
                employee employeeForm = new employee();
                common.setFont(employeeForm);
                String help_msg = CyveTix.Properties.Resources.help_dlg_yggl;
                common.setHelp(employeeForm, help_msg);
                // ResetFrom runs before ShowDialog, so the staff form is set up before it becomes
                // visible.
                employeeForm.ResetFrom();
                employeeForm.ShowDialog();
                employeeForm.Dispose();
            }
            else
            {
                // Same warning as the other denials.
                MessageBox.Show(Properties.Resources.str_note_noaccess, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        ///  员工权限
        /// </summary>
        private void ll_ygqx_LinkClicked(object sender, EventArgs e)
        {
            // Any nonzero g_check_key stops here with the key error, before the permission query
            // runs; because it comes first, training mode does not bypass it. Example: g_check_key
            // = 1 with is_traning true still shows str_key_error and returns.
            if (login.g_check_key != 0)
            {
                MessageBox.Show(Properties.Resources.str_key_error, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reached only when g_check_key is 0; checks open_employee_class in the same way as
            // the other two permission gates.
            if ((database.queryValue("select open_employee_class from employee_class,employee where "
                + "employee.employee_class = employee_class.employee_class_id and "
                + "employee.employee_id = " + login.user_id) == "True") || login.is_traning)
            {
                // Staff permission dialog, shown modally and disposed after it closes.
                employeeClass employeeClassForm = new employeeClass();
                common.setFont(employeeClassForm);
                String help_msg = CyveTix.Properties.Resources.help_dlg_ygqx;
                common.setHelp(employeeClassForm, help_msg);
                employeeClassForm.ShowDialog();
                employeeClassForm.Dispose();
            }
            else
            {
                MessageBox.Show(Properties.Resources.str_note_noaccess, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        ///  员工级别
        /// </summary>
        private void ll_level_LinkClicked(object sender, EventArgs e)
        {
            // Staff level dialog: font, help text, modal show, dispose.
            SkillerLevel skillerLevelForm = new SkillerLevel();
            common.setFont(skillerLevelForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_skiller_level;
            common.setHelp(skillerLevelForm, help_msg);
            skillerLevelForm.ShowDialog();
            skillerLevelForm.Dispose();
        }

        /// <summary>
        ///  员工工种
        /// </summary>
        private void ll_group_LinkClicked(object sender, EventArgs e)
        {
            // Work group dialog, same steps.
            SkillerGroup skillerGroupForm = new SkillerGroup();
            common.setFont(skillerGroupForm);
            String help_msg = CyveTix.Properties.Resources.help_dlg_skiller_group;
            common.setHelp(skillerGroupForm, help_msg);
            skillerGroupForm.ShowDialog();
            skillerGroupForm.Dispose();
        }
        /// <summary>
        ///  查看日志
        /// </summary>
        private void ll_ckrz_LinkClicked(object sender, EventArgs e)
        {
            // Log viewer dialog, created, shown modally, then disposed.
            LogManage logForm = new LogManage();
            // This dialog gets only CHM help and no font.
            common.setChmHelp(logForm);
            logForm.ShowDialog();
            logForm.Dispose();
        }

        /// <summary>
        /// Standard WinForms disposal: managed components are released only when disposing is true,
        /// and base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode None keeps the fixed pixel positions set in LayoutCommandStrip from being
        /// rescaled. ImageLayout None draws the background at its natural size from the top-left
        /// corner. DoubleBuffered cuts flicker when the image and strips repaint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = CyveTix.Properties.Resources.bg_main2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Name = "MainMenuPanel";
            this.Size = new System.Drawing.Size(800, 463);
            this.ResumeLayout(false);
        }

    }
}
