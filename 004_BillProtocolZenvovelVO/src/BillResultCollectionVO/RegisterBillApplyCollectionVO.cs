/*
 * Bill record plus application status and message. ApplyStatus converts AS to short on each read,
 * and ToString appends the AS and AM tags after all the base tags.
 */
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">注册仓单申请信息（响应中的一条REC）</para>
	/// </summary>
	public class RegisterBillApplyCollectionVO : BillCollectionVO
	{
		private string AS;//申请状态
		private string AM;//申请说明

		/// <summary>申请状态</summary>
		public short ApplyStatus
		{
			get { return ConvertType.StrToShort(AS); }
		}

		/// <summary>申请说明</summary>
		public string ApplyMessage
		{
			get { return AM; }
		}

		public override string ToString()
		{
			return base.ToString() + "<AS>" + AS + "</AS>" + "<AM>" + AM + "</AM>";
		}
	}
}
