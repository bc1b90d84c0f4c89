/*
 * Calls Common directly, without the form, to check the car lists' placeholder first rows and row
 * counts, what IsNumeric accepts, and the shape of a keyword search that finds nothing.
 */
using System.Data;
using Xunit;

namespace RenreFen.Tests
{
	public class CommonTests
	{
		[Fact]
		public void CarPageChecksRestOnTheFirstRowsAndIsNumeric()
		{
			//请先选择汽车系列 / 汽车品牌
			Assert.Equal("0", Common.ListCarSeries().Rows[0]["CarSeriesID"]);
			Assert.Equal(4, Common.ListCarSeries().Rows.Count);
			DataTable models = Common.ListCarModel(2);
			Assert.Equal("-1", models.Rows[0]["CarModelID"]);
			Assert.Equal("请选择", models.Rows[0]["CarModelName"]);
			Assert.Equal(3, models.Rows.Count);

			//新车购置价只能输入整数
			Assert.True(Common.IsNumeric("189800"));
			Assert.False(Common.IsNumeric(""));
			Assert.False(Common.IsNumeric("189800.5"));
			Assert.False(Common.IsNumeric("十万"));
			// 3000000000 is larger than Int32.MaxValue (2147483647) and is rejected, like empty
			// text, a decimal and a Chinese numeral.
			Assert.False(Common.IsNumeric("3000000000"));
		}

		[Fact]
		public void KeywordSearchWithNoMatchGivesAnEmptyTable()
		{
			DataSet found = Common.SearchCarModelType("奔驰");
			// No match still gives one table, not a null set or a set with no tables.
			Assert.Single(found.Tables);
			Assert.Empty(found.Tables[0].Rows);
		}
	}
}
