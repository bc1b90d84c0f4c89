/*
 * Drives the Calculate wizard through Ui the way a user would and checks what each page shows and
 * stores. This covers the car page's catalogue, keyword search and history lists, and the company
 * page's select-all and driver groups. It also checks that Next writes into one InsureItem shared
 * by the pages, that Prev keeps entries, and that Cancel closes the form.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace RenreFen.Tests
{
	public class WizardTests
	{
		[Fact]
		public void StartOpensTheCarPage()
		{
			using (Ui ui = new Ui())
			{
				Assert.Equal("车险计算器", ui.Form.Text);
				Assert.True(ui.Page("Wizard2").Visible);
				Assert.False(ui.Page("Wizard3").Visible || ui.Page("Wizard4").Visible || ui.Page("Wizard5").Visible);
				// The first page opens alone with Prev disabled.
				Assert.False(ui.Find<Button>("Wizard2", "btnPrev").Enabled);
			}
		}

		[Fact]
		public void CatalogueFillsPriceSeatsAndPrivateFlag()
		{
			using (Ui ui = new Ui())
			{
				ui.Select("Wizard2", "listCarSeries", "1");
				// Picking a model fills listModel and, with it, the price, seats and
				// textCarTypePrivilege. Moving listModel to index 1 changes the price to that
				// entry's.
				Assert.Equal(3, ui.Find<ComboBox>("Wizard2", "listCarModel").Items.Count);
				ui.Select("Wizard2", "listCarModel", "2");
				Assert.Equal(2, ui.Find<ComboBox>("Wizard2", "listModel").Items.Count);
				Assert.Equal("259900", ui.Find<TextBox>("Wizard2", "textNewPrice").Text);
				Assert.Equal("7", ui.Find<ComboBox>("Wizard2", "listSeatCount").SelectedValue);
				// Model 2 shows 0 here, while model 1 is stored with CarTypePrivilege 1 in
				// CarPageNextStoresTheCarAndShowsTheCompanyPage.
				Assert.Equal("0", ui.Find<TextBox>("Wizard2", "textCarTypePrivilege").Text);
				ui.Find<ComboBox>("Wizard2", "listModel").SelectedIndex = 1;
				Assert.Equal("329900", ui.Find<TextBox>("Wizard2", "textNewPrice").Text);
			}
		}

		[Fact]
		public void KeywordSearchSelectsTheFoundTypeAndItsModel()
		{
			using (Ui ui = new Ui())
			{
				ui.Find<TextBox>("Wizard2", "textKeyword").Text = "GL8";
				// A found keyword selects both the series and the model, which then fill the same
				// fields as picking them by hand.
				ui.Click("Wizard2", "btnSearch");
				Assert.Equal("1", ui.Find<ComboBox>("Wizard2", "listCarSeries").SelectedValue);
				Assert.Equal("2", ui.Find<ComboBox>("Wizard2", "listCarModel").SelectedValue);
				Assert.Equal("0", ui.Find<TextBox>("Wizard2", "textCarTypePrivilege").Text);
				Assert.Equal("259900", ui.Find<TextBox>("Wizard2", "textNewPrice").Text);
				Assert.Equal("7", ui.Find<ComboBox>("Wizard2", "listSeatCount").SelectedValue);

				ui.Find<TextBox>("Wizard2", "textKeyword").Text = "雅阁";
				// Enter in the keyword box gives the same result as btnSearch.
				ui.PressEnter("Wizard2", "textKeyword");
				Assert.Equal("3", ui.Find<ComboBox>("Wizard2", "listCarSeries").SelectedValue);
				Assert.Equal("5", ui.Find<ComboBox>("Wizard2", "listCarModel").SelectedValue);
				Assert.Equal(2, ui.Find<ComboBox>("Wizard2", "listModel").Items.Count);
				Assert.Equal("179800", ui.Find<TextBox>("Wizard2", "textNewPrice").Text);
			}
		}

		[Fact]
		public void InsuranceHistoryShowsTheListsThatApply()
		{
			using (Ui ui = new Ui())
			{
				ui.Select("Wizard2", "listCarSeries", "1");
				ui.Select("Wizard2", "listCarModel", "1");
				// The history lists depend on one another: InsureLog 1 opens them, and a DangerLog
				// of 2 hides the count list again.
				ui.Select("Wizard2", "listInsureLog", "1");
				Assert.True(ui.Find<ComboBox>("Wizard2", "listDangerLog").Visible);
				Assert.True(ui.Find<ComboBox>("Wizard2", "listCompany").Visible);
				Assert.True(ui.Find<ComboBox>("Wizard2", "listSecondCompany").Visible);
				Assert.True(ui.Find<ComboBox>("Wizard2", "listDanagerNo").Visible);
				ui.Select("Wizard2", "listDangerLog", "2");
				Assert.False(ui.Find<ComboBox>("Wizard2", "listDanagerNo").Visible);

				Assert.False(ui.Find<ComboBox>("Wizard2", "BFlistDanagerNo").Visible);
				// BFlistDanagerNo appears once company code 4 is in either company list, the same
				// 1-and-4 pairing the 平安 rate test uses.
				ui.Select("Wizard2", "listSecondCompany", "4");
				Assert.True(ui.Find<ComboBox>("Wizard2", "BFlistDanagerNo").Visible);
				ui.Select("Wizard2", "listSecondCompany", "1");
				ui.Select("Wizard2", "listCompany", "4");
				Assert.True(ui.Find<ComboBox>("Wizard2", "BFlistDanagerNo").Visible);

				// InsureLog 0 hides the dependent lists even though listCompany still holds 4.
				ui.Select("Wizard2", "listInsureLog", "0");
				Assert.False(ui.Find<ComboBox>("Wizard2", "listDangerLog").Visible);
				Assert.False(ui.Find<ComboBox>("Wizard2", "BFlistDanagerNo").Visible);
			}
		}

		[Fact]
		public void CarPageNextStoresTheCarAndShowsTheCompanyPage()
		{
			using (Ui ui = new Ui())
			{
				ui.Select("Wizard2", "listCarSeries", "1");
				ui.Select("Wizard2", "listCarModel", "1");
				// listCarType2 is stored as CarType 1, a registration date of today gives
				// CarUseYear 0, and Rmzj takes the new price.
				ui.Find<RadioButton>("Wizard2", "listCarType2").Checked = true;
				ui.Select("Wizard2", "listGuard", "2");
				ui.Find<DateTimePicker>("Wizard2", "listRegDate").Value = DateTime.Today;
				ui.Click("Wizard2", "btnNext");

				InsureItem item = ui.Page("Wizard2").item;
				Assert.Equal(189800M, item.NewPrice);
				Assert.Equal(5, item.SeatCount);
				Assert.Equal(1, item.CarModel);
				Assert.Equal(1, item.CarType);
				Assert.Equal(2, item.CarGuard);
				Assert.Equal(1, item.CarTypePrivilege);
				Assert.Equal(189800M, item.Rmzj);
				Assert.Equal(0M, item.CarUseYear);
				// Assert.Same shows the pages hold one InsureItem, so each page's Next adds to
				// what the previous page stored.
				Assert.Same(item, ui.Page("Wizard3").item);
				Assert.True(ui.Page("Wizard3").Visible);
				Assert.False(ui.Page("Wizard2").Visible);
			}
		}

		[Fact]
		public void CompanyPageSelectsAllAndShowsTheNamedDrivers()
		{
			using (Ui ui = new Ui())
			{
				ui.CarPageDone();
				string[] companies = { "checkRm", "checkTp", "checkHa", "checkPa", "checkHt", "checkZl", "checkAb" };
				// checkAll ticks or clears all seven company boxes, and groupDriver follows it.
				ui.Check("Wizard3", "checkAll");
				foreach (string name in companies)
				{
					Assert.True(ui.Find<CheckBox>("Wizard3", name).Checked, name);
				}
				Assert.True(ui.Find<GroupBox>("Wizard3", "groupDriver").Visible);
				ui.Find<CheckBox>("Wizard3", "checkAll").Checked = false;
				foreach (string name in companies)
				{
					Assert.False(ui.Find<CheckBox>("Wizard3", name).Checked, name);
				}
				Assert.False(ui.Find<GroupBox>("Wizard3", "groupDriver").Visible);

				// checkHa alone is enough to show groupDriver again. listDriver then shows
				// groupMain for 1, both groups for 2 and neither for 0.
				ui.Check("Wizard3", "checkHa");
				Assert.True(ui.Find<GroupBox>("Wizard3", "groupDriver").Visible);
				ui.Select("Wizard3", "listDriver", "1");
				Assert.True(ui.Find<GroupBox>("Wizard3", "groupMain").Visible);
				Assert.False(ui.Find<GroupBox>("Wizard3", "groupSecond").Visible);
				ui.Select("Wizard3", "listDriver", "2");
				Assert.True(ui.Find<GroupBox>("Wizard3", "groupSecond").Visible);
				ui.Select("Wizard3", "listDriver", "0");
				Assert.False(ui.Find<GroupBox>("Wizard3", "groupMain").Visible || ui.Find<GroupBox>("Wizard3", "groupSecond").Visible);
			}
		}

		[Fact]
		public void CompanyPageNextStoresCompaniesAndDrivers()
		{
			using (Ui ui = new Ui())
			{
				ui.CarPageDone();
				ui.Check("Wizard3", "checkPa");
				ui.Check("Wizard3", "checkAb");
				ui.Select("Wizard3", "listDriver", "2");
				// Only the year of each date is kept. MainSex reads 1 although its radio buttons
				// were not touched, while listSecondSex2 gives SecondSex 0.
				ui.Find<DateTimePicker>("Wizard3", "listMainDate").Value = new DateTime(1985, 3, 1);
				ui.Find<DateTimePicker>("Wizard3", "listSecondCardRegDate").Value = new DateTime(2015, 7, 1);
				ui.Find<RadioButton>("Wizard3", "listSecondSex2").Checked = true;
				ui.Click("Wizard3", "btnNext");

				InsureItem item = ui.Page("Wizard3").item;
				Assert.True(item.IsPa && item.IsAb);
				Assert.False(item.IsRm || item.IsTp || item.IsHa || item.IsHt || item.IsZl);
				Assert.Equal(2, item.DriverCount);
				Assert.Equal(1985, item.MainYear);
				Assert.Equal(1, item.MainSex);
				Assert.Equal(2015, item.SecondCardYear);
				Assert.Equal(0, item.SecondSex);
				Assert.True(ui.Page("Wizard4").Visible);
			}
		}

		[Fact]
		public void PrevReturnsWithTheEntriesKept()
		{
			using (Ui ui = new Ui())
			{
				ui.CarPageDone();
				ui.Check("Wizard3", "checkTp");
				ui.Click("Wizard3", "btnNext");
				// Prev on each page shows the page before it, with its ticks, selections and price
				// as they were left.
				ui.Click("Wizard4", "btnPrev");
				Assert.True(ui.Page("Wizard3").Visible);
				Assert.True(ui.Find<CheckBox>("Wizard3", "checkTp").Checked);
				ui.Click("Wizard3", "btnPrev");
				Assert.True(ui.Page("Wizard2").Visible);
				Assert.Equal("1", ui.Find<ComboBox>("Wizard2", "listCarModel").SelectedValue);
				Assert.Equal("189800", ui.Find<TextBox>("Wizard2", "textNewPrice").Text);
			}
		}

		[Fact]
		public void CancelClosesTheProgram()
		{
			using (Ui ui = new Ui())
			{
				ui.CarPageDone();
				// Cancel on the company page disposes the whole form, not just the page.
				ui.Click("Wizard3", "btnCancel");
				Assert.True(ui.Form.IsDisposed);
			}
		}
	}
}
