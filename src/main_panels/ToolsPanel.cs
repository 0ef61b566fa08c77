/*
 * Builds the tools page with five yellow command strips. Their handlers either launch a separate
 * executable through common.RunExe or common.StartProcess, or open a modal dialog that is disposed
 * after it closes. Three handlers return with a warning unless login.user_id is exactly the string
 * "999". The StartProcess handlers pass the current login as the argument text "UserId=<id>
 * Password=<pwd>".
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyveTix.main_panels
{
	public class ToolsPanel:UserControl
	{
		/// <summary>
		/// This container is never assigned in the shown code, so Dispose passes over it.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		
		public ToolsPanel()
		{
			InitializeComponent();
			LayoutCommandStrip();
		}

		/// <summary>
		/// Places one strip at x = 20, three at x = 285 (y = 60, 120, 180) and one at x = 555, all
		/// on the control_yellow background, with layout suspended until every control has been
		/// added.
		/// </summary>
		private void LayoutCommandStrip()
		{
			this.SuspendLayout();
			ClassPanel cpsystem=new ClassPanel(null,CyveTix.Properties.Resources.lb_c41,null,CyveTix.Properties.Resources.lb_c42,null,CyveTix.Properties.Resources.lb_c43);
			this.Controls.Add(cpsystem);
			CommandStrip csjcxt=new CommandStrip(CyveTix.Properties.Resources.control_yellow,CyveTix.Properties.Resources.main_btn_whgj,
   				new EventHandler(ll_whgj_LinkClicked),new Point(20,60));
			this.Controls.Add(csjcxt);
			CommandStrip csjmsj=new CommandStrip(CyveTix.Properties.Resources.control_yellow,CyveTix.Properties.Resources.main_btn_jmsj,
   				new EventHandler(ll_jmsj_LinkClicked),new Point(285,60));
			this.Controls.Add(csjmsj);
			CommandStrip _sjbf=new CommandStrip(CyveTix.Properties.Resources.control_yellow,CyveTix.Properties.Resources.main_btn_sjbfhy,
   				new EventHandler(ll_sjbf_LinkClicked),new Point(285,120));
			this.Controls.Add(_sjbf);
			CommandStrip _dymb=new CommandStrip(CyveTix.Properties.Resources.control_yellow,CyveTix.Properties.Resources.main_btn_dymb,
   				new EventHandler(ll_dymb_LinkClicked),new Point(285,180));
			this.Controls.Add(_dymb);

			CommandStrip vip=new CommandStrip(CyveTix.Properties.Resources.control_yellow,CyveTix.Properties.Resources.main_btn_vipgl,
   				new EventHandler(ll_vipgl_LinkClicked),new Point(555,60));
			this.Controls.Add(vip);

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void ll_bb_LinkClicked(object sender, EventArgs e)
		{
			// The argument string is joined with a single space. An id or password containing
			// spaces therefore splits across what the launched program may read as separate
			// tokens.
			common.StartProcess("ReportManage.exe","UserId="+login.user_id+" Password="+login.user_pwd);
		}
		
		private void ll_whgj_LinkClicked(object sender, EventArgs e)
		{
			common.RunExe("CheckTool.exe");
		}
		
		private void ll_yhgl_LinkClicked(object sender, EventArgs e)
		{
			common.StartProcess("PartyManager.exe","UserId="+login.user_id+" Password="+login.user_pwd);
		}
		
		private void ll_jmsj_LinkClicked(object sender, EventArgs e)
		{
			// The string comparison is exact, so "0999" or " 999" is refused.
			if(login.user_id!="999")
			{
				MessageBox.Show(CyveTix.Properties.Resources.p1_jjsj,
				                CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			common.RunExe("TouchscreenDesigner.exe");
		}
		
		private void ll_sjbf_LinkClicked(object sender, EventArgs e)//DBback
		{
			if(login.user_id!="999")
			{
				MessageBox.Show(CyveTix.Properties.Resources.p1_jjsj,
				                CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			// The dialog is created only after the id check passes, and it is disposed once
			// ShowDialog returns.
			DBback _db=new DBback();
			common.setChmHelp(_db);
			_db.ShowDialog();
			_db.Dispose();
		}

		private void ll_pbht_LinkClicked(object sender, EventArgs e)
		{
			string _path=Application.StartupPath;
			// Cuts the startup path at its last backslash to get the parent folder. For example,
			// X:\a\bin becomes X:\a and then X:\a\pad_server\GingkoManager.exe. With no backslash,
			// LastIndexOf returns -1 and Substring throws.
			_path=_path.Substring(0,_path.LastIndexOf("\\"));
			_path+="\\pad_server\\GingkoManager.exe";
			// The double quotes become part of the string passed to RunExe, keeping a path with
			// spaces together.
			common.RunExe("\""+_path+"\"");
		}
		
		private void ll_kcgl_LinkClicked(object sender, EventArgs e)
		{
			InventoryManage _im=new InventoryManage();
			common.setChmHelp(_im);
			_im.ShowDialog();
			_im.Dispose();
		}
		
		private void ll_dlvy_LinkClicked(object sender, EventArgs e)
		{
			DeliveryFeeSettings _dl=new DeliveryFeeSettings();
			common.setChmHelp(_dl);
			_dl.ShowDialog();
			_dl.Dispose();
		}
		
		private void ll_vipgl_LinkClicked(object sender, EventArgs e)
		{
			if(login.user_id!="999")
			{
				MessageBox.Show(CyveTix.Properties.Resources.p1_jjsj,
				                CyveTix.Properties.Resources.login_note,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			VipManage _vm=new VipManage();
			common.setChmHelp(_vm);
			_vm.ShowDialog();
			_vm.Dispose();
		}

		private void ll_dymb_LinkClicked(object sender, EventArgs e)
		{
			string _path=Application.StartupPath;
			// Unlike the pad_server launcher, this looks for the executable directly in the
			// startup folder rather than its parent.
			_path+="\\PrintTemplateManager.exe";
			common.RunExe("\""+_path+"\"");
		}

		/// <summary>
		/// Owned components are released only during explicit disposal, then the base control
		/// disposes itself.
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
		/// Same fixed-size, non-scaling, double-buffered setup as the other main panels, so
		/// absolute strip positions stay exact.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// ToolsPanel
			// 
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage=CyveTix.Properties.Resources.bg_main2;
			this.BackgroundImageLayout=System.Windows.Forms.ImageLayout.None;
			this.DoubleBuffered=true;
			this.Name="ToolsPanel";
			this.Size=new System.Drawing.Size(800,463);
			this.ResumeLayout(false);
		}
	}
}
