namespace IssueService.Enum
{
    /// <summary>
    /// 数据对象名称枚举类；HtDataInfo 以成员名字符串为键
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 成交信息
        /// </summary>
        TradeData,
        /// <summary>
        /// 客户委托信息
        /// </summary>
        OrderData,
        /// <summary>
        /// 持仓汇总信息
        /// </summary>
        HoldSumData,
        /// <summary>
        /// 持仓明细
        /// </summary>
        HoldDetailData,
    }

    /// <summary>
    /// 委托状态；Accepted 与 OrderService 写入缓存的 1 相同
    /// </summary>
    public enum EOrderStatus
    {
        /// <summary>
        /// 已接收
        /// </summary>
        Accepted = 1,
    }
}
