using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">托管仓单查询响应List报文</para>
	/// </summary>
	public class TrusteeshipBillQueryResultListVO
	{
		/// <summary>
		/// 托管仓单集合
		/// </summary>
		private List<TrusteeshipBillCollectionVO> REC;

		/// <summary>
		/// 托管仓单信息
		/// </summary>
		public List<TrusteeshipBillCollectionVO> TrusteeshipBillInfoList
		{
			get { return REC; }
		}
	}
}
