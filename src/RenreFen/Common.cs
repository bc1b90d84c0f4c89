/*
 * Answers lookups and computes quotes from a DataSet read once from RenreFen.xml beside the
 * executable. Lookups filter a named table through a DataView and return a detached copy,
 * sometimes with a placeholder row first. beginQuote combines the InsureItem with rate rows from
 * the List and Company tables into one row per chosen company.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace RenreFen
{
	/// <summary>
	/// 数据查询与报价：数据取自程序目录下的 RenreFen.xml。
	/// </summary>
	public class Common
	{
		/// <summary>
		/// 最近一次报价的结果，每家所选保险公司一行。
		/// </summary>
		public static DataTable company;

		private static DataSet data;

		private static DataSet Data
		{
			get
			{
				if (data == null)
				{
					data = new DataSet();
					data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenreFen.xml"));
				}
				return data;
			}
		}

		private static DataTable Select(string table, string filter)
		{
			// ToTable copies the matching rows, so callers may add rows or columns without
			// touching the cached data; an empty filter keeps every row.
			return new DataView(Data.Tables[table], filter, "", DataViewRowState.CurrentRows).ToTable();
		}

		/// <summary>
		/// Puts a 请选择 placeholder at index 0 carrying the given id (0 for series, -1 for models),
		/// so it comes before the real entries.
		/// </summary>
		private static DataTable FirstRow(DataTable dt, string idColumn, int id, string nameColumn)
		{
			DataRow dr = dt.NewRow();
			dr[idColumn] = id;
			dr[nameColumn] = "请选择";
			dt.Rows.InsertAt(dr, 0);
			return dt;
		}

		private static DataSet ToDataSet(DataTable dt)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(dt);
			return ds;
		}

		#region 列表
		public static DataTable GetList(int type)
		{
			return Select("List", "type='" + type + "'");
		}

		public static DataTable GetlistCity()
		{
			return Select("City", "");
		}

		public static DataTable GetlistCompany()
		{
			return Select("Company", "");
		}
		#endregion

		#region 车型目录
		public static DataTable ListCarSeries()
		{
			return FirstRow(Select("CarSeries", ""), "CarSeriesID", 0, "CarSeriesName");
		}

		public static DataTable ListCarModel(int seriesId)
		{
			return FirstRow(Select("CarModel", "CarSeriesID='" + seriesId + "'"), "CarModelID", -1, "CarModelName");
		}

		public static DataTable GetlistCarModel(int modelId)
		{
			return Select("CarModelType", "CarModelID='" + modelId + "'");
		}

		public static DataTable GetlistCarSeat(string typeId)
		{
			DataTable dt = Select("CarModelType", "CarModelTypeID='" + typeId + "'");
			dt.Columns.Add("CarTypePrivilege");
			foreach (DataRow dr in dt.Rows)
			{
				// Copies each matching type's CarTypePrivilege from its CarModel row; Rows[0]
				// requires that model row to exist.
				dr["CarTypePrivilege"] = Select("CarModel", "CarModelID='" + dr["CarModelID"] + "'").Rows[0]["CarTypePrivilege"];
			}
			return dt;
		}

		public static DataSet SearchCarModelType(string keyword)
		{
			DataTable dt = Data.Tables["CarModelType"].Clone();
			foreach (DataRow dr in Data.Tables["CarModelType"].Rows)
			{
				if (dr["CarModelTypeName"].ToString().IndexOf(keyword) >= 0)
				{
					dt.ImportRow(dr);
				}
			}
			return ToDataSet(dt);
		}

		public static DataSet SearchCarSeries(string modelId)
		{
			DataTable model = Select("CarModel", "CarModelID='" + modelId + "'");
			return ToDataSet(Select("CarSeries", "CarSeriesID='" + model.Rows[0]["CarSeriesID"] + "'"));
		}

		public static DataSet SearchCarModel(string seriesId)
		{
			return ToDataSet(Select("CarModel", "CarSeriesID='" + seriesId + "'"));
		}
		#endregion

		public static bool IsNumeric(string text)
		{
			int value;
			return int.TryParse(text, out value);
		}

		#region 报价
		private static decimal Rate(string table, string filter)
		{
			DataTable dt = Select(table, filter);
			// A missing rate row counts as factor 1, so an unknown id leaves a premium unchanged
			// rather than failing.
			if (dt.Rows.Count == 0)
			{
				return 1;
			}
			return Convert.ToDecimal(dt.Rows[0]["rate"], CultureInfo.InvariantCulture);
		}

		private static decimal ListRate(int type, int id)
		{
			return Rate("List", "type='" + type + "' AND id='" + id + "'");
		}

		/// <summary>
		/// 一名指定驾驶员的系数：25岁以下、驾龄不足3年各 1.05，女士 0.95。
		/// </summary>
		private static decimal DriverRate(int birthYear, int cardYear, int sex)
		{
			decimal rate = 1;
			// Ages count calendar years only and ignore months; an age difference of 24, a licence
			// difference of 2 and sex 0 give 1.05 × 1.05 × 0.95 = 1.047375.
			if (DateTime.Today.Year - birthYear < 25)
			{
				rate *= 1.05M;
			}
			if (DateTime.Today.Year - cardYear < 3)
			{
				rate *= 1.05M;
			}
			if (sex == 0)
			{
				rate *= 0.95M;
			}
			return rate;
		}

		/// <summary>
		/// 按所选险种为所选的每家保险公司报价。
		/// </summary>
		public static DataTable beginQuote(InsureItem item)
		{
			DataTable dt = new DataTable("company");
			dt.Columns.Add("保险公司");
			dt.Columns.Add("商业险", typeof(decimal));
			dt.Columns.Add("交强险", typeof(decimal));
			dt.Columns.Add("合计", typeof(decimal));

			//标准保费
			decimal dsz = 0, clss = 0, rest = 0;
			// InsureDsz uses 0 as its off value, while the covers below use -1; dsz is simply the
			// looked-up rate value.
			if (item.InsureDsz > 0)
			{
				dsz = ListRate(11, item.InsureDsz);
			}
			if (item.InsureClss > -1)
			{
				// Example: 5 seats and InsureClss 100000 give 539 + 1280 = 1819, which is then
				// scaled by the List type 13 rate.
				clss = ((item.SeatCount < 6 ? 539 : 646) + item.InsureClss * 0.0128M) * ListRate(13, item.InsureClssJdmp);
			}
			if (item.InsureRyswBxe > -1)
			{
				rest += item.InsureRyswBxe * item.InsureRyswRysl * 0.0042M;
			}
			if (item.InsureBlpl > -1)
			{
				rest += item.NewPrice * ListRate(17, item.InsureBlpl);
			}
			if (item.InsureClzr > -1)
			{
				rest += item.InsureClzr * 0.0015M;
			}
			if (item.InsureClhh > -1)
			{
				rest += ListRate(23, item.InsureCshhBe);
			}
			if (item.InsureXzsb > -1)
			{
				rest += item.InsureXzsb * 0.0128M;
			}
			//不计免赔
			rest += dsz * ListRate(12, item.InsureDszBjmp) + clss * ListRate(14, item.InsureClssBjmp);

			//无赔款优待、防盗装置
			decimal factor = ListRate(8, item.CarGuard);
			if (item.InsureLog == 1)
			{
				// With InsureLog 1 the history factor depends on DangerLog: at 0 it comes from
				// List type 20 keyed by DangerNo, otherwise from type 6 keyed by DangerLog.
				factor *= item.DangerLog == 0 ? ListRate(20, item.DangerNo) : ListRate(6, item.DangerLog);
			}

			//交强险
			decimal jqx = 0;
			// JQX is fixed by seats: CarType 0 gives 950 or 1100; other types give 1000 up to 5
			// seats, 1130 up to 10, 1220 up to 20 and 1270 above that.
			if (item.IsHaveJQX && item.CarType == 0)
			{
				jqx = item.SeatCount < 6 ? 950 : 1100;
			}
			else if (item.IsHaveJQX)
			{
				jqx = item.SeatCount < 6 ? 1000 : item.SeatCount <= 10 ? 1130 : item.SeatCount <= 20 ? 1220 : 1270;
			}

			// Position in this array is the company id, so flag k is id k+1 in the Company table,
			// and reordering it changes which company each flag prices.
			bool[] chosen = { item.IsRm, item.IsTp, item.IsHa, item.IsPa, item.IsHt, item.IsZl, item.IsAb };
			for (int id = 1; id <= chosen.Length; id++)
			{
				if (!chosen[id - 1])
				{
					continue;
				}
				//车辆被盗：中保按 Rmzj 计
				decimal sum = dsz + clss + rest;
				if (item.InsureCldq > -1)
				{
					// Theft cover adds 120 plus 0.49% of a base, which is Rmzj for id 1 and
					// InsureCldq for every other id.
					sum += 120 + (id == 1 ? item.Rmzj : item.InsureCldq) * 0.0049M;
				}
				decimal rate = factor * Rate("Company", "id='" + id + "'");
				//华安、平安：指定驾驶员
				if ((id == 3 || id == 4) && (item.DriverCount == 1 || item.DriverCount == 2))
				{
					// For ids 3 and 4 with one or two named drivers, the larger driver factor is
					// kept and combined with a 0.9 discount, for example 0.9 × 1.047375 =
					// 0.9426375.
					decimal driver = DriverRate(item.MainYear, item.MainCardYear, item.MainSex);
					if (item.DriverCount == 2)
					{
						driver = Math.Max(driver, DriverRate(item.SecondYear, item.SecondCardYear, item.SecondSex));
					}
					rate *= 0.9M * driver;
				}
				//平安：前年投保平安且无出险
				if (id == 4 && (item.InsureCompany == 4 || item.InsureSecondCompany == 4) && item.BFlistDanagerNo == 0)
				{
					rate *= 0.95M;
				}
				// Rounds half away from zero to cents, for example 1000 × 0.9426375 = 942.6375,
				// which becomes 942.64.
				decimal business = Math.Round(sum * rate, 2, MidpointRounding.AwayFromZero);
				dt.Rows.Add(new object[] { Select("Company", "id='" + id + "'").Rows[0]["name"], business, jqx, business + jqx });
			}
			return dt;
		}
		#endregion
	}
}
