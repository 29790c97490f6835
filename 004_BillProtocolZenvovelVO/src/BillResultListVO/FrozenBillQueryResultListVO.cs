using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">冻结仓单查询响应List报文</para>
	/// </summary>
	public class FrozenBillQueryResultListVO
	{
		/// <summary>
		/// 冻结仓单集合
		/// </summary>
		private List<FrozenBillCollectionVO> REC;

		/// <summary>
		/// 冻结仓单信息
		/// </summary>
		public List<FrozenBillCollectionVO> FrozenBillInfoList
		{
			get { return REC; }
		}
	}
}
