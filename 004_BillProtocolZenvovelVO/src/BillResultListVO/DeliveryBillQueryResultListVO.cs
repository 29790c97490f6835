using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">交收仓单查询响应List报文</para>
	/// </summary>
	public class DeliveryBillQueryResultListVO
	{
		/// <summary>
		/// 交收仓单集合
		/// </summary>
		private List<DeliveryBillCollectionVO> REC;

		/// <summary>
		/// 交收仓单信息
		/// </summary>
		public List<DeliveryBillCollectionVO> DeliveryBillInfoList
		{
			get { return REC; }
		}
	}
}
