using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">抵顶交收仓单查询响应List报文</para>
	/// </summary>
	public class GageDeliveryBillQueryResultListVO
	{
		/// <summary>
		/// 抵顶交收仓单集合
		/// </summary>
		private List<GageDeliveryBillCollectionVO> REC;

		/// <summary>
		/// 抵顶交收仓单信息
		/// </summary>
		public List<GageDeliveryBillCollectionVO> GageDeliveryBillInfoList
		{
			get { return REC; }
		}
	}
}
