using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">拆单记录查询响应List报文</para>
	/// </summary>
	public class SpearateBillQueryResultListVO
	{
		/// <summary>
		/// 拆单记录集合
		/// </summary>
		private List<SpearateBillCollectionVO> REC;

		/// <summary>
		/// 拆单记录信息
		/// </summary>
		public List<SpearateBillCollectionVO> SpearateBillInfoList
		{
			get { return REC; }
		}
	}
}
