namespace ReactService
{
    /// <summary>
    /// 系统状态. The server's SS codes (2, 3, 7, 10) keep their numbers, because the window parses
    /// the number into this enum; the client-side states take numbers the server does not send.
    /// 0 (no status received yet) has no name, so a fresh window counts as trading.
    /// </summary>
    public enum ESystemStatus
    {
        /// <summary>闭市(非交易时间)</summary>
        NonTradeTime = 2,
        /// <summary>清算中</summary>
        ClearSql = 3,
        /// <summary>暂停交易(只显示行情)</summary>
        Display = 4,
        /// <summary>交易中</summary>
        SysTrade = 5,
        /// <summary>集合竞价(买卖申报)</summary>
        SysBuySell = 6,
        /// <summary>交易结束，成交点差已处理</summary>
        DEALDOT_AFTERHANDLE = 7,
        /// <summary>报价交易</summary>
        PriceTrade = 8,
        /// <summary>结算完成</summary>
        SettSql = 10,
        /// <summary>与交易服务器断开(客户端状态)</summary>
        REACTCONNECT_DOWN = 101,
        /// <summary>未登录(客户端状态)</summary>
        SS_NoLogin = 102,
        /// <summary>已退出(客户端状态)</summary>
        SS_Exit = 103,
    }
}
