namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">融资购回仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class FinancingBillCollectionVO : BillCollectionVO
	{
	}
}
