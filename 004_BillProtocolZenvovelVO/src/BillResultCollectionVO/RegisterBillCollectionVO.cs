namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">注册仓单(可用)信息（响应中的一条REC）</para>
	/// </summary>
	public class RegisterBillCollectionVO : BillCollectionVO
	{
	}
}
