using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResultListVO
{
	/// <summary>
	/// <para xml:lang="zh">注册仓单申请查询响应List报文</para>
	/// </summary>
	public class RegisterBillApplyQueryResultListVO
	{
		/// <summary>
		/// 注册仓单申请集合
		/// </summary>
		private List<RegisterBillApplyCollectionVO> REC;

		/// <summary>
		/// 注册仓单申请信息
		/// </summary>
		public List<RegisterBillApplyCollectionVO> RegisterBillApplyInfoList
		{
			get { return REC; }
		}
	}
}
