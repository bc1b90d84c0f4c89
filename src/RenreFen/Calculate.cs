/*
 * Runs the calculator: one InsureItem is shared by four wizard pages stacked on the form, with
 * only the first visible, and ShowPage swaps visibility to move between them.
 */
using System;
using System.Windows.Forms;

namespace RenreFen
{
	/// <summary>
	/// 车险计算器主窗体：依次显示各向导页。
	/// </summary>
	public class Calculate : System.Windows.Forms.Form
	{
		private InsureItem item;
		private ucBase[] pages;

		public Calculate()
		{
			InitializeComponent();

			this.item = new InsureItem();
			this.pages = new ucBase[] { new Wizard2(this, this.item), new Wizard3(this.item), new Wizard4(this.item), new Wizard5(this.item) };
			foreach (ucBase page in this.pages)
			{
				page.owner = this;
				page.Visible = false;
				this.Controls.Add(page);
			}
			this.pages[0].Visible = true;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Calculate
			// 
			this.ClientSize = new System.Drawing.Size(484, 352);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Calculate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "车险计算器";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 从 page 前进 step 页（-1 为上一步）。
		/// </summary>
		public void ShowPage(ucBase page, int step)
		{
			page.Visible = false;
			// The next page is found by array index plus step, so page must be in pages and the
			// sum must stay within 0 to 3.
			this.pages[Array.IndexOf(this.pages, page) + step].Visible = true;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Calculate());
		}
	}
}
