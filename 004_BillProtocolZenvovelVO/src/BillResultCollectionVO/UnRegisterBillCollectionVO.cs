namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">未注册仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class UnRegisterBillCollectionVO : BillCollectionVO
	{
	}
}
