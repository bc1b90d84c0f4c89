/*
 * Collects the insurers to quote and the named drivers for the InsureItem passed to the
 * constructor. The driver-count combo is bound to Common.GetList(3). Its selected value, together
 * with the Ha and Pa check boxes, decides through Displaydriver which driver panels are shown.
 * Nothing is written to the item until Next is clicked. OnNextClick then copies the driver values
 * and all seven company flags into the item before handing over to the base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenreFen
{
	/// <summary>
	/// Wizard3 的摘要说明。
	/// </summary>
	public class Wizard3 : ucBase
	{
		private System.Windows.Forms.GroupBox groupCompany;
		private System.Windows.Forms.GroupBox groupDriver;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkHa;
		private System.Windows.Forms.CheckBox checkPa;
		private System.Windows.Forms.CheckBox checkRm;
		private System.Windows.Forms.CheckBox checkZl;
		private System.Windows.Forms.CheckBox checkTp;
		private System.Windows.Forms.ComboBox listDriver;
		private System.Windows.Forms.DateTimePicker listCardRegDate;
		private System.Windows.Forms.DateTimePicker listMainDate;
		private System.Windows.Forms.RadioButton listSex2;
		private System.Windows.Forms.RadioButton listSex1;
		private System.Windows.Forms.DateTimePicker listSecondDate;
		private System.Windows.Forms.DateTimePicker listSecondCardRegDate;
		private System.Windows.Forms.RadioButton listSecondSex2;
		private System.Windows.Forms.RadioButton listSecondSex1;
		private System.Windows.Forms.GroupBox groupSecond;
		private System.Windows.Forms.GroupBox groupMain;
		private System.Windows.Forms.CheckBox checkHt;
		private System.Windows.Forms.CheckBox checkAb;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkAll;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Wizard3(InsureItem _item)
		{
			InitializeComponent();

			btnPrev.Visible=true;

			item=_item;

			// ListDriver attaches SelectedIndexChanged only after setting DataSource, so binding
			// alone does not run Displaydriver; the explicit Displaydriver call below matches
			// panel visibility to the initial selection.
			ListDriver();

			groupMain.Visible=false;
			groupSecond.Visible=false;

			btnCancel.Text="退出";
			btnPrev.Text="上一步";
			btnNext.Text="下一步";

            Displaydriver();

            // When the current year is Y, the pickers refuse birth dates after 1 January of Y−18.
            listMainDate.MaxDate = new DateTime(DateTime.Now.Year - 18, 1, 1);
            listSecondDate.MaxDate = new DateTime(DateTime.Now.Year - 18,1, 1);
	}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnNextClick(object sender,EventArgs e)
		{
			Cursor=Cursors.WaitCursor;

			// The bound id is converted to int. The branches below treat 1 and 2 as driver counts
			// and any other value as no named driver.
			item.DriverCount=Convert.ToInt32(listDriver.SelectedValue);

			if(item.DriverCount==1)
			{
				item.MainYear=listMainDate.Value.Year;
				item.MainMonth=listMainDate.Value.Month;
				// Sex is stored as 1 when the first radio (先生) is checked, otherwise 0; only the
				// year and month of each date are kept.
				if(listSex1.Checked)
					item.MainSex=1;
				else
					item.MainSex=0;
				item.MainCardYear=listCardRegDate.Value.Year;
				item.MainCardMonth=listCardRegDate.Value.Month;
			}
			else if(item.DriverCount==2)
			{
				item.MainYear=listMainDate.Value.Year;
				item.MainMonth=listMainDate.Value.Month;
				if(listSex1.Checked)
					item.MainSex=1;
				else
					item.MainSex=0;
				item.MainCardYear=listCardRegDate.Value.Year;
				item.MainCardMonth=listCardRegDate.Value.Month;

				item.SecondYear=listSecondDate.Value.Year;
				item.SecondMonth=listSecondDate.Value.Month;
				if(listSecondSex1.Checked)
					item.SecondSex=1;
				else
					item.SecondSex=0;
				item.SecondCardYear=listSecondCardRegDate.Value.Year;
				item.SecondCardMonth=listSecondCardRegDate.Value.Month;
			}
			else
			{
				// With no named driver, dates become 0 and sex -1, overwriting whatever the item
				// already held.
				item.MainYear=0;
				item.MainMonth=0;
				item.MainSex=-1;
				item.MainCardYear=0;
				item.MainCardMonth=0;

				item.SecondYear=0;
				item.SecondMonth=0;
				item.SecondSex=-1;
				item.SecondCardYear=0;
				item.SecondCardMonth=0;
			}

			// These flags, like the driver fields above, are copied whether or not groupDriver is
			// visible.
			item.IsHa=checkHa.Checked;
			item.IsPa=checkPa.Checked;
			item.IsRm=checkRm.Checked;
			item.IsTp=checkTp.Checked;
			item.IsZl=checkZl.Checked;
			item.IsHt=checkHt.Checked;
			item.IsAb=checkAb.Checked;
			
			Cursor=Cursors.Arrow;
			// Base next-step handling runs only after the item has been fully updated.
			base.OnNextClick (sender, e);
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所必需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.checkHa = new System.Windows.Forms.CheckBox();
            this.checkPa = new System.Windows.Forms.CheckBox();
            this.checkTp = new System.Windows.Forms.CheckBox();
            this.groupCompany = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.checkAb = new System.Windows.Forms.CheckBox();
            this.checkHt = new System.Windows.Forms.CheckBox();
            this.checkZl = new System.Windows.Forms.CheckBox();
            this.checkRm = new System.Windows.Forms.CheckBox();
            this.groupDriver = new System.Windows.Forms.GroupBox();
            this.groupSecond = new System.Windows.Forms.GroupBox();
            this.listSecondSex2 = new System.Windows.Forms.RadioButton();
            this.listSecondSex1 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.listSecondCardRegDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.listSecondDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.groupMain = new System.Windows.Forms.GroupBox();
            this.listSex2 = new System.Windows.Forms.RadioButton();
            this.listSex1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.listCardRegDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.listMainDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.listDriver = new System.Windows.Forms.ComboBox();
            this.groupCompany.SuspendLayout();
            this.groupDriver.SuspendLayout();
            this.groupSecond.SuspendLayout();
            this.groupMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            // 
            // btnNext
            // 
            this.btnNext.Name = "btnNext";
            // 
            // btnPrev
            // 
            this.btnPrev.Name = "btnPrev";
            // 
            // checkHa
            // 
            this.checkHa.Location = new System.Drawing.Point(16, 84);
            this.checkHa.Name = "checkHa";
            this.checkHa.Size = new System.Drawing.Size(48, 24);
            this.checkHa.TabIndex = 0;
            this.checkHa.Text = "华安";
            this.checkHa.CheckedChanged += new System.EventHandler(this.checkPa_CheckedChanged);
            // 
            // checkPa
            // 
            this.checkPa.Location = new System.Drawing.Point(16, 52);
            this.checkPa.Name = "checkPa";
            this.checkPa.Size = new System.Drawing.Size(48, 24);
            this.checkPa.TabIndex = 1;
            this.checkPa.Text = "平安";
            this.checkPa.CheckedChanged += new System.EventHandler(this.checkPa_CheckedChanged);
            // 
            // checkTp
            // 
            this.checkTp.Location = new System.Drawing.Point(76, 52);
            this.checkTp.Name = "checkTp";
            this.checkTp.Size = new System.Drawing.Size(64, 24);
            this.checkTp.TabIndex = 2;
            this.checkTp.Text = "太平洋";
            // 
            // groupCompany
            // 
            this.groupCompany.Controls.Add(this.label3);
            this.groupCompany.Controls.Add(this.checkAll);
            this.groupCompany.Controls.Add(this.checkAb);
            this.groupCompany.Controls.Add(this.checkHt);
            this.groupCompany.Controls.Add(this.checkZl);
            this.groupCompany.Controls.Add(this.checkRm);
            this.groupCompany.Controls.Add(this.checkHa);
            this.groupCompany.Controls.Add(this.checkPa);
            this.groupCompany.Controls.Add(this.checkTp);
            this.groupCompany.Location = new System.Drawing.Point(8, 12);
            this.groupCompany.Name = "groupCompany";
            this.groupCompany.Size = new System.Drawing.Size(468, 116);
            this.groupCompany.TabIndex = 16;
            this.groupCompany.TabStop = false;
            this.groupCompany.Text = "保险公司";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(104, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "(可以同时选择多家保险公司)";
            // 
            // checkAll
            // 
            this.checkAll.Location = new System.Drawing.Point(16, 24);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(84, 20);
            this.checkAll.TabIndex = 9;
            this.checkAll.Text = "全选/取消";
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // checkAb
            // 
            this.checkAb.Location = new System.Drawing.Point(228, 84);
            this.checkAb.Name = "checkAb";
            this.checkAb.Size = new System.Drawing.Size(56, 20);
            this.checkAb.TabIndex = 6;
            this.checkAb.Text = "安邦";
            // 
            // checkHt
            // 
            this.checkHt.Location = new System.Drawing.Point(76, 84);
            this.checkHt.Name = "checkHt";
            this.checkHt.Size = new System.Drawing.Size(52, 20);
            this.checkHt.TabIndex = 5;
            this.checkHt.Text = "华泰";
            // 
            // checkZl
            // 
            this.checkZl.Location = new System.Drawing.Point(144, 84);
            this.checkZl.Name = "checkZl";
            this.checkZl.Size = new System.Drawing.Size(76, 24);
            this.checkZl.TabIndex = 4;
            this.checkZl.Text = "中华联合";
            // 
            // checkRm
            // 
            this.checkRm.Location = new System.Drawing.Point(144, 52);
            this.checkRm.Name = "checkRm";
            this.checkRm.Size = new System.Drawing.Size(48, 24);
            this.checkRm.TabIndex = 3;
            this.checkRm.Text = "中保";
            // 
            // groupDriver
            // 
            this.groupDriver.Controls.Add(this.groupSecond);
            this.groupDriver.Controls.Add(this.groupMain);
            this.groupDriver.Controls.Add(this.listDriver);
            this.groupDriver.Location = new System.Drawing.Point(8, 132);
            this.groupDriver.Name = "groupDriver";
            this.groupDriver.Size = new System.Drawing.Size(468, 172);
            this.groupDriver.TabIndex = 17;
            this.groupDriver.TabStop = false;
            this.groupDriver.Text = "指定驾驶员";
            // 
            // groupSecond
            // 
            this.groupSecond.Controls.Add(this.listSecondSex2);
            this.groupSecond.Controls.Add(this.listSecondSex1);
            this.groupSecond.Controls.Add(this.label5);
            this.groupSecond.Controls.Add(this.listSecondCardRegDate);
            this.groupSecond.Controls.Add(this.label7);
            this.groupSecond.Controls.Add(this.listSecondDate);
            this.groupSecond.Controls.Add(this.label8);
            this.groupSecond.Location = new System.Drawing.Point(232, 48);
            this.groupSecond.Name = "groupSecond";
            this.groupSecond.Size = new System.Drawing.Size(224, 116);
            this.groupSecond.TabIndex = 2;
            this.groupSecond.TabStop = false;
            this.groupSecond.Text = "副驾驶人";
            // 
            // listSecondSex2
            // 
            this.listSecondSex2.Location = new System.Drawing.Point(152, 92);
            this.listSecondSex2.Name = "listSecondSex2";
            this.listSecondSex2.Size = new System.Drawing.Size(52, 16);
            this.listSecondSex2.TabIndex = 17;
            this.listSecondSex2.Text = "女士";
            // 
            // listSecondSex1
            // 
            this.listSecondSex1.Checked = true;
            this.listSecondSex1.Location = new System.Drawing.Point(104, 92);
            this.listSecondSex1.Name = "listSecondSex1";
            this.listSecondSex1.Size = new System.Drawing.Size(48, 16);
            this.listSecondSex1.TabIndex = 16;
            this.listSecondSex1.TabStop = true;
            this.listSecondSex1.Text = "先生";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(52, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "称谓";
            // 
            // listSecondCardRegDate
            // 
            this.listSecondCardRegDate.Location = new System.Drawing.Point(96, 56);
            this.listSecondCardRegDate.Name = "listSecondCardRegDate";
            this.listSecondCardRegDate.Size = new System.Drawing.Size(112, 21);
            this.listSecondCardRegDate.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "初领驾证时间";
            // 
            // listSecondDate
            // 
            this.listSecondDate.Location = new System.Drawing.Point(96, 24);
            this.listSecondDate.Name = "listSecondDate";
            this.listSecondDate.Size = new System.Drawing.Size(112, 21);
            this.listSecondDate.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(28, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "出生日期";
            // 
            // groupMain
            // 
            this.groupMain.Controls.Add(this.listSex2);
            this.groupMain.Controls.Add(this.listSex1);
            this.groupMain.Controls.Add(this.label4);
            this.groupMain.Controls.Add(this.listCardRegDate);
            this.groupMain.Controls.Add(this.label2);
            this.groupMain.Controls.Add(this.listMainDate);
            this.groupMain.Controls.Add(this.label1);
            this.groupMain.Location = new System.Drawing.Point(8, 48);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(216, 116);
            this.groupMain.TabIndex = 1;
            this.groupMain.TabStop = false;
            this.groupMain.Text = "主驾驶人";
            // 
            // listSex2
            // 
            this.listSex2.Location = new System.Drawing.Point(140, 92);
            this.listSex2.Name = "listSex2";
            this.listSex2.Size = new System.Drawing.Size(48, 16);
            this.listSex2.TabIndex = 8;
            this.listSex2.Text = "女士";
            // 
            // listSex1
            // 
            this.listSex1.Checked = true;
            this.listSex1.Location = new System.Drawing.Point(92, 92);
            this.listSex1.Name = "listSex1";
            this.listSex1.Size = new System.Drawing.Size(48, 16);
            this.listSex1.TabIndex = 7;
            this.listSex1.TabStop = true;
            this.listSex1.Text = "先生";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(56, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "称谓";
            // 
            // listCardRegDate
            // 
            this.listCardRegDate.Location = new System.Drawing.Point(92, 60);
            this.listCardRegDate.Name = "listCardRegDate";
            this.listCardRegDate.Size = new System.Drawing.Size(112, 21);
            this.listCardRegDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "初领驾证时间";
            // 
            // listMainDate
            // 
            this.listMainDate.Location = new System.Drawing.Point(92, 24);
            this.listMainDate.Name = "listMainDate";
            this.listMainDate.Size = new System.Drawing.Size(112, 21);
            this.listMainDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "出生日期";
            // 
            // listDriver
            // 
            this.listDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listDriver.Location = new System.Drawing.Point(8, 20);
            this.listDriver.Name = "listDriver";
            this.listDriver.Size = new System.Drawing.Size(108, 20);
            this.listDriver.TabIndex = 0;
            // 
            // Wizard3
            // 
            this.Controls.Add(this.groupDriver);
            this.Controls.Add(this.groupCompany);
            this.Name = "Wizard3";
            this.Controls.SetChildIndex(this.groupCompany, 0);
            this.Controls.SetChildIndex(this.groupDriver, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupCompany.ResumeLayout(false);
            this.groupDriver.ResumeLayout(false);
            this.groupSecond.ResumeLayout(false);
            this.groupMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void ListDriver()
		{

			// Items expose "name" for display and "id" as the value that OnNextClick and
			// Displaydriver read.
			listDriver.DataSource=Common.GetList(3);

			listDriver.DisplayMember="name";

			listDriver.ValueMember="id";

			this.listDriver.SelectedIndexChanged+=new EventHandler(listDriver_SelectedIndexChanged);
		}

		private void listDriver_SelectedIndexChanged(object sender,EventArgs e)
		{
			Displaydriver();
		}

		private void Displaydriver()
		{
			// Only the Pa and Ha boxes decide whether the driver section shows, and both are wired
			// to checkPa_CheckedChanged.
			if(checkPa.Checked ||checkHa.Checked)
				groupDriver.Visible=true;
			else
				groupDriver.Visible=false;

			// The value is compared as text here but converted to int in OnNextClick, so ids "1"
			// and "2" must mean the same driver counts in both places.
			if(listDriver.SelectedValue.ToString()=="1")
			{
				groupMain.Visible=true;
				groupSecond.Visible=false;
			}
			else if(listDriver.SelectedValue.ToString()=="2")
			{
				groupMain.Visible=true;
				groupSecond.Visible=true;
			}
			else
			{
				groupMain.Visible=false;
				groupSecond.Visible=false;
			}
		}

		private void checkPa_CheckedChanged(object sender, System.EventArgs e)
		{
			Displaydriver();
		}

		/// <summary>
		/// Setting each box raises its own CheckedChanged, so toggling Ha and Pa here also
		/// refreshes the driver section.
		/// </summary>
		private void checkAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkAll.Checked)
			{
				checkHa.Checked=true;
				checkAb.Checked=true;
				checkHt.Checked=true;
				checkPa.Checked=true;
				checkRm.Checked=true;
				checkTp.Checked=true;
				checkZl.Checked=true;
			}
			else
			{
				checkHa.Checked=false;
				checkAb.Checked=false;
				checkHt.Checked=false;
				checkPa.Checked=false;
				checkRm.Checked=false;
				checkTp.Checked=false;
				checkZl.Checked=false;
			}
		}
	}
}
