/*
 * Shows a wizard step where the user ticks insurance coverages and picks or types an amount for
 * each one, then writes those choices into the shared InsureItem. The constructor fills every
 * drop-down from Common.GetList and wires the checkbox handlers. On Next, check validates the
 * typed amounts. OnNextClick then resets the item, copies in the ticked options, tallies them into
 * Primary and Secondary, and runs Common.beginQuote before the base class moves the wizard on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenreFen
{
	public class Wizard4 : ucBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkJQX;
		private System.Windows.Forms.CheckBox checkInsureDsz;
		private System.Windows.Forms.ComboBox listInsureDsz;
		private System.Windows.Forms.ComboBox listInsureDszBjmp;
		private System.Windows.Forms.CheckBox checkInsureClss;
		private System.Windows.Forms.TextBox textInsureClss;
		private System.Windows.Forms.ComboBox listInsureClssJdmp;
		private System.Windows.Forms.ComboBox listInsureClssBjmp;
		private System.Windows.Forms.CheckBox checkInsureCldq;
		private System.Windows.Forms.TextBox textInsureCldq;
		private System.Windows.Forms.CheckBox checkInsureRysw;
		private System.Windows.Forms.ComboBox listInsureRyswRysl;
		private System.Windows.Forms.CheckBox checkInsureBlpl;
		private System.Windows.Forms.ComboBox listInsureBlpl;
		private System.Windows.Forms.CheckBox checkInsureCshh;
		private System.Windows.Forms.ComboBox listInsureCshh;
		private System.Windows.Forms.CheckBox checkInsureClzr;
		private System.Windows.Forms.TextBox textInsureClzr;
		private System.Windows.Forms.CheckBox checkInsureXzsb;
		private System.Windows.Forms.TextBox textInsureXzsb;
		private System.Windows.Forms.ComboBox listInsureRyswBxe;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Item must be assigned before the checkbox handlers are attached, because those handlers
		/// read its prices.
		/// </summary>
		public Wizard4(InsureItem _item)
		{
			InitializeComponent();

			// The base control supplies the navigation buttons; this step turns on Back and sets
			// the captions of all three buttons.
			this.btnPrev.Visible = true;

			this.btnCancel.Text = "退出";
			this.btnPrev.Text = "上一步";
			this.btnNext.Text = "下一步";

			item = _item;

			// Each drop-down binds to a list whose rows expose "name" for display and "id" as
			// SelectedValue, and OnNextClick reads that value back as an integer.
			ListInsureDsz();
			ListInsureDszBjmp();

			ListInsureClssJdmp();
			ListInsureClssBjmp();

			ListInsureRyswRysl();
			ListInsureRyswBxe();

			ListInsureBlpl();
			ListInsureCshh();

			// CheckedChanged fires on both ticking and unticking, so either action overwrites the
			// matching text box with a price taken from item.
			this.checkInsureCldq.CheckedChanged += new EventHandler(checkInsureCldq_CheckedChanged);

			this.checkInsureClss.CheckedChanged += new EventHandler(checkInsureClss_CheckedChanged);
			
			this.checkInsureClzr.CheckedChanged += new EventHandler(checkInsureClzr_CheckedChanged);
		}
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.checkJQX = new System.Windows.Forms.CheckBox();
			this.checkInsureDsz = new System.Windows.Forms.CheckBox();
			this.checkInsureClss = new System.Windows.Forms.CheckBox();
			this.checkInsureCldq = new System.Windows.Forms.CheckBox();
			this.checkInsureRysw = new System.Windows.Forms.CheckBox();
			this.listInsureDsz = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.listInsureDszBjmp = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textInsureClss = new System.Windows.Forms.TextBox();
			this.listInsureClssJdmp = new System.Windows.Forms.ComboBox();
			this.listInsureClssBjmp = new System.Windows.Forms.ComboBox();
			this.checkInsureBlpl = new System.Windows.Forms.CheckBox();
			this.listInsureBlpl = new System.Windows.Forms.ComboBox();
			this.checkInsureClzr = new System.Windows.Forms.CheckBox();
			this.textInsureClzr = new System.Windows.Forms.TextBox();
			this.checkInsureCshh = new System.Windows.Forms.CheckBox();
			this.listInsureCshh = new System.Windows.Forms.ComboBox();
			this.textInsureXzsb = new System.Windows.Forms.TextBox();
			this.checkInsureXzsb = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.listInsureRyswRysl = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textInsureCldq = new System.Windows.Forms.TextBox();
			this.listInsureRyswBxe = new System.Windows.Forms.ComboBox();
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
			// checkJQX
			// 
			this.checkJQX.Location = new System.Drawing.Point(16, 16);
			this.checkJQX.Name = "checkJQX";
			this.checkJQX.Size = new System.Drawing.Size(72, 16);
			this.checkJQX.TabIndex = 0;
			this.checkJQX.Text = "交强险";
			// 
			// checkInsureDsz
			// 
			this.checkInsureDsz.Location = new System.Drawing.Point(16, 40);
			this.checkInsureDsz.Name = "checkInsureDsz";
			this.checkInsureDsz.Size = new System.Drawing.Size(88, 16);
			this.checkInsureDsz.TabIndex = 1;
			this.checkInsureDsz.Text = "第三者责任";
			// 
			// checkInsureClss
			// 
			this.checkInsureClss.Location = new System.Drawing.Point(16, 92);
			this.checkInsureClss.Name = "checkInsureClss";
			this.checkInsureClss.Size = new System.Drawing.Size(76, 16);
			this.checkInsureClss.TabIndex = 2;
			this.checkInsureClss.Text = "车辆损失";
			// 
			// checkInsureCldq
			// 
			this.checkInsureCldq.Location = new System.Drawing.Point(16, 160);
			this.checkInsureCldq.Name = "checkInsureCldq";
			this.checkInsureCldq.Size = new System.Drawing.Size(76, 16);
			this.checkInsureCldq.TabIndex = 3;
			this.checkInsureCldq.Text = "车辆被盗";
			// 
			// checkInsureRysw
			// 
			this.checkInsureRysw.Location = new System.Drawing.Point(16, 188);
			this.checkInsureRysw.Name = "checkInsureRysw";
			this.checkInsureRysw.Size = new System.Drawing.Size(104, 16);
			this.checkInsureRysw.TabIndex = 4;
			this.checkInsureRysw.Text = "车上人员伤亡";
			// 
			// listInsureDsz
			// 
			this.listInsureDsz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureDsz.Location = new System.Drawing.Point(240, 40);
			this.listInsureDsz.Name = "listInsureDsz";
			this.listInsureDsz.Size = new System.Drawing.Size(236, 21);
			this.listInsureDsz.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(124, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "第三者责任险保额";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(136, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 16);
			this.label2.TabIndex = 18;
			this.label2.Text = "不计免赔特约险";
			// 
			// listInsureDszBjmp
			// 
			this.listInsureDszBjmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureDszBjmp.Location = new System.Drawing.Point(240, 64);
			this.listInsureDszBjmp.Name = "listInsureDszBjmp";
			this.listInsureDszBjmp.Size = new System.Drawing.Size(236, 21);
			this.listInsureDszBjmp.TabIndex = 19;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(136, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 16);
			this.label3.TabIndex = 20;
			this.label3.Text = "车辆损失险保额";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(172, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 21;
			this.label4.Text = "绝对免赔";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(136, 140);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 16);
			this.label5.TabIndex = 22;
			this.label5.Text = "不计免赔特约险";
			// 
			// textInsureClss
			// 
			this.textInsureClss.Location = new System.Drawing.Point(240, 88);
			this.textInsureClss.Name = "textInsureClss";
			this.textInsureClss.Size = new System.Drawing.Size(236, 20);
			this.textInsureClss.TabIndex = 23;
			this.textInsureClss.Text = "";
			// 
			// listInsureClssJdmp
			// 
			this.listInsureClssJdmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureClssJdmp.Location = new System.Drawing.Point(240, 112);
			this.listInsureClssJdmp.Name = "listInsureClssJdmp";
			this.listInsureClssJdmp.Size = new System.Drawing.Size(236, 21);
			this.listInsureClssJdmp.TabIndex = 24;
			// 
			// listInsureClssBjmp
			// 
			this.listInsureClssBjmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureClssBjmp.Location = new System.Drawing.Point(240, 136);
			this.listInsureClssBjmp.Name = "listInsureClssBjmp";
			this.listInsureClssBjmp.Size = new System.Drawing.Size(236, 21);
			this.listInsureClssBjmp.TabIndex = 25;
			// 
			// checkInsureBlpl
			// 
			this.checkInsureBlpl.Location = new System.Drawing.Point(16, 232);
			this.checkInsureBlpl.Name = "checkInsureBlpl";
			this.checkInsureBlpl.Size = new System.Drawing.Size(100, 16);
			this.checkInsureBlpl.TabIndex = 26;
			this.checkInsureBlpl.Text = "车辆玻璃破裂";
			// 
			// listInsureBlpl
			// 
			this.listInsureBlpl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureBlpl.Location = new System.Drawing.Point(136, 232);
			this.listInsureBlpl.Name = "listInsureBlpl";
			this.listInsureBlpl.Size = new System.Drawing.Size(128, 21);
			this.listInsureBlpl.TabIndex = 27;
			// 
			// checkInsureClzr
			// 
			this.checkInsureClzr.Location = new System.Drawing.Point(16, 212);
			this.checkInsureClzr.Name = "checkInsureClzr";
			this.checkInsureClzr.Size = new System.Drawing.Size(100, 16);
			this.checkInsureClzr.TabIndex = 28;
			this.checkInsureClzr.Text = "车辆发生自燃";
			// 
			// textInsureClzr
			// 
			this.textInsureClzr.Location = new System.Drawing.Point(136, 208);
			this.textInsureClzr.Name = "textInsureClzr";
			this.textInsureClzr.Size = new System.Drawing.Size(128, 20);
			this.textInsureClzr.TabIndex = 29;
			this.textInsureClzr.Text = "";
			// 
			// checkInsureCshh
			// 
			this.checkInsureCshh.Location = new System.Drawing.Point(16, 256);
			this.checkInsureCshh.Name = "checkInsureCshh";
			this.checkInsureCshh.Size = new System.Drawing.Size(76, 16);
			this.checkInsureCshh.TabIndex = 30;
			this.checkInsureCshh.Text = "车身划痕";
			// 
			// listInsureCshh
			// 
			this.listInsureCshh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureCshh.Location = new System.Drawing.Point(136, 256);
			this.listInsureCshh.Name = "listInsureCshh";
			this.listInsureCshh.Size = new System.Drawing.Size(128, 21);
			this.listInsureCshh.TabIndex = 31;
			// 
			// textInsureXzsb
			// 
			this.textInsureXzsb.Location = new System.Drawing.Point(136, 280);
			this.textInsureXzsb.Name = "textInsureXzsb";
			this.textInsureXzsb.Size = new System.Drawing.Size(128, 20);
			this.textInsureXzsb.TabIndex = 33;
			this.textInsureXzsb.Text = "";
			// 
			// checkInsureXzsb
			// 
			this.checkInsureXzsb.Location = new System.Drawing.Point(16, 280);
			this.checkInsureXzsb.Name = "checkInsureXzsb";
			this.checkInsureXzsb.Size = new System.Drawing.Size(76, 16);
			this.checkInsureXzsb.TabIndex = 34;
			this.checkInsureXzsb.Text = "新增设备";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(132, 188);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 35;
			this.label6.Text = "人员数量";
			// 
			// listInsureRyswRysl
			// 
			this.listInsureRyswRysl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureRyswRysl.Location = new System.Drawing.Point(192, 184);
			this.listInsureRyswRysl.Name = "listInsureRyswRysl";
			this.listInsureRyswRysl.Size = new System.Drawing.Size(72, 21);
			this.listInsureRyswRysl.TabIndex = 36;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(280, 188);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 37;
			this.label7.Text = "每人保额";
			// 
			// textInsureCldq
			// 
			this.textInsureCldq.Location = new System.Drawing.Point(136, 160);
			this.textInsureCldq.Name = "textInsureCldq";
			this.textInsureCldq.Size = new System.Drawing.Size(80, 20);
			this.textInsureCldq.TabIndex = 39;
			this.textInsureCldq.Text = "";
			// 
			// listInsureRyswBxe
			// 
			this.listInsureRyswBxe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInsureRyswBxe.Location = new System.Drawing.Point(352, 184);
			this.listInsureRyswBxe.Name = "listInsureRyswBxe";
			this.listInsureRyswBxe.Size = new System.Drawing.Size(72, 21);
			this.listInsureRyswBxe.TabIndex = 40;
			// 
			// Wizard4
			// 
			this.Controls.Add(this.listInsureRyswBxe);
			this.Controls.Add(this.textInsureCldq);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.listInsureRyswRysl);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.checkInsureXzsb);
			this.Controls.Add(this.textInsureXzsb);
			this.Controls.Add(this.listInsureCshh);
			this.Controls.Add(this.checkInsureCshh);
			this.Controls.Add(this.textInsureClzr);
			this.Controls.Add(this.checkInsureClzr);
			this.Controls.Add(this.listInsureBlpl);
			this.Controls.Add(this.checkInsureBlpl);
			this.Controls.Add(this.listInsureClssBjmp);
			this.Controls.Add(this.listInsureClssJdmp);
			this.Controls.Add(this.textInsureClss);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.listInsureDszBjmp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listInsureDsz);
			this.Controls.Add(this.checkInsureRysw);
			this.Controls.Add(this.checkInsureCldq);
			this.Controls.Add(this.checkInsureClss);
			this.Controls.Add(this.checkInsureDsz);
			this.Controls.Add(this.checkJQX);
			this.Name = "Wizard4";
			this.Controls.SetChildIndex(this.checkJQX, 0);
			this.Controls.SetChildIndex(this.checkInsureDsz, 0);
			this.Controls.SetChildIndex(this.checkInsureClss, 0);
			this.Controls.SetChildIndex(this.checkInsureCldq, 0);
			this.Controls.SetChildIndex(this.checkInsureRysw, 0);
			this.Controls.SetChildIndex(this.listInsureDsz, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.listInsureDszBjmp, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.textInsureClss, 0);
			this.Controls.SetChildIndex(this.listInsureClssJdmp, 0);
			this.Controls.SetChildIndex(this.listInsureClssBjmp, 0);
			this.Controls.SetChildIndex(this.checkInsureBlpl, 0);
			this.Controls.SetChildIndex(this.listInsureBlpl, 0);
			this.Controls.SetChildIndex(this.checkInsureClzr, 0);
			this.Controls.SetChildIndex(this.textInsureClzr, 0);
			this.Controls.SetChildIndex(this.checkInsureCshh, 0);
			this.Controls.SetChildIndex(this.listInsureCshh, 0);
			this.Controls.SetChildIndex(this.textInsureXzsb, 0);
			this.Controls.SetChildIndex(this.checkInsureXzsb, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.listInsureRyswRysl, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.textInsureCldq, 0);
			this.Controls.SetChildIndex(this.listInsureRyswBxe, 0);
			this.Controls.SetChildIndex(this.btnPrev, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Binds the drop-down to list 11; the seven methods below follow the same pattern with
		/// their own list numbers.
		/// </summary>
		private void ListInsureDsz()
		{
			this.listInsureDsz.DataSource = Common.GetList(11);
			this.listInsureDsz.DisplayMember = "name";
			this.listInsureDsz.ValueMember = "id";
		}

		private void ListInsureDszBjmp()
		{
			this.listInsureDszBjmp.DataSource = Common.GetList(12);
			this.listInsureDszBjmp.DisplayMember = "name";
			this.listInsureDszBjmp.ValueMember = "id";
		}

		private void ListInsureClssJdmp()
		{
			this.listInsureClssJdmp.DataSource = Common.GetList(13);
			this.listInsureClssJdmp.DisplayMember = "name";
			this.listInsureClssJdmp.ValueMember = "id";
		}

		private void ListInsureClssBjmp()
		{
			this.listInsureClssBjmp.DataSource = Common.GetList(14);
			this.listInsureClssBjmp.DisplayMember = "name";
			this.listInsureClssBjmp.ValueMember = "id";
		}

		private void ListInsureRyswRysl()
		{
			this.listInsureRyswRysl.DataSource = Common.GetList(15);
			this.listInsureRyswRysl.DisplayMember = "name";
			this.listInsureRyswRysl.ValueMember = "id";
		}

		private void ListInsureRyswBxe()
		{
			this.listInsureRyswBxe.DataSource = Common.GetList(16);
			this.listInsureRyswBxe.DisplayMember = "name";
			this.listInsureRyswBxe.ValueMember = "id";
		}

		private void ListInsureBlpl()
		{
			this.listInsureBlpl.DataSource = Common.GetList(17);
			this.listInsureBlpl.DisplayMember = "name";
			this.listInsureBlpl.ValueMember = "id";
		}

		private void ListInsureCshh()
		{
			this.listInsureCshh.DataSource = Common.GetList(23);
			this.listInsureCshh.DisplayMember = "name";
			this.listInsureCshh.ValueMember = "id";
		}

		/// <summary>
		/// Checks the four typed amounts in a fixed order and stops at the first problem, showing a
		/// message and focusing that box, so the user fixes one field per attempt. Unticked
		/// coverages are skipped, and an empty box is reported separately from non-numeric text.
		/// </summary>
		private bool check()
		{
			if (this.checkInsureClss.Checked)
			{
				if (this.textInsureClss.Text == "")
				{
					MessageBox.Show("车辆损失险金额不能为空！","车险计算器");
					this.textInsureClss.Focus();
					return false;
				}if(!Common.IsNumeric(this.textInsureClss.Text))
				{
					MessageBox.Show("车辆损失字段只能输入整数！","车险计算器");
					this.textInsureClss.Focus();
					return false;
				}
			}
			if (this.checkInsureCldq.Checked)
			{
				if (this.textInsureCldq.Text == "")
				{
					MessageBox.Show("车辆被偷盗险金额不能为空！","车险计算器");
					this.textInsureCldq.Focus();
					return false;
				}if(!Common.IsNumeric(this.textInsureCldq.Text))
				{
					MessageBox.Show("车辆盗窃字段只能输入整数！","车险计算器");
					this.textInsureCldq.Focus();
					return false;
				}
			}
			if (this.checkInsureClzr.Checked)
			{
				if (this.textInsureClzr.Text == "")
				{
					MessageBox.Show("车辆发生自燃金额不能为空！","车险计算器");
					this.textInsureClzr.Focus();
					return false;
				}if(!Common.IsNumeric(this.textInsureClzr.Text))
				{
					MessageBox.Show("车辆发生自燃字段只能输入整数！","车险计算器");
					this.textInsureClzr.Focus();
					return false;
				}
			}
			if (this.checkInsureXzsb.Checked)
			{
				if (this.textInsureXzsb.Text == "")
				{
					MessageBox.Show("新增加设备损失金额不能为空！","车险计算器");
					this.textInsureXzsb.Focus();
					return false;
				}if(!Common.IsNumeric(this.textInsureXzsb.Text))
				{
					MessageBox.Show("新增设备字段只能输入整数！","车险计算器");
					this.textInsureXzsb.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A failed check leaves the item untouched and keeps the wizard on this step.
		/// </summary>
		protected override void OnNextClick(object sender, EventArgs e)
		{
			if (!check())
				return;

			this.Cursor=Cursors.WaitCursor;

			// Every field is reset first so that coverages unticked on an earlier pass do not
			// carry over. The dropdown and count fields start at 0, while amount fields use -1 to
			// mark the coverage as not chosen.
			item.Primary = 0;
			item.Secondary = 0;
			item.InsureDsz = 0;
			item.InsureDszBjmp = 0;
			item.InsureRyswRysl = 0;
			item.InsureRyswBxe = -1;
			item.InsureClss = -1;
			item.InsureCldq = -1;
			item.InsureBlpl = -1;
			item.InsureClzr = -1;
			item.InsureClhh = -1;
			item.InsureXzsb = -1;

			// Ticked coverages in this group each add 1 to Primary, and those from Blpl onward add
			// 1 to Secondary. For example, ticking Dsz, Rysw and Blpl gives Primary 2 and
			// Secondary 1. A null SelectedValue converts to 0.
			if(this.checkInsureDsz.Checked)
			{
				item.InsureDsz = Convert.ToInt32(this.listInsureDsz.SelectedValue);
				item.InsureDszBjmp = Convert.ToInt32(this.listInsureDszBjmp.SelectedValue);
				item.Primary += 1;
			}
			if(this.checkInsureRysw.Checked)
			{
				item.InsureRyswRysl = Convert.ToInt32(this.listInsureRyswRysl.SelectedValue);
				item.InsureRyswBxe = Convert.ToInt32(this.listInsureRyswBxe.SelectedValue);
				item.Primary += 1;
			}
			if(this.checkInsureClss.Checked)
			{
				item.Primary += 1;
				item.InsureClss = Convert.ToInt32(this.textInsureClss.Text);
				item.InsureClssJdmp = Convert.ToInt32(this.listInsureClssJdmp.SelectedValue);
				item.InsureClssBjmp = Convert.ToInt32(this.listInsureClssBjmp.SelectedValue);
			}
			if(this.checkInsureCldq.Checked)
			{
				item.InsureCldq = Convert.ToInt32(this.textInsureCldq.Text);
				item.Primary += 1;
			}
			if(this.checkInsureBlpl.Checked)
			{
				item.InsureBlpl = Convert.ToInt32(this.listInsureBlpl.SelectedValue);
				item.Secondary += 1;
			}
			if(this.checkInsureClzr.Checked)
			{
				item.InsureClzr = Convert.ToInt32(this.textInsureClzr.Text);
				item.Secondary += 1;
			}
			if(this.checkInsureCshh.Checked)
			{
				// This coverage is recorded as the flag 1 in InsureClhh, and the chosen amount
				// goes into InsureCshhBe.
				item.InsureClhh = 1;
				item.Secondary += 1;
				
				item.InsureCshhBe = Convert.ToInt32(listInsureCshh.SelectedValue);
				
			}
			if(this.checkInsureXzsb.Checked)
			{
				item.InsureXzsb = Convert.ToInt32(this.textInsureXzsb.Text);
				item.Secondary += 1;
			}

			if(this.checkJQX.Checked)
				item.IsHaveJQX = true;
			else
				item.IsHaveJQX = false;

			// The flag is set when a ticked Clss or Dsz coverage has a non-deductible selection
			// whose id is above 0. When item.IsTp is also true, that counts as one more Secondary
			// item. In the example above, picking such a Dsz option with IsTp true raises
			// Secondary from 1 to 2.
			if ((this.checkInsureClss.Checked && Convert.ToInt32(listInsureClssBjmp.SelectedValue) > 0) || (this.checkInsureDsz.Checked && Convert.ToInt32(this.listInsureDszBjmp.SelectedValue) > 0))
			{
				item.IsHaveBaseBjmp = true;
				if (item.IsTp)
				{
					item.Secondary += 1;
				}
			}
			else
			{
				item.IsHaveBaseBjmp = false;
			}

			// The quote runs only after item is fully populated, because beginQuote receives the
			// whole item. Its result is stored in the shared Common.company for later steps.
			Common.company = Common.beginQuote(item);
			this.Cursor=Cursors.Arrow;
			// The base handler, which moves the wizard on, is called last so that it runs after
			// the quote.
			base.OnNextClick (sender, e);
		}

		/// <summary>
		/// The "f0" format rounds to zero decimals, so a price of 123456.7 shows as "123457".
		/// </summary>
		private void checkInsureCldq_CheckedChanged(object sender, EventArgs e)
		{
			this.textInsureCldq.Text = item.ZjPrice.ToString("f0");
		}

		private void checkInsureClss_CheckedChanged(object sender, EventArgs e)
		{
			// Clss is prefilled from NewPrice, while Cldq and Clzr use ZjPrice.
			this.textInsureClss.Text = item.NewPrice.ToString("f0");			
		}

		private void checkInsureClzr_CheckedChanged(object sender, EventArgs e)
		{
			this.textInsureClzr.Text = item.ZjPrice.ToString("f0");
		}
	}
}
