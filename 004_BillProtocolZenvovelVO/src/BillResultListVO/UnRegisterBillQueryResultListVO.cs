using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">未注册仓单查询响应List报文</para>
	/// </summary>
	public class UnRegisterBillQueryResultListVO
	{
		/// <summary>
		/// 未注册仓单集合
		/// </summary>
		private List<UnRegisterBillCollectionVO> REC;

		/// <summary>
		/// 未注册仓单信息
		/// </summary>
		public List<UnRegisterBillCollectionVO> UnRegisterBillInfoList
		{
			get { return REC; }
		}
	}
}
