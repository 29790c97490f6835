/*
 * One outbound application record from a reply. Thirteen private string fields keep the values as
 * received, and read-only properties hand them out through ConvertType: the ID fields as long,
 * quantity and fee as double, and delivery type and status as short. ToString writes the raw
 * strings back as tags in field order.
 */
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">出库申请信息（响应中的一条REC）</para>
	/// </summary>
	public class ApplyOutBillCollectionVO
	{
		/// <summary>
		/// These fields have no setters here, so they are filled from outside the class. Each
		/// field's name is also its tag in ToString.
		/// </summary>
		private string OAI;//出库申请单号
		private string BII;//仓单号
		private string BN;//品种名称
		private string WI;//仓库编号
		private string CQ;//商品数量
		private string CU;//商品单位
		private string DP;//提货人
		private string OAT;//出库方式
		private string DA;//提货地址
		private string PC;//邮编
		private string DF;//提货/配送费用
		private string AS;//申请状态
		private string CT;//创建时间

		/// <summary>出库申请单号</summary>
		public long OutBillApplyID
		{
			get { return ConvertType.StrToLong(OAI); }
		}

		/// <summary>仓单号</summary>
		public long BillID
		{
			get { return ConvertType.StrToLong(BII); }
		}

		/// <summary>品种名称</summary>
		public string BreedName
		{
			get { return BN; }
		}

		/// <summary>仓库编号</summary>
		public string WarehouseID
		{
			get { return WI; }
		}

		/// <summary>商品数量</summary>
		public double CommodityQty
		{
			// Converted on each read and not cached. A value ConvertType cannot parse still
			// appears unchanged in ToString.
			get { return ConvertType.StrToDouble(CQ); }
		}

		/// <summary>商品单位</summary>
		public string CommodityUnit
		{
			get { return CU; }
		}

		/// <summary>提货人</summary>
		public string UserName
		{
			get { return DP; }
		}

		/// <summary>出库方式</summary>
		public short OutBillType
		{
			get { return ConvertType.StrToShort(OAT); }
		}

		/// <summary>提货地址</summary>
		public string TakeGoodsAddress
		{
			get { return DA; }
		}

		/// <summary>邮编</summary>
		public string PostCode
		{
			get { return PC; }
		}

		/// <summary>提货/配送费用</summary>
		public double DispatchFee
		{
			get { return ConvertType.StrToDouble(DF); }
		}

		/// <summary>申请状态</summary>
		public short ApplyStatus
		{
			get { return ConvertType.StrToShort(AS); }
		}

		/// <summary>创建时间</summary>
		public string CreateTime
		{
			get { return CT; }
		}

		/// <summary>
		/// Writes the raw strings rather than the converted values, so a CQ of "10.50" stays
		/// "10.50" instead of becoming 10.5. A null field gives an empty tag pair.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<OAI>" + OAI + "</OAI>");
			sb.Append("<BII>" + BII + "</BII>");
			sb.Append("<BN>" + BN + "</BN>");
			sb.Append("<WI>" + WI + "</WI>");
			sb.Append("<CQ>" + CQ + "</CQ>");
			sb.Append("<CU>" + CU + "</CU>");
			sb.Append("<DP>" + DP + "</DP>");
			sb.Append("<OAT>" + OAT + "</OAT>");
			sb.Append("<DA>" + DA + "</DA>");
			sb.Append("<PC>" + PC + "</PC>");
			sb.Append("<DF>" + DF + "</DF>");
			sb.Append("<AS>" + AS + "</AS>");
			sb.Append("<CT>" + CT + "</CT>");
			return sb.ToString();
		}
	}
}
