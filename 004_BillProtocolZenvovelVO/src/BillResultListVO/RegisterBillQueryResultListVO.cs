using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">注册仓单查询响应List报文</para>
	/// </summary>
	public class RegisterBillQueryResultListVO
	{
		/// <summary>
		/// 注册仓单集合
		/// </summary>
		private List<RegisterBillCollectionVO> REC;

		/// <summary>
		/// 注册仓单信息
		/// </summary>
		public List<RegisterBillCollectionVO> RegisterBillInfoList
		{
			get { return REC; }
		}
	}
}
