/*
 * Builds the operations page: a fixed 800x463 panel whose command strips each open one modal
 * settings dialog. Each click handler follows the same sequence: create the form, apply the shared
 * font and help through common.setFont with setHelp (or setChmHelp alone), show it modally, then
 * dispose it. Two handlers first check the logged-in employee's class permissions in the database,
 * and one of them checks login.g_check_key before that. The only state they read is the static
 * login fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyveTix.main_panels
{
	public class OperationsPanel:UserControl
	{
		/// <summary>
		/// No shown code assigns this container, so Dispose never disposes it and only base.Dispose
		/// does any work.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		
		public OperationsPanel()
		{
			// InitializeComponent runs first, so the panel's size and background image are already
			// set when the strips are added.
			InitializeComponent();
			LayoutCommandStrip();
		}

		/// <summary>
		/// Two groups of strips in columns at x = 20, 285 and 555, with rows 60 pixels apart
		/// starting at y = 60. The first column holds four strips, the second and third three
		/// each.
		/// </summary>
		private void LayoutCommandStrip()
		{
			// Layout is suspended while the controls are added. ResumeLayout(false) followed by
			// PerformLayout at the end lays them all out in one pass.
			this.SuspendLayout();
			// ClassPanel takes six arguments that alternate between null and a label resource. It
			// is added before the strips of the first two columns.
			ClassPanel cpprinter=new ClassPanel(null,CyveTix.Properties.Resources.lb_c21,null,CyveTix.Properties.Resources.lb_c_13_2,null,CyveTix.Properties.Resources.lb_c23);
			this.Controls.Add(cpprinter);
			// A CommandStrip receives a background image, a caption resource, the click handler
			// and an absolute location. The handler is the only link between a strip and its
			// dialog.
			CommandStrip csdyj=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_printer,
   				new EventHandler(ll_dyj_LinkClicked),new Point(20,60));
			this.Controls.Add(csdyj);
			CommandStrip csdyt=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_printhead,
   				new EventHandler(ll_dyt_LinkClicked),new Point(20,120));
			this.Controls.Add(csdyt);
			CommandStrip csdyw=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_printtail,
   				new EventHandler(ll_dyw_LinkClicked),new Point(20,180));
			this.Controls.Add(csdyw);
			CommandStrip csdyjxd=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_dyjxd,
   				new EventHandler(ll_dyjxd_LinkClicked),new Point(20,240));
			this.Controls.Add(csdyjxd);
			// The second column starts at x = 285. The variable names here do not always match
			// their handler names, so follow the EventHandler argument, not the variable.
			CommandStrip _ztgl=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_table_2,
   				new EventHandler(ll_ztgl_Click),new Point(285,60));
			this.Controls.Add(_ztgl);
			CommandStrip _xfxz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_limitedConsume,
   				new EventHandler(ll_xfxz_Click),new Point(285,120));
			this.Controls.Add(_xfxz);
			CommandStrip _sptj=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_defaultItem,
   				new EventHandler(ll_ktxf_Click),new Point(285,180));
			this.Controls.Add(_sptj);

			// The second ClassPanel gets the same alternating null/label arguments and is added
			// before the column at x = 555.
			ClassPanel cpuser=new ClassPanel(null,CyveTix.Properties.Resources.lb_c_11_2,null,CyveTix.Properties.Resources.lb_c_12,null,CyveTix.Properties.Resources.lb_c_13_2);
			this.Controls.Add(cpuser);
			CommandStrip _pos=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_pos,
   				new EventHandler(ll_pos_LinkClicked),new Point(555,60));
			this.Controls.Add(_pos);
			CommandStrip _gx=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_cusdisplay,
   				new EventHandler(ll_gx_LinkClicked),new Point(555,120));
			this.Controls.Add(_gx);
			CommandStrip _bbsz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_webbbsz,
   				new EventHandler(ll_bbsz_LinkClicked),new Point(555,180));
			this.Controls.Add(_bbsz);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void ll_dyjxd_LinkClicked(object sender,EventArgs e)
		{
			// This dialog gets CHM help only and skips the setFont call that most other dialogs
			// receive.
			AgilePrinterSet _ps=new AgilePrinterSet();
			common.setChmHelp(_ps);
			// ShowDialog blocks until the dialog closes. A form shown modally is hidden, not
			// disposed, on close, so Dispose must follow.
			_ps.ShowDialog();
			_ps.Dispose();
		}

		private void ll_dyj_LinkClicked(object sender,EventArgs e)
		{
			printDevice _dy=new printDevice();
			common.setFont(_dy);
			// The help text is a resource string passed to common.setHelp before the dialog is
			// shown.
			string help_msg=CyveTix.Properties.Resources.help_dlg_dyj;
			common.setHelp(_dy,help_msg);
			_dy.ShowDialog();
			_dy.Dispose();
		}

		private void ll_dyz_LinkClicked(object sender,EventArgs e)//printClass
		{
			printClass _dy=new printClass();
			common.setFont(_dy);
			string help_msg=CyveTix.Properties.Resources.help_dlg_dyz;
			common.setHelp(_dy,help_msg);
			_dy.ShowDialog();
			_dy.Dispose();
		}
		
		private void ll_dyt_LinkClicked(object sender,EventArgs e)//printHead
		{
			printHead _dy=new printHead();
			common.setFont(_dy);
			string help_msg=CyveTix.Properties.Resources.help_dlg_dyt;
			common.setHelp(_dy,help_msg);
			_dy.ShowDialog();
			_dy.Dispose();
		}
		
		private void ll_dyw_LinkClicked(object sender,EventArgs e)//printTrailer
		{
			printTrailer _dy=new printTrailer();
			common.setFont(_dy);
			string help_msg=CyveTix.Properties.Resources.help_dlg_dyw;
			common.setHelp(_dy,help_msg);
			_dy.ShowDialog();
			_dy.Dispose();
		}

		/// <summary>
		/// Parses login.user_id as a long and returns its plain digits, or "0" when parsing fails.
		/// For example, " 42" and "0042" both give "42", while "abc" or null gives "0". The result
		/// is always an integer literal before it is joined into the SQL text.
		/// </summary>
		private static string UserIdForQuery()
		{
			long _id;
			return long.TryParse(login.user_id,out _id)?_id.ToString():"0";
		}
		
		private void ll_yggl_LinkClicked(object sender,EventArgs e)//employee
		{
			// Reads the open_employee_info flag of the current employee's class. Only the exact
			// string "True" grants access, so null, empty or "False" all deny unless
			// login.is_traning is set.
			if(database.queryValue("select open_employee_info from employee_class,employee where "+
			                       "employee.employee_class = employee_class.employee_class_id and "+
			                       "employee.employee_id = "+UserIdForQuery())=="True" || login.is_traning)
			{
				employee _em=new employee();
				common.setFont(_em);
				string help_msg=CyveTix.Properties.Resources.help_dlg_yggl;
				common.setHelp(_em,help_msg);
				// ResetFrom is called after the font and help are applied and before the dialog is
				// shown.
				_em.ResetFrom();
				_em.ShowDialog();
				_em.Dispose();
			}else{
				MessageBox.Show(CyveTix.Properties.Resources.str_note_noaccess,CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		private void ll_ygqx_LinkClicked(object sender,EventArgs e)//employeeClass
		{
			// A nonzero g_check_key stops the handler with an error message before any database
			// query runs, even in training mode.
			if (login.g_check_key != 0) {
				MessageBox.Show(CyveTix.Properties.Resources.str_key_error,CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
				return;
			}
			
			// Uses the same join and "True"-or-training rule as the employee handler, but reads
			// the open_employee_class column.
			if(database.queryValue("select open_employee_class from employee_class,employee where "+
			                       "employee.employee_class = employee_class.employee_class_id and "+
			                       "employee.employee_id = "+UserIdForQuery())=="True" || login.is_traning)
			{
				employeeClass _em=new employeeClass();
				common.setFont(_em);
				string help_msg=CyveTix.Properties.Resources.help_dlg_ygqx;
				common.setHelp(_em,help_msg);
				_em.ShowDialog();
				_em.Dispose();
			}else{
				MessageBox.Show(CyveTix.Properties.Resources.str_note_noaccess,CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		private void ll_gkdj_LinkClicked(object sender,EventArgs e)//customerClass
		{
			customerClass _cc=new customerClass();
			common.setFont(_cc);
			string help_msg=CyveTix.Properties.Resources.help_dlg_gkdj;
			common.setHelp(_cc,help_msg);
			_cc.ShowDialog();
			_cc.Dispose();
		}

		private void ll_level_LinkClicked(object sender, EventArgs e)//SkillerLevel
		{
			SkillerLevel _sl=new SkillerLevel();
			common.setFont(_sl);
			// The help text here comes from the button caption resource rather than a help_dlg
			// resource. The group handler below does the same.
			string help_msg=CyveTix.Properties.Resources.main_btn_skiller_level;
			common.setHelp(_sl,help_msg);
			_sl.ShowDialog();
			_sl.Dispose();
		}
		
		private void ll_group_LinkClicked(object sender, EventArgs e)//SkillerGroup
		{
			SkillerGroup _sg=new SkillerGroup();
			common.setFont(_sg);
			string help_msg=CyveTix.Properties.Resources.main_btn_skiller_group;
			common.setHelp(_sg,help_msg);
			_sg.ShowDialog();
			_sg.Dispose();
		}

		private void ll_bbsz_LinkClicked(object sender,EventArgs e)//WebReportSetting
		{
			WebReportSetting _wd=new WebReportSetting();
			// This dialog receives both setFont and CHM help, rather than setHelp with a message.
			common.setFont(_wd);
			common.setChmHelp(_wd);
			_wd.ShowDialog();
			_wd.Dispose();
		}
		
		private void ll_ckrz_LinkClicked(object sender,EventArgs e)//LogManage
		{
			LogManage _lm=new LogManage();
			common.setChmHelp(_lm);
			_lm.ShowDialog();
			_lm.Dispose();
		}
		
		private void ll_gx_LinkClicked(object sender, EventArgs e)//cusDisplay
		{
			cusDisplay _cd=new cusDisplay();
			common.setFont(_cd);
			string help_msg=CyveTix.Properties.Resources.help_dlg_gx;
			common.setHelp(_cd,help_msg);
			_cd.ShowDialog();
			_cd.Dispose();
		}
		
		private void ll_pos_LinkClicked(object sender, EventArgs e)
		{
			posManage _pos=new posManage();
			common.setFont(_pos);
			string help_msg=CyveTix.Properties.Resources.help_dlg_poszd;
			common.setHelp(_pos,help_msg);
			_pos.ShowDialog();
			_pos.Dispose();
		}
		
		private void ll_dcb_LinkClicked(object sender, EventArgs e)
		{
			DcbManage _dcb=new DcbManage();
			common.setFont(_dcb);
			// ResetForm runs after setFont but before the help is attached.
			_dcb.ResetForm();
			string help_msg=CyveTix.Properties.Resources.help_dlg_dcb;
			common.setHelp(_dcb, help_msg);
			_dcb.ShowDialog();
			_dcb.Dispose();
		}
		
		private void ll_dxfwqClicked(object sender, EventArgs e)
		{
			MsgSetting _ms=new MsgSetting();
			common.setChmHelp(_ms);
			_ms.ShowDialog();
			_ms.Dispose();
		}
		
		private void ll_ztgl_Click(object sender, EventArgs e)
		{
			tables _t=new tables();
			common.setFont(_t);
			string help_msg=CyveTix.Properties.Resources.help_dlg_ztgl;
			common.setHelp(_t,help_msg);
			// MoveLocation is called after font and help are set and before ShowDialog, so it acts
			// on the configured form.
			_t.MoveLocation();
			_t.ShowDialog();
			_t.Dispose();
		}

		private void ll_ktxf_Click(object sender, EventArgs e)
		{
			defaultItems _t=new defaultItems();
			common.setFont(_t);
			string help_msg=CyveTix.Properties.Resources.help_dlg_ktgl;
			common.setHelp(_t,help_msg);
			_t.MoveLocation();
			_t.ShowDialog();
			_t.Dispose();
		}
		
		private void ll_xfxz_Click(object sender, EventArgs e)
		{
			consumeLimite _t=new consumeLimite();
			common.setFont(_t);
			string help_msg=CyveTix.Properties.Resources.help_dlg_xfxz;
			common.setHelp(_t,help_msg);
			_t.ShowDialog();
			_t.Dispose();
		}
		
		/// <summary>
		/// Standard dispose pattern: owned components are released only when disposing is true, and
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing&&(components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoScaleMode.None keeps the panel from rescaling with font or DPI, so the absolute
		/// strip coordinates stay as written. DoubleBuffered paints the background image off-screen
		/// before showing it.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// OperationsPanel
			// 
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage=CyveTix.Properties.Resources.bg_main2;
			this.BackgroundImageLayout=System.Windows.Forms.ImageLayout.None;
			this.DoubleBuffered=true;
			this.Name="OperationsPanel";
			this.Size=new System.Drawing.Size(800,463);
			this.ResumeLayout(false);
		}
	}
}
