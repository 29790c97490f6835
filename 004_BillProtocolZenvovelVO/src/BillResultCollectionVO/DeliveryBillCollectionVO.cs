namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
	/// <summary>
	/// <para xml:lang="zh">交收仓单信息（响应中的一条REC）</para>
	/// </summary>
	public class DeliveryBillCollectionVO : BillCollectionVO
	{
	}
}
