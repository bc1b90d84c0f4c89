/*
 * Base for the wizard pages: it supplies three buttons whose clicks ask the owner form to step
 * back, step forward or close.
 */
using System;
using System.Windows.Forms;

namespace RenreFen
{
	/// <summary>
	/// 向导页的基类：上一步、下一步、退出三个按钮。
	/// </summary>
	public class ucBase : System.Windows.Forms.UserControl
	{
		protected System.Windows.Forms.Button btnPrev;
		protected System.Windows.Forms.Button btnNext;
		protected System.Windows.Forms.Button btnCancel;

		public InsureItem item;
		public Calculate owner;

		public ucBase()
		{
			InitializeComponent();
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new System.Drawing.Point(220, 320);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.TabIndex = 100;
			this.btnPrev.Text = "上一步";
			this.btnPrev.Visible = false;
			this.btnPrev.Click += new System.EventHandler(this.OnPrevClick);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(308, 320);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 101;
			this.btnNext.Text = "下一步";
			this.btnNext.Click += new System.EventHandler(this.OnNextClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(396, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 102;
			this.btnCancel.Text = "退出";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ucBase
			// 
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "ucBase";
			this.Size = new System.Drawing.Size(484, 352);
			this.ResumeLayout(false);
		}
		#endregion

		protected virtual void OnPrevClick(object sender, EventArgs e)
		{
			// owner must be set before any click; Calculate assigns it for every page it creates.
			this.owner.ShowPage(this, -1);
		}

		protected virtual void OnNextClick(object sender, EventArgs e)
		{
			this.owner.ShowPage(this, 1);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.owner.Close();
		}
	}
}
