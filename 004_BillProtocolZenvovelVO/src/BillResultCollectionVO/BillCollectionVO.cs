/*
 * Shared bill record for the warehouse-bill queries. Nine raw string fields are read through
 * properties, which convert BII to long, CQ to double and BT to short via ConvertType. ToString
 * writes the fields as tags in order. Several subclasses add nothing, while OutBillCollectionVO
 * and RegisterBillApplyCollectionVO add fields and wrap base.ToString with their own tags.
 */
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">仓单信息（响应中的一条REC），各仓单查询共用；字段由 CommunicateInterface 按元素名填写（含基类的私有字段）</para>
	/// </summary>
	public class BillCollectionVO
	{
		/// <summary>
		/// These fields are private, so subclasses reach them only through the properties and
		/// base.ToString.
		/// </summary>
		private string BII;//仓单号
		private string BN;//品种名称
		private string WI;//仓库编号
		private string CQ;//商品数量
		private string CU;//商品单位
		private string BT;//仓单类型
		private string WVI;//仓库凭证号
		private string CT;//创建时间
		private string UT;//最后修改时间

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
			get { return ConvertType.StrToDouble(CQ); }
		}

		/// <summary>商品单位</summary>
		public string CommodityUnit
		{
			get { return CU; }
		}

		/// <summary>仓单类型</summary>
		public short BillType
		{
			get { return ConvertType.StrToShort(BT); }
		}

		/// <summary>仓库凭证号</summary>
		public string WarehouseVoucherID
		{
			get { return WVI; }
		}

		/// <summary>创建时间</summary>
		public string CreateTime
		{
			get { return CT; }
		}

		/// <summary>最后修改时间</summary>
		public string UpdateTime
		{
			get { return UT; }
		}

		/// <summary>
		/// Subclasses build their output around this string, so changing its tag order also changes
		/// what they produce.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<BII>" + BII + "</BII>");
			sb.Append("<BN>" + BN + "</BN>");
			sb.Append("<WI>" + WI + "</WI>");
			sb.Append("<CQ>" + CQ + "</CQ>");
			sb.Append("<CU>" + CU + "</CU>");
			sb.Append("<BT>" + BT + "</BT>");
			sb.Append("<WVI>" + WVI + "</WVI>");
			sb.Append("<CT>" + CT + "</CT>");
			sb.Append("<UT>" + UT + "</UT>");
			return sb.ToString();
		}
	}
}
