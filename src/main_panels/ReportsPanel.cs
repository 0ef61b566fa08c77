/*
 * Builds the reports and restaurant-setup page: one ClassPanel header and ten command strips, each
 * opening a modal dialog. Each handler creates its form, applies common.setFont and
 * common.setHelp, shows it with ShowDialog and disposes it afterwards. A few handlers make one
 * extra call first (ResetParam or MoveLocation) or skip the styling entirely. The layout runs once
 * from the constructor, after InitializeComponent has sized the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyveTix.main_panels
{
	public class ReportsPanel:UserControl
	{
		/// <summary>
		/// Nothing in the shown code assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		
		public ReportsPanel()
		{
			InitializeComponent();
			LayoutCommandStrip();
		}
		/// <summary>
		/// Strips are placed at x = 20, 285 and 555 in rows 60 pixels apart from y = 60. The first
		/// column holds two strips and the other two columns four each. Each call adds a new header
		/// and ten new strips without removing earlier ones.
		/// </summary>
		public void LayoutCommandStrip()
		{
			// Suspending layout lets all eleven controls be added before a single layout pass at
			// ResumeLayout/PerformLayout.
			this.SuspendLayout();

			// The header receives three label resources, each preceded by a null argument.
			ClassPanel cpreport=new ClassPanel(null,CyveTix.Properties.Resources.lb_c31,null,CyveTix.Properties.Resources.lb_c32,null,CyveTix.Properties.Resources.lb_c33);
			this.Controls.Add(cpreport);
			CommandStrip csbbzlb=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_mainreport,
   				new EventHandler(ll_bbzlb_LinkClicked),new Point(20,60));
			this.Controls.Add(csbbzlb);
			CommandStrip csbbzi=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_familyreport,
   				new EventHandler(ll_bbzi_LinkClicked),new Point(20,120));
			this.Controls.Add(csbbzi);
			CommandStrip _ctsz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_restaurant_2,
   				new EventHandler(ll_ctsz_Click),new Point(285,60));
			this.Controls.Add(_ctsz);
			CommandStrip _ddpz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_remark,
   				new EventHandler(ll_remark_Click),new Point(285,120));
			this.Controls.Add(_ddpz);
			CommandStrip _tax=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_tax,
   				new EventHandler(ll_tax_Click),new Point(285,180));
			this.Controls.Add(_tax);
			// This strip's caption is the ShowConfig dialog's title resource, not a main_btn
			// resource.
			CommandStrip _sfxs=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.showconfig_title,
   				new EventHandler(ll_showcfg_Click),new Point(285,240));
			this.Controls.Add(_sfxs);

			CommandStrip _yysj=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_period,
   				new EventHandler(ll_yysj_Click),new Point(555,60));
			this.Controls.Add(_yysj);
			CommandStrip csyysjz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_periodcls,
   				new EventHandler(ll_yysjz_Click),new Point(555,120));
			this.Controls.Add(csyysjz);
			CommandStrip csyyddz=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_placecls,
   				new EventHandler(ll_yyddz_Click),new Point(555,180));
			this.Controls.Add(csyyddz);
			CommandStrip h_macros=new CommandStrip(CyveTix.Properties.Resources.controlitem,CyveTix.Properties.Resources.main_btn_macros,
   				new EventHandler(ll_hsz_Click),new Point(555,240));
			this.Controls.Add(h_macros);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void ll_bbzlb_LinkClicked(object sender, EventArgs e)
		{
			reportMain _rm=new reportMain();
			common.setFont(_rm);
			string help_msg=CyveTix.Properties.Resources.help_dlg_bbzhulb;
			common.setHelp(_rm,help_msg);
			// The modal dialog blocks until closed and is then disposed, since ShowDialog does not
			// dispose the form on close.
			_rm.ShowDialog();
			_rm.Dispose();
		}
		
		private void ll_bbzi_LinkClicked(object sender, EventArgs e)
		{
			reportFamily _rf=new reportFamily();
			common.setFont(_rf);
			string help_msg=CyveTix.Properties.Resources.help_dlg_bbzhilb;
			common.setHelp(_rf,help_msg);
			_rf.ShowDialog();
			_rf.Dispose();
		}
		
		private void ll_ctsz_Click(object sender, EventArgs e)
		{
			restaurant _r=new restaurant();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_ctsz;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_yysj_Click(object sender, EventArgs e)
		{
			restaurantPeriod _r=new restaurantPeriod();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_yysj;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_yydd_Click(object sender, EventArgs e)
		{
			rvcCenter _r=new rvcCenter();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_yydd;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_tax_Click(object sender, EventArgs e)
		{
			TaxManagementForm _r=new TaxManagementForm();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_tax;
			common.setHelp(_r,help_msg);
			// MoveLocation is called after the help is attached and before the dialog is shown.
			_r.MoveLocation();
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_yysjz_Click(object sender, EventArgs e)
		{
			periodClass _r=new periodClass();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_yysjz;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_yyddz_Click(object sender, EventArgs e)
		{
			rvcCenterClass _r=new rvcCenterClass();
			common.setFont(_r);
			string help_msg=CyveTix.Properties.Resources.help_dlg_yyddz;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}

		private void ll_yygl_Click(object sender, EventArgs e)
		{
			reasons _r=new reasons();
			common.setFont(_r);
			// ResetParam runs between the font and help setup, before the dialog appears. The
			// macros handler below uses the same order.
			_r.ResetParam();
			string help_msg=CyveTix.Properties.Resources.help_dlg_yygl;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}
		
		private void ll_hsz_Click(object sender, EventArgs e)
		{
			macros _r=new macros();
			common.setFont(_r);
			_r.ResetParam();
			string help_msg=CyveTix.Properties.Resources.help_dlg_hsz;
			common.setHelp(_r,help_msg);
			_r.ShowDialog();
			_r.Dispose();
		}

		private void ll_cpdr_Click(object sender, EventArgs e)
		{
			importMenuitem _im=new importMenuitem();
			// This dialog gets CHM help only, with no setFont call.
			common.setChmHelp(_im);
			_im.ShowDialog();
			_im.Dispose();
		}
		
		private void ll_showcfg_Click(object sender, EventArgs e)
		{
			// This is the only handler here that applies neither the shared font nor any help
			// before showing the dialog.
			ShowConfig _sc=new ShowConfig();
			_sc.ShowDialog();
			_sc.Dispose();
		}
		
		private void ll_remark_Click(object sender, EventArgs e)
		{
			Remark _rk=new Remark();
			common.setFont(_rk);
			string help_msg=CyveTix.Properties.Resources.help_dlg_remark;
			common.setHelp(_rk,help_msg);
			_rk.ShowDialog();
			_rk.Dispose();
		}
	
		/// <summary>
		/// Owned components are disposed only when disposing is true. The base class always gets
		/// the call.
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
		/// A fixed 800x463 size with no auto-scaling keeps the pixel positions used by
		/// LayoutCommandStrip exact. Double buffering draws the background image without flicker.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// ReportsPanel
			// 
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage=CyveTix.Properties.Resources.bg_main2;
			this.BackgroundImageLayout=System.Windows.Forms.ImageLayout.None;
			this.DoubleBuffered=true;
			this.Name="ReportsPanel";
			this.Size=new System.Drawing.Size(800,463);
			this.ResumeLayout(false);
		}
	}
}
