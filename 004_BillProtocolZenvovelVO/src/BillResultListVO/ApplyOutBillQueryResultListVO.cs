using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">出库申请查询响应List报文</para>
	/// </summary>
	public class ApplyOutBillQueryResultListVO
	{
		/// <summary>
		/// 出库申请集合
		/// </summary>
		private List<ApplyOutBillCollectionVO> REC;

		/// <summary>
		/// 出库申请信息
		/// </summary>
		public List<ApplyOutBillCollectionVO> ApplyOutBillInfoList
		{
			get { return REC; }
		}
	}
}
