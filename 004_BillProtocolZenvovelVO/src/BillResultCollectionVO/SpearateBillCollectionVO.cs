/*
 * One bill split record from a reply; this is a standalone class, not a BillCollectionVO subclass.
 * Eight private string fields keep the values as received. Properties use ConvertType to turn the
 * three IDs into long, the split quantity into double and the state into short, and ToString
 * writes the raw strings as tags.
 */
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">拆单记录信息（响应中的一条REC）</para>
	/// </summary>
	public class SpearateBillCollectionVO
	{
		/// <summary>
		/// These fields have no setters here, so their values are filled from outside the class.
		/// Each field name doubles as its tag in ToString.
		/// </summary>
		private string SBI;//拆单编号
		private string BII;//仓单号
		private string NBI;//拆出的新仓单号
		private string BN;//品种名称
		private string SBQ;//拆出数量
		private string CU;//商品单位
		private string BS;//拆单状态
		private string CT;//创建时间

		/// <summary>拆单编号</summary>
		public long SpearateBillID
		{
			get { return ConvertType.StrToLong(SBI); }
		}

		/// <summary>仓单号</summary>
		public long BillID
		{
			get { return ConvertType.StrToLong(BII); }
		}

		/// <summary>拆出的新仓单号</summary>
		public long NewBillID
		{
			get { return ConvertType.StrToLong(NBI); }
		}

		/// <summary>品种名称</summary>
		public string BreedName
		{
			get { return BN; }
		}

		/// <summary>拆出数量</summary>
		public double SplitBillQty
		{
			get { return ConvertType.StrToDouble(SBQ); }
		}

		/// <summary>商品单位</summary>
		public string CommodityUnit
		{
			get { return CU; }
		}

		/// <summary>拆单状态</summary>
		public short BillState
		{
			get { return ConvertType.StrToShort(BS); }
		}

		/// <summary>创建时间</summary>
		public string CreateTime
		{
			get { return CT; }
		}

		/// <summary>
		/// Raw strings are written, not the parsed values, so a null SBQ gives
		/// &lt;SBQ&gt;&lt;/SBQ&gt;.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<SBI>" + SBI + "</SBI>");
			sb.Append("<BII>" + BII + "</BII>");
			sb.Append("<NBI>" + NBI + "</NBI>");
			sb.Append("<BN>" + BN + "</BN>");
			sb.Append("<SBQ>" + SBQ + "</SBQ>");
			sb.Append("<CU>" + CU + "</CU>");
			sb.Append("<BS>" + BS + "</BS>");
			sb.Append("<CT>" + CT + "</CT>");
			return sb.ToString();
		}
	}
}
