using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">发行仓单查询响应List报文</para>
	/// </summary>
	public class IssueBillQueryResultListVO
	{
		/// <summary>
		/// 发行仓单集合
		/// </summary>
		private List<IssueBillCollectionVO> REC;

		/// <summary>
		/// 发行仓单信息
		/// </summary>
		public List<IssueBillCollectionVO> IssueBillInfoList
		{
			get { return REC; }
		}
	}
}
