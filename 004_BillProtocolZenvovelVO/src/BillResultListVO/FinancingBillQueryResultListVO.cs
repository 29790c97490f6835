using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">融资购回仓单查询响应List报文</para>
	/// </summary>
	public class FinancingBillQueryResultListVO
	{
		/// <summary>
		/// 融资购回仓单集合
		/// </summary>
		private List<FinancingBillCollectionVO> REC;

		/// <summary>
		/// 融资购回仓单信息
		/// </summary>
		public List<FinancingBillCollectionVO> FinancingBillInfoList
		{
			get { return REC; }
		}
	}
}
