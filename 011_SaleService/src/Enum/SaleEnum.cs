using System;

namespace SaleService.Enum
{
    /// <summary>
    /// 终端维护状态 
    ///U：维护（强制禁止交易） 
    ///N：正常 
    ///F：冻结（禁止交易） 
    ///D：减仓（只允许平仓） 
    ///C：仅平仓
    /// </summary>
    public enum EMemberStatus
    {
        /// <summary>
        /// Member names are the single-letter status codes described above. Their ordinal values, 0
        /// to 4, are implicit.
        /// </summary>
        U,
        N,
        F,
        D,
        C
    }
    /// <summary>
    /// 客户端的状态
    /// </summary>
    public enum EClientStatus
    {
        /// <summary>
        /// Normal is 0, so an unset EClientStatus reads as Normal.
        /// </summary>
        Normal,
        ForbiddenTrade,
        Unmarketable,
    }
    /// <summary>
    /// 买卖方向
    /// </summary>
    public enum EBuySell
    {
        //买
        Buy = 1,
        //卖
        Sell = 2,
    }
    /// <summary>
    /// 委托类型 
    /// </summary>
    public enum ETradeType
    {
        //市价单
        ShiJiaDan = 1,
        //限价单
        XianJiaDan = 2,
    }
    /// <summary>
    /// 委托操作类型
    /// </summary>
    public enum ETradeOperateType
    {
        //交易客户
        UserOrder = 1,
        //代录委托
        TelOrder = 2,
        //系统卖委托
        SystemOrder3 = 3,
        //系统买委托
        SystemOrder4 = 4,
        //系统反向委托
        SystemOrder5 = 5,
        //保证金不足取消，补足后转入
        SystemOrder6 = 6,
        //代录买委托
        TelOrder7 = 7
    }
    /// <summary>
    /// 减平仓方式
    /// </summary>
    public enum ECloseMode
    {
        /// <summary>
        /// The values start at 1, so default(ECloseMode) is 0 and matches no member.
        /// </summary>
        UnSpecific = 1,
        Specific = 2,
    }
    /// <summary>
    /// 交易成交方式
    /// </summary>
    public enum ETradeDealType
    {
        //市价成交，一次补齐
        ShiJiaDeal1 = 1,
        //市价成交，限时补齐
        ShiJiaDeal2 = 2,
        //市价成交，循环补齐
        ShiJiaDeal3 = 3,
        //系统减平仓
        SystemClose = 4,
        //手工风险处理
        ManualClose = 5,
        //限价成交，一次补齐
        ZhiJiaDeal6 = 6,
        //限价成交，循环补齐
        ZhiJiaDeal7 = 7
    }
    /// <summary>
    /// IP台认证的状态
    /// </summary>
    public enum EConnectStatus
    {
        //连接保持正常
        Connect = 0,
        //连接中断
        QZDisconnect = 1,
        //断开状态
        Disconnect = 2,
        //超时
        TimeOut = 3,
    }
    /// <summary>
    /// 委托信息状态
    /// </summary>
    public enum EOrderInfoState
    {
        //已委托
        HasCommissioned = 1,
        //部分成交
        HasBeenTransacted = 2,
        //完全成交
        HasAllTraded = 3,
        //部分撤单
        HasCancellation = 4,
        //已撤单
        HasCancel = 5
    }
    /// <summary>
    /// 数据对象名称枚举类
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 品种列表信息
        /// </summary>
        CommodityInfo,
        /// <summary>
        /// 商品信息
        /// </summary>
        CommodityData,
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
    /// 撤单类型
    /// </summary>
    public enum EWithdrawLossProfitType
    {
        /// <summary>
        /// Values start at 1, so 0 matches no member.
        /// </summary>
        WithdrawLoss = 1,
        WithdrawProfit = 2,
        /// <summary>
        /// 3 equals 1 | 2 numerically and covers both loss and profit.
        /// </summary>
        WithdrawLossProfit = 3
    }   
    /// <summary>
    /// 状态栏类型
    /// </summary>
    public enum EStatusBarType
    {
        /// <summary>
        /// Message is 0 and so is the default value; None is last at 4, not 0.
        /// </summary>
        Message,
        Warning,
        Error,
        Success,
        None
    }
    /// <summary>
    /// 交收基准
    /// </summary>
    public enum ESettleBasis
    {
        //1交收基准为“开仓价”按【开仓价】结算
        Open = 1,
        //2交收基准为“平仓价”按【平仓价】 
        Close = 2,
    }
    /// <summary>
    /// 参与身份
    /// </summary>
    public enum EIdentity
    {
        /// <summary>
        /// Client is 0, so an unset EIdentity reads as Client.
        /// </summary>
        Client = 0,
        Member = 1
    }
     /// <summary>
    /// 会员类型
    /// </summary>
    public enum MemberType
    {
        //商品帐户
        C = 0,
        //银行帐户
        B = 1,
    }
     /// <summary>
     /// 系统状态
     /// </summary>
    public enum ESystemStatus
    {
        /// <summary>
        /// 初始化完成
        /// </summary>
        InitializationComplete = 0,
        /// <summary>
        /// 结算中
        /// </summary>
        Settling = 2,
        /// <summary>
        /// 结算完成
        /// </summary>
        SettlementComplete = 3,
        /// <summary>
        /// 交易暂停
        /// </summary>
        TradePause = 4,
        /// <summary>
        /// 交易中
        /// </summary>
        Trading = 5,
        /// <summary>
        /// 休息
        /// </summary>
        Rest = 6,
        /// <summary>
        /// 交易结束
        /// </summary>
        TradeClosed = 7,
    }
    /// <summary>
    /// 委托状态（委托缓存中的状态，与EOrderInfoState同值）
    /// </summary>
    public enum EOrderState
    {
        //已接收
        已接收 = 1,
    }
    /// <summary>
    /// 数据表中使用的枚举
    /// </summary>
    public class DataTableEnum
    {
        /// <summary>
        /// 委托数据状态，与EOrderState同值
        /// </summary>
        public enum OrderDataStatus
        {
            //等待成交（已接收）
            Waiting = 1,
        }
    }
}
