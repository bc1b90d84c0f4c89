/*
 * Tests the premium quote in two ways. The first two tests drive the wizard through Ui from the
 * car and company pages to the coverage and result pages. The rest call Common.beginQuote directly
 * on an InsureItem from Item(), change one or two fields, and read one company's row through Row
 * and Business. Most business figures are compared with 1143.00, the Item() result for 太平洋.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace RenreFen.Tests
{
	public class QuoteTests
	{
		/// <summary>
		/// 别克君威 2.0 舒适版 as the pages leave it: 太平洋 chosen, only 第三者 20万 (1270).
		/// </summary>
		private static InsureItem Item()
		{
			// The -1 amounts below mark each of the other coverages as not chosen, and IsTp gives
			// the quote its 太平洋 row.
			InsureItem item = new InsureItem();
			item.SeatCount = 5;
			item.NewPrice = 189800;
			item.IsTp = true;
			item.InsureDsz = 200000;
			item.InsureRyswBxe = -1;
			item.InsureClss = -1;
			item.InsureCldq = -1;
			item.InsureBlpl = -1;
			item.InsureClzr = -1;
			item.InsureClhh = -1;
			item.InsureXzsb = -1;
			return item;
		}

		private static DataRow Row(InsureItem item, string company)
		{
			// The quote holds rows only for companies whose flag is set, so naming any other
			// company leaves Select empty and [0] throws.
			return Common.beginQuote(item).Select("保险公司='" + company + "'")[0];
		}

		private static decimal Business(InsureItem item, string company)
		{
			return (decimal)Row(item, company)["商业险"];
		}

		[Fact]
		public void CoveragePageFillsNewAndDepreciatedPrices()
		{
			using (Ui ui = new Ui())
			{
				ui.Select("Wizard2", "listCarSeries", "1");
				ui.Select("Wizard2", "listCarModel", "1");
				// The date is set relative to today, so the car is 24 months old whenever the test
				// runs. That keeps the depreciated 162469 for Cldq and Clzr fixed, while Clss
				// takes the full 189800.
				ui.Find<DateTimePicker>("Wizard2", "listRegDate").Value = DateTime.Today.AddMonths(-24);
				ui.Click("Wizard2", "btnNext");
				ui.Click("Wizard3", "btnNext");

				ui.Check("Wizard4", "checkInsureClss");
				ui.Check("Wizard4", "checkInsureCldq");
				ui.Check("Wizard4", "checkInsureClzr");
				Assert.Equal("189800", ui.Find<TextBox>("Wizard4", "textInsureClss").Text);
				Assert.Equal("162469", ui.Find<TextBox>("Wizard4", "textInsureCldq").Text);
				Assert.Equal("162469", ui.Find<TextBox>("Wizard4", "textInsureClzr").Text);
			}
		}

		[Fact]
		public void CoveragePageNextShowsTheWorkedExampleOnTheResultPage()
		{
			using (Ui ui = new Ui())
			{
				ui.CarPageDone();
				ui.Check("Wizard3", "checkRm");
				ui.Check("Wizard3", "checkPa");
				ui.Select("Wizard3", "listDriver", "1");
				ui.Find<DateTimePicker>("Wizard3", "listMainDate").Value = new DateTime(1980, 6, 1);
				ui.Find<DateTimePicker>("Wizard3", "listCardRegDate").Value = new DateTime(2010, 6, 1);
				ui.Click("Wizard3", "btnNext");
				ui.Check("Wizard4", "checkJQX");
				ui.Check("Wizard4", "checkInsureDsz");
				ui.Select("Wizard4", "listInsureDsz", "200000");
				ui.Select("Wizard4", "listInsureDszBjmp", "1");
				ui.Check("Wizard4", "checkInsureClss");
				ui.Click("Wizard4", "btnNext");

				Assert.True(ui.Page("Wizard5").Visible);
				Assert.False(ui.Find<Button>("Wizard5", "btnNext").Visible);
				DataGridView grid = ui.Find<DataGridView>("Wizard5", "gridCompany");
				Assert.Equal(2, grid.Rows.Count);
				// Each row is company, 商业险, 交强险 and their total, e.g. 4207.49 + 950 = 5157.49.
				// Only 中保 and 平安 appear because only checkRm and checkPa were ticked.
				Assert.Equal(new object[] { "中保", 4207.49M, 950M, 5157.49M }, ((DataRowView)grid.Rows[0].DataBoundItem).Row.ItemArray);
				Assert.Equal(new object[] { "平安", 3587.44M, 950M, 4537.44M }, ((DataRowView)grid.Rows[1].DataBoundItem).Row.ItemArray);

				ui.Click("Wizard5", "btnPrev");
				Assert.True(ui.Page("Wizard4").Visible);

				// Going back and unticking checkInsureDsz before Next again rewrites the same page
				// item, which these two fields then reflect.
				ui.Find<CheckBox>("Wizard4", "checkInsureDsz").Checked = false;
				ui.Click("Wizard4", "btnNext");
				InsureItem item = ui.Page("Wizard4").item;
				Assert.Equal(1, item.Primary);
				Assert.False(item.IsHaveBaseBjmp);
			}
		}

		[Fact]
		public void NoClaimAndGuardFactors()
		{
			InsureItem item = Item();
			item.DangerLog = 2;
			// DangerLog 2 alone leaves the 1143.00 baseline. The later expectations are that
			// baseline times 1.1, 0.7 and 0.9 in turn.
			Assert.Equal(1143.00M, Business(item, "太平洋"));
			item.InsureLog = 1;
			Assert.Equal(1257.30M, Business(item, "太平洋"));
			item.DangerLog = 0;
			item.DangerNo = 3;
			Assert.Equal(800.10M, Business(item, "太平洋"));
			item.InsureLog = 0;
			item.CarGuard = 2;
			Assert.Equal(1028.70M, Business(item, "太平洋"));
		}

		[Fact]
		public void NamedDriversCountOnlyForHuaAnAndPingAn()
		{
			InsureItem item = Item();
			item.IsHa = true;
			item.IsPa = true;
			item.DriverCount = 1;
			item.MainYear = DateTime.Today.Year - 20;
			item.MainCardYear = DateTime.Today.Year - 1;
			item.MainSex = 1;
			// The same young, newly licensed driver moves the 平安 and 华安 figures off 1143.00, but
			// 太平洋 keeps it.
			Assert.Equal(1134.14M, Business(item, "平安"));
			Assert.Equal(1071.13M, Business(item, "华安"));
			Assert.Equal(1143.00M, Business(item, "太平洋"));

			item.MainYear = 1980;
			item.MainCardYear = 2010;
			item.MainSex = 0;
			Assert.Equal(922.97M, Business(item, "华安"));
			item.DriverCount = 2;
			item.SecondYear = 1980;
			item.SecondCardYear = 2010;
			item.SecondSex = 1;
			// With two drivers, 平安 comes to 1143.00 × 0.9. DriverCount 0 below returns it to the
			// baseline, though the driver fields stay set.
			Assert.Equal(1028.70M, Business(item, "平安"));
			item.DriverCount = 0;
			Assert.Equal(1143.00M, Business(item, "平安"));
		}

		[Fact]
		public void ZhongBaoTheftIsOnRmzj()
		{
			InsureItem item = Item();
			item.InsureDsz = 0;
			item.IsRm = true;
			item.InsureCldq = 100000;
			item.Rmzj = 150000;
			Assert.Equal(812.25M, Business(item, "中保"));
			Assert.Equal(549.00M, Business(item, "太平洋"));
		}

		[Fact]
		public void PingAnRateForNoClaimWhenInsuredWithPingAn()
		{
			InsureItem item = Item();
			item.IsPa = true;
			item.InsureCompany = 1;
			item.InsureSecondCompany = 4;
			// 1085.85 is 1143.00 × 0.95. It applies to 平安 with company codes 1 and 4 in either
			// order, and BFlistDanagerNo 1 cancels it.
			Assert.Equal(1085.85M, Business(item, "平安"));
			Assert.Equal(1143.00M, Business(item, "太平洋"));
			item.BFlistDanagerNo = 1;
			Assert.Equal(1143.00M, Business(item, "平安"));
			item.InsureCompany = 4;
			item.InsureSecondCompany = 1;
			item.BFlistDanagerNo = 0;
			Assert.Equal(1085.85M, Business(item, "平安"));
		}

		[Fact]
		public void CompulsoryByCarTypeAndSeats()
		{
			InsureItem item = Item();
			item.InsureDsz = 0;
			// Each triple is CarType, SeatCount and the expected 交强险, testing both sides of the
			// 5/6, 10/11 and 20/21 seat boundaries.
			int[,] cases = { { 0, 5, 950 }, { 0, 6, 1100 }, { 1, 5, 1000 }, { 1, 6, 1130 }, { 1, 10, 1130 }, { 1, 11, 1220 }, { 1, 20, 1220 }, { 1, 21, 1270 } };
			item.IsHaveJQX = true;
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				item.CarType = cases[i, 0];
				item.SeatCount = cases[i, 1];
				DataRow row = Row(item, "太平洋");
				// With InsureDsz 0 and every other coverage at -1, 商业险 is 0 and the total equals
				// 交强险.
				Assert.Equal(new object[] { "太平洋", 0M, (decimal)cases[i, 2], (decimal)cases[i, 2] }, row.ItemArray);
			}
			item.IsHaveJQX = false;
			Assert.Equal(0M, Row(item, "太平洋")["交强险"]);
		}

		[Fact]
		public void CoveragesAddTheirStandardPremiumsAndOnlyWhenChosen()
		{
			InsureItem item = Item();
			item.InsureDsz = 0;
			item.InsureRyswBxe = 20000;
			item.InsureRyswRysl = 4;
			item.InsureBlpl = 2;
			item.InsureClzr = 150000;
			item.InsureClhh = 1;
			item.InsureCshhBe = 5000;
			item.InsureXzsb = 10000;
			item.InsureClss = 189800;
			item.InsureClssJdmp = 500;
			item.InsureClssBjmp = 1;
			Assert.Equal(4171.64M, Business(item, "太平洋"));
			item.SeatCount = 7;
			// Raising only SeatCount from 5 to 7 adds 94.13, so this total depends on SeatCount.
			Assert.Equal(4265.77M, Business(item, "太平洋"));

			// Here only the fields paired by name with a coverage (Rysl, CshhBe, ClssJdmp,
			// ClssBjmp) are set, with the coverage amounts left at -1, and the premium stays 0.
			item = Item();
			item.InsureDsz = 0;
			item.InsureRyswRysl = 4;
			item.InsureCshhBe = 5000;
			item.InsureClssJdmp = 500;
			item.InsureClssBjmp = 1;
			Assert.Equal(0M, Business(item, "太平洋"));
		}
	}
}
