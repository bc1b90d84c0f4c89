/*
 * Second step of a car insurance calculator wizard: the user picks a region, car series, brand and
 * model, or finds them by keyword search, and each choice fills the next controls. Choosing a
 * series reloads the brands. Choosing a brand or model fills the models, the purchase price, the
 * seat count and a hidden privilege value. The insurance-record list shows the claim and
 * previous-insurer lists only when its value is 1. On Next, check validates the entries, then
 * OnNextClick copies every field into the shared InsureItem, computes the car's age and
 * depreciated prices, and hands control to the base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace RenreFen
{
	/// <summary>
	/// Summary description for Wizard2.
	/// </summary>
	public class Wizard2:ucBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton listCarType1;
		private System.Windows.Forms.RadioButton listCarType2;
		/// <summary>
		/// Specific model list. It is filled by a brand selection or by a search, and cleared
		/// whenever the series changes.
		/// </summary>
		private System.Windows.Forms.ComboBox listModel;
		private System.Windows.Forms.ComboBox listSeatCount;
		private System.Windows.Forms.TextBox textNewPrice;
		private System.Windows.Forms.DateTimePicker listRegDate;
		private System.Windows.Forms.ComboBox listDangerLog;
		private System.Windows.Forms.ComboBox listGuard;
		private System.Windows.Forms.ComboBox listInsureLog;
		private System.Windows.Forms.ComboBox listCompany;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Count list shown only when either previous-insurer list has value 4; label11 is its
		/// caption.
		/// </summary>
		private System.Windows.Forms.ComboBox BFlistDanagerNo;
		private System.Windows.Forms.ComboBox listDanagerNo;
		/// <summary>
		/// Hidden box holding the privilege value of the chosen model. OnNextClick parses it as an
		/// integer, so a model selection or search must have filled it first.
		/// </summary>
		private System.Windows.Forms.TextBox textCarTypePrivilege;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox listSecondCompany;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox listprovince;
		private System.Windows.Forms.TextBox textKeyword;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox listCarSeries;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox listCarModel;
		private System.Windows.Forms.Label label15;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first so the controls exist before they are hidden and
		/// bound. The Previous button is made visible but disabled. The seat and insurance-record
		/// lists stay empty here; they are bound later by ListSeat and ListInsureLog.
		/// </summary>
		public Wizard2(Calculate form,InsureItem _item)
		{
			InitializeComponent();
			btnPrev.Visible=true;
			item =_item;
			owner = form;
			DisplayLoad();
			btnPrev.Enabled =false;
			btnPrev.Text ="上一步";
			btnNext.Text  ="下一步";
			btnCancel.Text="退出" ;		
			ListGuard();
			ListCity();
			ListCarSeries();
		}
		/// <summary>
		/// Hides the claim, claim-count, both previous-insurer and count controls. It runs at
		/// startup and whenever the insurance record is not value 1.
		/// </summary>
		private void DisplayLoad()
		{
			this.label8.Visible =false ;
			this.listDanagerNo.Visible =false;
			this.listDangerLog.Visible =false;
			this.label9.Visible =false ;
			this.listCompany.Visible =false;
			this.label12.Visible=false;
			this.listSecondCompany.Visible =false;
			this.label11.Visible=false;
			this.BFlistDanagerNo.Visible =false;
		}

		/// <summary>
		/// 城市信息
		/// </summary>
		private void ListCity()
		{
			// Each lookup list binds to columns named name and id, so SelectedValue yields the id.
			this.listprovince.DataSource =Common.GetlistCity();
			this.listprovince.DisplayMember="name";
			this.listprovince.ValueMember="id";
		}
		private void ListGuard()
		{
			this.listGuard.DataSource =Common.GetList(8);
			this.listGuard.DisplayMember="name";
			this.listGuard.ValueMember="id";
		}
		private void ListCarSeries()//汽车系列
		{
			this.listCarSeries.DataSource =Common.ListCarSeries();
			this.listCarSeries.DisplayMember="CarSeriesName";
			this.listCarSeries.ValueMember="CarSeriesID";
		}
		/// <summary>
		/// Index 0 is treated as the placeholder: the brand list is reloaded only for a real series
		/// and otherwise keeps its previous contents. check rejects index 0 for the same reason.
		/// </summary>
		private void ListCarModel()//汽车品牌
		{
			if(this.listCarSeries.SelectedIndex >0)
			{
				this.listCarModel.DataSource =Common.ListCarModel(Convert.ToInt32(this.listCarSeries.SelectedValue));
				this.listCarModel.DisplayMember="CarModelName";
				this.listCarModel.ValueMember="CarModelID";
			}
		}



		/// <summary>
		/// Clean up any resources being used.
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
		#region Check
		/// <summary>
		/// Checks run in order. The first failure shows a message, focuses the offending control
		/// and returns false, so OnNextClick stops before touching item.
		/// </summary>
		private bool check()
		{
			if(this.listCarSeries.SelectedIndex ==0)
			{
				MessageBox.Show("请先选择汽车系列！","车险计算器");
				this.listCarSeries.Focus();
				return false;
			}
			// A brand value of "-1" marks the placeholder row of the brand list.
			if(this.listCarModel.SelectedValue.ToString() == "-1")
			{
				MessageBox.Show("请先选择汽车品牌！","车险计算器");
				this.listCarModel.Focus();
				return false;
			}
			// The seat list is unbound until a brand, model or search fills it, so a negative
			// index means no seat count exists yet.
			if(this.listSeatCount.SelectedIndex <0)
			{
				MessageBox.Show("请先选择车辆座位！","车险计算器");
				this.listSeatCount.Focus();
				return false;
			}
			if(this.textNewPrice.Text =="" )
			{
				MessageBox.Show("新车购置价不能为空！","车险计算器");
				this.textNewPrice.Focus();
				return false;
			}

			if(!Common.IsNumeric(this.textNewPrice.Text))
			{
				MessageBox.Show("新车购置价只能输入整数！","车险计算器");
				this.textNewPrice.Focus();
				return false;
			}
	
			return true;
		}
		#endregion

		#region Next
		/// <summary>
		/// Writes into the shared item only after check passes. Primary and Secondary are reset to
		/// 0 each time the step is left.
		/// </summary>
		protected override void OnNextClick(object sender, EventArgs e)
		{
			if(!check())
			{
				return;
			}
		
			this.Cursor =Cursors.WaitCursor;
			item.Primary =0;
			item.Secondary=0;
			
			if(listCarType1.Checked)
			{
				item.CarType =0;
			}
			else
			{
				item.CarType =1;
			}
		
			//使用年数		
		
			int regYear =this.listRegDate.Value.Year;
			int regMonth =this.listRegDate.Value.Month;
		
			// Months of use count only whole elapsed months and never go below zero. Example:
			// registered 2 years and 5 calendar months ago gives 24 + 5 - 1 = 28.
			double useMonths=Math.Max(0,(DateTime.Today.Year -regYear)*12+(DateTime.Today.Month -regMonth-1));
		// Depreciation is 0.6% per month for 9 seats or fewer, 0.9% above that. Example: price
		// 100000, 5 seats, 28 months gives 100000 × (1 - 0.168) = 83200.
		double rmzj = Convert.ToDouble(this.textNewPrice.Text)*(( 1-(useMonths)*((Convert.ToInt32(this.listSeatCount.SelectedValue)<=9)?0.006:0.009)));
			
			// Example: 28 months gives 2.333 years.
			double useYears =useMonths/12;
			item.CarUseYear =Convert.ToDecimal(useYears);
			item.CarCity     =Convert.ToInt32(this.listprovince.SelectedValue);
			item.CarModel    =Convert.ToInt32(this.listCarModel.SelectedValue);
			item.CarModelType=Convert.ToInt32(this.listCarSeries.SelectedValue);
			item.SeatCount   =Convert.ToInt32(this.listSeatCount.SelectedValue);
			item.NewPrice    =Convert.ToDecimal(this.textNewPrice.Text);
			item.CarRegYear  =this.listRegDate.Value.Year;
			item.CarRegMonth =this.listRegDate.Value.Month;
			// Convert.ToInt32 turns a null SelectedValue into 0, so hidden, never-bound lists
			// store 0.
			item.InsureLog   =Convert.ToInt32(this.listInsureLog.SelectedValue);
			item.DangerLog   =Convert.ToInt32(this.listDangerLog.SelectedValue);
			item.DangerNo    =Convert.ToInt32(this.listDanagerNo.SelectedValue);
			item.BFlistDanagerNo = Convert.ToInt32(this.BFlistDanagerNo.SelectedValue);
			item.CarGuard    =Convert.ToInt32(this.listGuard.SelectedValue);
			item.InsureCompany =Convert.ToInt32(this.listCompany.SelectedValue);
			item.InsureSecondCompany = Convert.ToInt32(this.listSecondCompany.SelectedValue);
			// Unlike useMonths, this count neither subtracts the current month nor clamps at zero.
			// For the example above it is 29, so ZjPrice = 100000 - 100000 × 0.174 = 82600, one
			// month's rate below Rmzj.
			int months = (DateTime.Now.Year - regYear)*12 + DateTime.Now.Month - regMonth;
			if(item.SeatCount <= 9)
			{
				item.ZjPrice =item.NewPrice - item.NewPrice*(0.006M*months);
			}
			else
			{
				item.ZjPrice =item.NewPrice - item.NewPrice*(0.009M*months);
			}
			item.Rmzj =Convert.ToDecimal(rmzj);

			item.CarTypePrivilege =Convert.ToInt32(this.textCarTypePrivilege.Text);

			this.Cursor =Cursors.Arrow;
			base.OnNextClick(sender, e);
		}
		#endregion

		#region  InitializeComponent
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listCarType1 = new System.Windows.Forms.RadioButton();
			this.listCarType2 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.listModel = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.listSeatCount = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textNewPrice = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.listRegDate = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.listInsureLog = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.listDangerLog = new System.Windows.Forms.ComboBox();
			this.listDanagerNo = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.listCompany = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.listGuard = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.BFlistDanagerNo = new System.Windows.Forms.ComboBox();
			this.textCarTypePrivilege = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.listSecondCompany = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.listprovince = new System.Windows.Forms.ComboBox();
			this.textKeyword = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.listCarModel = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.listCarSeries = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(396, 320);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(308, 320);
			this.btnNext.Name = "btnNext";
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new System.Drawing.Point(220, 320);
			this.btnPrev.Name = "btnPrev";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "您的车属于";
			// 
			// listCarType1
			// 
			this.listCarType1.Checked = true;
			this.listCarType1.Location = new System.Drawing.Point(92, 44);
			this.listCarType1.Name = "listCarType1";
			this.listCarType1.Size = new System.Drawing.Size(60, 16);
			this.listCarType1.TabIndex = 1;
			this.listCarType1.TabStop = true;
			this.listCarType1.Text = "家庭车";
			// 
			// listCarType2
			// 
			this.listCarType2.Location = new System.Drawing.Point(156, 44);
			this.listCarType2.Name = "listCarType2";
			this.listCarType2.Size = new System.Drawing.Size(96, 16);
			this.listCarType2.TabIndex = 2;
			this.listCarType2.Text = "公车(非营运)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(28, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 18;
			this.label3.Text = "具体型号";
			// 
			// listModel
			// 
			this.listModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listModel.Location = new System.Drawing.Point(92, 116);
			this.listModel.Name = "listModel";
			this.listModel.Size = new System.Drawing.Size(380, 21);
			this.listModel.TabIndex = 19;
			this.listModel.SelectedValueChanged += new System.EventHandler(this.listModel_SelectedValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 12);
			this.label4.TabIndex = 20;
			this.label4.Text = "车辆座位";
			// 
			// listSeatCount
			// 
			this.listSeatCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listSeatCount.Location = new System.Drawing.Point(320, 140);
			this.listSeatCount.Name = "listSeatCount";
			this.listSeatCount.Size = new System.Drawing.Size(152, 21);
			this.listSeatCount.TabIndex = 21;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 16);
			this.label5.TabIndex = 22;
			this.label5.Text = "新车购置价";
			// 
			// textNewPrice
			// 
			this.textNewPrice.Location = new System.Drawing.Point(92, 140);
			this.textNewPrice.Name = "textNewPrice";
			this.textNewPrice.Size = new System.Drawing.Size(148, 20);
			this.textNewPrice.TabIndex = 23;
			this.textNewPrice.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(28, 168);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 24;
			this.label6.Text = "登记日期";
			// 
			// listRegDate
			// 
			this.listRegDate.Location = new System.Drawing.Point(92, 164);
			this.listRegDate.Name = "listRegDate";
			this.listRegDate.Size = new System.Drawing.Size(148, 20);
			this.listRegDate.TabIndex = 25;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(28, 216);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 26;
			this.label7.Text = "投保记录";
			// 
			// listInsureLog
			// 
			this.listInsureLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureLog.Location = new System.Drawing.Point(92, 212);
			this.listInsureLog.Name = "listInsureLog";
			this.listInsureLog.Size = new System.Drawing.Size(148, 21);
			this.listInsureLog.TabIndex = 27;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(264, 216);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 28;
			this.label8.Text = "理赔记录";
			// 
			// listDangerLog
			// 
			this.listDangerLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listDangerLog.Location = new System.Drawing.Point(320, 212);
			this.listDangerLog.Name = "listDangerLog";
			this.listDangerLog.Size = new System.Drawing.Size(92, 21);
			this.listDangerLog.TabIndex = 29;
			// 
			// listDanagerNo
			// 
			this.listDanagerNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listDanagerNo.Location = new System.Drawing.Point(416, 212);
			this.listDanagerNo.Name = "listDanagerNo";
			this.listDanagerNo.Size = new System.Drawing.Size(56, 21);
			this.listDanagerNo.TabIndex = 30;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(240, 240);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 16);
			this.label9.TabIndex = 31;
			this.label9.Text = "去年投保公司";
			// 
			// listCompany
			// 
			this.listCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listCompany.Location = new System.Drawing.Point(320, 236);
			this.listCompany.Name = "listCompany";
			this.listCompany.Size = new System.Drawing.Size(152, 21);
			this.listCompany.TabIndex = 32;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(28, 192);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 16);
			this.label10.TabIndex = 33;
			this.label10.Text = "防盗装置";
			// 
			// listGuard
			// 
			this.listGuard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listGuard.Location = new System.Drawing.Point(92, 188);
			this.listGuard.Name = "listGuard";
			this.listGuard.Size = new System.Drawing.Size(148, 21);
			this.listGuard.TabIndex = 34;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(240, 288);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 16);
			this.label11.TabIndex = 35;
			this.label11.Text = "前年出险次数";
			// 
			// BFlistDanagerNo
			// 
			this.BFlistDanagerNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BFlistDanagerNo.Location = new System.Drawing.Point(320, 284);
			this.BFlistDanagerNo.Name = "BFlistDanagerNo";
			this.BFlistDanagerNo.Size = new System.Drawing.Size(152, 21);
			this.BFlistDanagerNo.TabIndex = 36;
			// 
			// textCarTypePrivilege
			// 
			this.textCarTypePrivilege.Location = new System.Drawing.Point(20, 276);
			this.textCarTypePrivilege.Name = "textCarTypePrivilege";
			this.textCarTypePrivilege.Size = new System.Drawing.Size(64, 20);
			this.textCarTypePrivilege.TabIndex = 37;
			this.textCarTypePrivilege.Text = "";
			this.textCarTypePrivilege.Visible = false;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(240, 264);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 16);
			this.label12.TabIndex = 38;
			this.label12.Text = "前年投保公司";
			// 
			// listSecondCompany
			// 
			this.listSecondCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listSecondCompany.Location = new System.Drawing.Point(320, 260);
			this.listSecondCompany.Name = "listSecondCompany";
			this.listSecondCompany.Size = new System.Drawing.Size(152, 21);
			this.listSecondCompany.TabIndex = 39;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(52, 20);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 16);
			this.label13.TabIndex = 40;
			this.label13.Text = "省市";
			// 
			// listprovince
			// 
			this.listprovince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listprovince.Location = new System.Drawing.Point(92, 16);
			this.listprovince.Name = "listprovince";
			this.listprovince.Size = new System.Drawing.Size(148, 21);
			this.listprovince.TabIndex = 41;
			// 
			// textKeyword
			// 
			this.textKeyword.Location = new System.Drawing.Point(320, 68);
			this.textKeyword.Name = "textKeyword";
			this.textKeyword.Size = new System.Drawing.Size(152, 20);
			this.textKeyword.TabIndex = 42;
			this.textKeyword.Text = "";
			this.textKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textKeyword_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(324, 92);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(44, 23);
			this.btnSearch.TabIndex = 43;
			this.btnSearch.Text = "搜索";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// listCarModel
			// 
			this.listCarModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listCarModel.Location = new System.Drawing.Point(92, 92);
			this.listCarModel.Name = "listCarModel";
			this.listCarModel.Size = new System.Drawing.Size(148, 21);
			this.listCarModel.TabIndex = 27;
			this.listCarModel.SelectedValueChanged += new System.EventHandler(this.listCarModel_SelectedValueChanged);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(28, 96);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 16);
			this.label14.TabIndex = 26;
			this.label14.Text = "汽车品牌";
			// 
			// listCarSeries
			// 
			this.listCarSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listCarSeries.Location = new System.Drawing.Point(92, 68);
			this.listCarSeries.Name = "listCarSeries";
			this.listCarSeries.Size = new System.Drawing.Size(148, 21);
			this.listCarSeries.TabIndex = 25;
			this.listCarSeries.SelectedValueChanged += new System.EventHandler(this.listCarSeries_SelectedValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(28, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 24;
			this.label2.Text = "汽车系列";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(252, 72);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(68, 20);
			this.label15.TabIndex = 44;
			this.label15.Text = "关键字搜索";
			// 
			// Wizard2
			// 
			this.Controls.Add(this.label15);
			this.Controls.Add(this.listprovince);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.listSecondCompany);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.textCarTypePrivilege);
			this.Controls.Add(this.BFlistDanagerNo);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.listGuard);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.listCompany);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.listDanagerNo);
			this.Controls.Add(this.listDangerLog);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.listInsureLog);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.listRegDate);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.listCarType2);
			this.Controls.Add(this.listCarType1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listCarModel);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.listCarSeries);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listSeatCount);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textNewPrice);
			this.Controls.Add(this.textKeyword);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.listModel);
			this.Controls.Add(this.label3);
			this.Name = "Wizard2";
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.listModel, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.textKeyword, 0);
			this.Controls.SetChildIndex(this.textNewPrice, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.listSeatCount, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.listCarSeries, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.listCarModel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.listCarType1, 0);
			this.Controls.SetChildIndex(this.listCarType2, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.listRegDate, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.listInsureLog, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.listDangerLog, 0);
			this.Controls.SetChildIndex(this.listDanagerNo, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.listCompany, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.listGuard, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.BFlistDanagerNo, 0);
			this.Controls.SetChildIndex(this.textCarTypePrivilege, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.listSecondCompany, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.listprovince, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.btnPrev, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only value 1 at a non-zero index reveals and binds the claim list and both
		/// previous-insurer lists. Every other choice hides them again through DisplayLoad.
		/// </summary>
		private void listInsureLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.listInsureLog.SelectedIndex >0)
			{
				if(Convert.ToInt32(this.listInsureLog.SelectedValue) ==1)
				{
					//6		上年出险情况	
					this.label8.Visible =true ;
					this.listDangerLog.Visible =true;

					//7		去年投保公司
					this.label9.Visible =true ;
					this.listCompany.Visible =true;
					//7		前年投保公司
					this.label12.Visible=true;
					this.listSecondCompany.Visible =true;



					this.listDangerLog.DataSource =Common.GetList(6);
					this.listDangerLog.DisplayMember="name";
					this.listDangerLog.ValueMember="id";
					this.listDangerLog.SelectedIndexChanged +=new System.EventHandler(this.listDangerLog_SelectedIndexChanged);
					// Called directly so the claim-count list's visibility matches the newly bound
					// claim list without waiting for a user change.
					this.listDangerLog_SelectedIndexChanged(sender, e);

					this.listCompany.DataSource =Common.GetlistCompany();
					this.listCompany.DisplayMember="name";
					this.listCompany.ValueMember="id";
					this.listCompany.SelectedIndexChanged +=new System.EventHandler(this.listCompany_SelectedIndexChanged);

					this.listSecondCompany.DataSource =Common.GetlistCompany();
					this.listSecondCompany.DisplayMember="name";
					this.listSecondCompany.ValueMember="id";
					this.listSecondCompany.SelectedIndexChanged +=new System.EventHandler(this.listSecondCompany_SelectedIndexChanged);
				}
				else
				{
					this.DisplayLoad();
				}
			}
			else
			{
				DisplayLoad();
			}
			
			

		}


		/// <summary>
		/// The claim-count list appears only when the claim record's value is the string "0".
		/// </summary>
		private void listDangerLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			
			if(this.listDangerLog.SelectedValue.ToString() =="0" )
			{
				//距上年出险时间
				this.listDanagerNo.Visible =true;
				this.listDanagerNo.DataSource  =Common.GetList(20);
				this.listDanagerNo.DisplayMember="name";
				this.listDanagerNo.ValueMember="id";
				
			}
			else
			{
				this.listDanagerNo.Visible =false;
			}
		}


		/// <summary>
		/// Value 4 reveals the count list with its caption. This handler and
		/// listSecondCompany_SelectedIndexChanged share those controls, so whichever list changed
		/// last decides their visibility.
		/// </summary>
		private void listCompany_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.listCompany.SelectedValue.ToString() =="4")
			{	
				//投保该公司次数
				this.BFlistDanagerNo.Visible =true;
				this.label11.Visible =true;
				this.BFlistDanagerNo.DataSource =Common.GetList(22);
				this.BFlistDanagerNo.DisplayMember="name";
				this.BFlistDanagerNo.ValueMember="id";
				
			}
			else
			{
				this.BFlistDanagerNo.Visible =false;
				this.label11.Visible =false;
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if(this.textKeyword.Text == "")
			{
				MessageBox.Show("搜索信息不能为空！","车险计算器");
				this.textKeyword.Focus();
				return;
			}
			SearchCarModel();
		}
		/// <summary>
		/// The first matching row drives everything. Its model id finds the series, that series
		/// lists the brands, and the row's price and seat count fill the form. If nothing matches,
		/// only a message is shown.
		/// </summary>
		private void SearchCarModel()
		{
			DataSet listCarModelType =Common.SearchCarModelType(this.textKeyword.Text);
			if(listCarModelType !=null && listCarModelType.Tables.Count >0  && listCarModelType.Tables[0].Rows.Count > 0)
			{	
				//座位 投保记录
				ListSeat();
				ListInsureLog();
				//汽车系列
				DataSet listCarSeries =Common.SearchCarSeries(listCarModelType.Tables[0].Rows[0]["CarModelID"].ToString());
				if(listCarSeries!=null && listCarSeries.Tables[0].Rows.Count >0)
				{
					// Setting the series fires listCarSeries_SelectedValueChanged, which reloads
					// the brands and clears the model list before the lines below rebind them from
					// the search.
					this.listCarSeries.SelectedValue =listCarSeries.Tables[0].Rows[0]["CarSeriesID"].ToString();
				}
				//品牌型号
				DataSet listCarModel =Common.SearchCarModel(listCarSeries.Tables[0].Rows[0]["CarSeriesID"].ToString());
				if(listCarModel !=null && listCarModel.Tables[0].Rows.Count >0)
				{
					this.listCarModel.DataSource  =listCarModel.Tables[0];
					this.listCarModel.DisplayMember ="CarModelName";
					this.listCarModel.ValueMember  ="CarModelID";
					// Selecting the brand fires listCarModel_SelectedValueChanged. The model list,
					// price and seats it loads are then replaced by the search results below.
					this.listCarModel.SelectedValue =listCarModelType.Tables[0].Rows[0]["CarModelID"].ToString();
					//是否是私车
					this.textCarTypePrivilege.Text = listCarModel.Tables[0].Rows[this.listCarModel.SelectedIndex]["CarTypePrivilege"].ToString();
				}
	
				if(listCarModelType !=null && listCarModelType.Tables[0].Rows.Count >0)
				{
					this.listModel.DataSource =listCarModelType.Tables[0];
					this.listModel.DisplayMember="CarModelTypeName";
					this.listModel.ValueMember="CarModelTypeID";

					this.textNewPrice.Text     =listCarModelType.Tables[0].Rows[0]["newPrice"].ToString();
					this.listSeatCount.SelectedValue=listCarModelType.Tables[0].Rows[0]["seatCount"].ToString();
					this.textCarTypePrivilege.Text = listCarModel.Tables[0].Rows[this.listCarModel.SelectedIndex]["CarTypePrivilege"].ToString();
				}
			}
			else
			{
				MessageBox.Show("没有该车型，请减少关键字后再重试(如“别克君威”缩减为“别克”或“君威”)","车险计算器");
			}
		}

		private void textKeyword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
			// '\r' is the Enter key, so pressing Enter in the keyword box runs the same search as
			// the button.
			if(e.KeyChar =='\r')
			{

				if(this.textKeyword.Text == "")
				{
					MessageBox.Show("搜索信息不能为空！","车险计算器");
					this.textKeyword.Focus();
					return;
				}
				SearchCarModel();

			}
		}

		private void listCarSeries_SelectedValueChanged(object sender, System.EventArgs e)
		{
			
			ListCarModel();
			// Clearing the models stops a model from the old series staying selectable.
			this.listModel.DataSource =null ;
		}

		private void listCarModel_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(this.listCarModel.SelectedIndex >0)
			{
				
				// Loads the models of the chosen brand. Price, seats and privilege are then taken
				// from whichever model row the new binding selected.
				DataTable listcd =Common.GetlistCarModel(Convert.ToInt32(this.listCarModel.SelectedValue));

				this.listModel.DataSource =listcd;
				this.listModel.DisplayMember="CarModelTypeName";
				this.listModel.ValueMember="CarModelTypeID";
				this.listModel.SelectedValueChanged +=new System.EventHandler(this.listModel_SelectedValueChanged);
				
				if(this.listCarModel.SelectedIndex >0)
				{
					//购置价 座位
					DataTable seat =Common.GetlistCarSeat(this.listModel.SelectedValue.ToString());
					ListSeat();
					ListInsureLog();
					
					this.textNewPrice.Text     =seat.Rows[0]["NewPrice"].ToString();
					this.listSeatCount.SelectedValue=seat.Rows[0]["seatCount"].ToString();
					//是否是私车
					this.textCarTypePrivilege.Text = seat.Rows[0]["CarTypePrivilege"].ToString();
				}
			}
			
		}

		private void listModel_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Index 0 is skipped, as in the other cascading lists.
			if(this.listModel.SelectedIndex >0)
			{
				//购置价 座位
				DataTable seat =Common.GetlistCarSeat(this.listModel.SelectedValue.ToString());
				ListSeat();
				ListInsureLog();
				
				this.textNewPrice.Text     =seat.Rows[0]["NewPrice"].ToString();
				this.listSeatCount.SelectedValue=seat.Rows[0]["seatCount"].ToString();
				//是否是私车
				this.textCarTypePrivilege.Text = seat.Rows[0]["CarTypePrivilege"].ToString();
			}
		}
		private void ListInsureLog()
		{
			// Limits the registration date to the span from 1 January fifteen years back up to
			// now, which also caps the months used in OnNextClick.
			listRegDate.MinDate=new DateTime(DateTime.Now.Year-15,1,1);
			listRegDate.MaxDate=DateTime.Now;
			//投保记录
			listInsureLog.DataSource=Common.GetList(5);
			listInsureLog.DisplayMember="name";
			listInsureLog.ValueMember="id";
			// The change handler is attached here, after binding, so it reacts only once the list
			// has data.
			listInsureLog.SelectedIndexChanged +=new System.EventHandler(this.listInsureLog_SelectedIndexChanged);
		
		}
		private void ListSeat()
		{
			// The columns are created without a type, so ids are stored as text. This is why
			// callers set SelectedValue with ToString() and OnNextClick converts it back.
			DataTable dt =new DataTable();
			dt.Columns.Add("id");
			dt.Columns.Add("name");		
			// Builds 18 rows, from 3 to 20 seats, such as id 5 with name "5座".
			for (int i = 3;i<=20;i++)
			{	
				DataRow dr=dt.NewRow();
				dr["id"]=i;
				dr["name"]=i+"座";
				dt.Rows.Add(dr);				
			}
			listSeatCount.DataSource=dt;
			listSeatCount.DisplayMember="name";
			listSeatCount.ValueMember="id";
		}

		private void listSecondCompany_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same value-4 rule as listCompany_SelectedIndexChanged, using an integer comparison
			// instead of a string one.
			if(Convert.ToInt32(this.listSecondCompany.SelectedValue) == 4 )
			{
				this.label11.Visible =true;
				this.BFlistDanagerNo.Visible =true;
				this.BFlistDanagerNo.DataSource =Common.GetList(22);
				this.BFlistDanagerNo.DisplayMember="name";
				this.BFlistDanagerNo.ValueMember="id";
			}
			else
			{
				this.label11.Visible =false;
				this.BFlistDanagerNo.Visible =false;
			}
		}

	}
}
