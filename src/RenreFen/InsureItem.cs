/*
 * A plain field bag shared by all wizard pages and read by Common.beginQuote to price the quote.
 */
using System;

namespace RenreFen
{
	/// <summary>
	/// 投保信息：向导各页填写，报价时读取。
	/// </summary>
	public class InsureItem
	{
		//车辆 (Wizard2)
		public int Primary;
		public int Secondary;
		public int CarType;
		public decimal CarUseYear;
		public int CarCity;
		public int CarModel;
		public int CarModelType;
		/// <summary>
		/// beginQuote splits seat counts at under 6, up to 10 and up to 20.
		/// </summary>
		public int SeatCount;
		public decimal NewPrice;
		public int CarRegYear;
		public int CarRegMonth;
		public int InsureLog;
		public int DangerLog;
		public int DangerNo;
		public int BFlistDanagerNo;
		public int CarGuard;
		public int InsureCompany;
		public int InsureSecondCompany;
		public decimal ZjPrice;
		public decimal Rmzj;
		public int CarTypePrivilege;

		//保险公司与指定驾驶员 (Wizard3)
		public int DriverCount;
		public int MainYear;
		public int MainMonth;
		public int MainSex;
		public int MainCardYear;
		public int MainCardMonth;
		public int SecondYear;
		public int SecondMonth;
		public int SecondSex;
		public int SecondCardYear;
		public int SecondCardMonth;
		/// <summary>
		/// IsRm through IsAb map in order to Company ids 1 to 7.
		/// </summary>
		public bool IsRm;
		public bool IsTp;
		public bool IsHa;
		public bool IsPa;
		public bool IsHt;
		public bool IsZl;
		public bool IsAb;

		//险种 (Wizard4)
		public int InsureDsz;
		public int InsureDszBjmp;
		/// <summary>
		/// beginQuote treats -1 as not chosen for these cover fields; since ints start at 0, a
		/// cover counts as chosen unless -1 is written.
		/// </summary>
		public int InsureClss;
		public int InsureClssJdmp;
		public int InsureClssBjmp;
		public int InsureCldq;
		public int InsureRyswRysl;
		public int InsureRyswBxe;
		public int InsureBlpl;
		public int InsureClzr;
		public int InsureClhh;
		public int InsureCshhBe;
		public int InsureXzsb;
		public bool IsHaveJQX;
		public bool IsHaveBaseBjmp;
	}
}
