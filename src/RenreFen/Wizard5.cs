/*
 * The final wizard page shows the quote table in a read-only grid, with Prev and Exit buttons but
 * no Next.
 */
using System;
using System.Windows.Forms;

namespace RenreFen
{
	/// <summary>
	/// 报价结果：每家所选保险公司一行。
	/// </summary>
	public class Wizard5 : ucBase
	{
		private System.Windows.Forms.DataGridView gridCompany;

		public Wizard5(InsureItem _item)
		{
			InitializeComponent();

			this.btnPrev.Visible = true;
			this.btnNext.Visible = false;

			this.btnCancel.Text = "退出";
			this.btnPrev.Text = "上一步";

			item = _item;
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.gridCompany = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.gridCompany)).BeginInit();
			this.SuspendLayout();
			// 
			// gridCompany
			// 
			this.gridCompany.AllowUserToAddRows = false;
			this.gridCompany.AllowUserToDeleteRows = false;
			this.gridCompany.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridCompany.Location = new System.Drawing.Point(8, 12);
			this.gridCompany.Name = "gridCompany";
			this.gridCompany.ReadOnly = true;
			this.gridCompany.RowHeadersVisible = false;
			this.gridCompany.Size = new System.Drawing.Size(468, 292);
			this.gridCompany.TabIndex = 0;
			// 
			// Wizard5
			// 
			this.Controls.Add(this.gridCompany);
			this.Name = "Wizard5";
			((System.ComponentModel.ISupportInitialize)(this.gridCompany)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible)
			{
				// Rebinds every time the page is shown, so returning after changing answers
				// displays Common.company as it is at that moment.
				this.gridCompany.DataSource = Common.company;
			}
		}
	}
}
