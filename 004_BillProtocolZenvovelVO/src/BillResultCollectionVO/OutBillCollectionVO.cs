/*
 * Bill record with the outbound application number added. ToString puts that tag first, giving for
 * example <OAI>7</OAI><BII>12</BII> followed by the remaining base tags.
 */
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">已出库仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class OutBillCollectionVO : BillCollectionVO
	{
		private string OAI;//出库申请单号

		/// <summary>出库申请单号</summary>
		public long OutBillApplyID
		{
			get { return ConvertType.StrToLong(OAI); }
		}

		public override string ToString()
		{
			return "<OAI>" + OAI + "</OAI>" + base.ToString();
		}
	}
}
