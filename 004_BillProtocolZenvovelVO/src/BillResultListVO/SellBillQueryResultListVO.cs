using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">质押融资仓单查询响应List报文</para>
	/// </summary>
	public class SellBillQueryResultListVO
	{
		/// <summary>
		/// 质押融资仓单集合
		/// </summary>
		private List<SellBillCollectionVO> REC;

		/// <summary>
		/// 质押融资仓单信息
		/// </summary>
		public List<SellBillCollectionVO> SellBillInfoList
		{
			get { return REC; }
		}
	}
}
