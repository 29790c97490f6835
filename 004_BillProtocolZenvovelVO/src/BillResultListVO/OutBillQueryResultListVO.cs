using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">已出库仓单查询响应List报文</para>
	/// </summary>
	public class OutBillQueryResultListVO
	{
		/// <summary>
		/// 已出库仓单集合
		/// </summary>
		private List<OutBillCollectionVO> REC;

		/// <summary>
		/// 已出库仓单信息
		/// </summary>
		public List<OutBillCollectionVO> OutBillInfoVOInfoList
		{
			get { return REC; }
		}
	}
}
