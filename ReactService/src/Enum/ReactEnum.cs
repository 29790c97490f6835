namespace ReactService.Enum
{
    /// <summary>
    /// 买卖方向 (wire BS: 1 买, 2 卖). The window spells the two values in four ways; each
    /// spelling is an alias of the same value.
    /// </summary>
    public enum EBuySell
    {
        /// <summary>买</summary>
        Buy = 1,
        /// <summary>卖</summary>
        Sell = 2,
        EBuy = 1,
        ESell = 2,
        EBuySell_Buy = 1,
        EBuySell_Sell = 2,
        买 = 1,
        卖 = 2,
    }

    /// <summary>
    /// 交易类型: 1 市价, 2 指价 (resource ECloseTradeType{n}). The close dialogs list this enum with
    /// Enum.GetValues, so it holds exactly one name per value and no aliases.
    /// </summary>
    public enum ETradeType
    {
        /// <summary>市价</summary>
        Market = 1,
        /// <summary>指价</summary>
        Limit = 2,
    }

    /// <summary>
    /// 用户身份 (UserInfoVO.IdentityType): 0 客户/交易员, 1 会员. The window spells each value in
    /// several ways; each spelling is an alias.
    /// </summary>
    public enum EIdentity
    {
        /// <summary>客户(交易员)</summary>
        Firm = 0,
        FIRM = 0,
        EFirm = 0,
        Client = 0,
        EClient = 0,
        CUSTOMER = 0,
        Master = 0,
        NoMemberIdentity = 0,
        客户 = 0,
        交易员 = 0,
        /// <summary>会员</summary>
        Member = 1,
        MEMBER = 1,
        EMember = 1,
        MemberIdentity = 1,
        会员 = 1,
    }

    /// <summary>
    /// 与交易服务器的连接状态, kept by the services after each request.
    /// </summary>
    public enum EConnectStatus
    {
        /// <summary>连接正常</summary>
        Success = 0,
        /// <summary>没有应答</summary>
        Disconnect = 1,
    }

    /// <summary>
    /// 会员类型 (FirmFundsCollectionVO.MT: "C" 客户, "B" 会员).
    /// </summary>
    public enum MemberType
    {
        Customer = 0,
        Member = 1,
    }

    /// <summary>
    /// 委托状态 (OrderInfoCollectionVO.OS): 1 已委托, 4 部分成交.
    /// </summary>
    public enum EOrderInfoState
    {
        /// <summary>已委托</summary>
        Already = 1,
        /// <summary>部分成交</summary>
        SoftPart = 4,
    }

    /// <summary>
    /// 开平仓 (OrderInfoCollectionVO.OC): 1 开仓.
    /// </summary>
    public enum ESettleBasis
    {
        /// <summary>开仓</summary>
        No = 1,
    }

    /// <summary>
    /// 用户数据项 (keys of UserDataVO.HtDataInfo).
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>委托</summary>
        OrderData,
        /// <summary>持仓汇总</summary>
        HoldData,
        /// <summary>持仓明细</summary>
        HoldDetailData,
        /// <summary>成交</summary>
        TradeData,
    }
}
