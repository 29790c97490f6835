namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">质押融资仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class SellBillCollectionVO : BillCollectionVO
	{
	}
}
