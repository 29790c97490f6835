namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">抵顶交收仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class GageDeliveryBillCollectionVO : BillCollectionVO
	{
	}
}
