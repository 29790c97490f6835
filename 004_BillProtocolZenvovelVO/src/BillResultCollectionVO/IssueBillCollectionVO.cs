namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">发行仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class IssueBillCollectionVO : BillCollectionVO
	{
	}
}
