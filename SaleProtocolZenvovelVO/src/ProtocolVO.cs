namespace SaleProtocol.Zenvovel.VO
{
    /// <summary>
    /// XML command names of the sale system. A request sends the member name as its protocol
    /// name, and its response uses the same member.
    /// </summary>
    public enum EProtocolName
    {
        /// <summary>
        /// 商品行情查询
        /// </summary>
        commdata_query = 0,

        /// <summary>
        /// 商品信息查询
        /// </summary>
        commodity_query = 1,

        /// <summary>
        /// 条件单查询
        /// </summary>
        condition_order_query = 2,

        /// <summary>
        /// 条件下单
        /// </summary>
        condition_order = 3,

        /// <summary>
        /// 条件单撤单
        /// </summary>
        condition_revoke = 4,

        /// <summary>
        /// 会员信息查询
        /// </summary>
        firm_info = 5,

        /// <summary>
        /// 会员资金汇总查询
        /// </summary>
        firmsum_info = 6,

        /// <summary>
        /// 持仓明细查询
        /// </summary>
        holddetail_query = 7,

        /// <summary>
        /// 持仓汇总查询
        /// </summary>
        hold_query = 8,

        /// <summary>
        /// 参考委托数量查询
        /// </summary>
        order_buysell_qty_query = 9,

        /// <summary>
        /// 委托下单
        /// </summary>
        orders = 10,

        /// <summary>
        /// 委托查询
        /// </summary>
        my_order_query = 11,

        /// <summary>
        /// 委托撤单
        /// </summary>
        order_wd = 12,

        /// <summary>
        /// 挂单明细查询
        /// </summary>
        pendingorder_query = 13,

        /// <summary>
        /// 卖方商品查询
        /// </summary>
        sellcommodity_query = 14,

        /// <summary>
        /// 系统时间查询
        /// </summary>
        systime_query = 15,

        /// <summary>
        /// 系统状态查询
        /// </summary>
        sysstatus_query = 16,

        /// <summary>
        /// 成交查询
        /// </summary>
        trade_query = 17,

        /// <summary>
        /// 成交汇总查询
        /// </summary>
        tradesum_query = 18,

        /// <summary>
        /// 二次发售申购查询
        /// </summary>
        resale_apply_query = 19,

        /// <summary>
        /// 二次发售申购
        /// </summary>
        resale_apply = 20,

        /// <summary>
        /// 二次发售商品查询
        /// </summary>
        resale_commodity_query = 21,

        /// <summary>
        /// 二次发售撤销申购
        /// </summary>
        resale_deletepurchase = 22,

        /// <summary>
        /// 二次发售最大申购量查询
        /// </summary>
        resale_purchase_maxqty_query = 23,

        /// <summary>
        /// 二次发售成交查询
        /// </summary>
        resale_trade_query = 24,

        /// <summary>
        /// 商品历史价格查询
        /// </summary>
        commodity_hisprice_query = 25,

        /// <summary>
        /// 发行商品查询
        /// </summary>
        sale_commodity_query = 26,

        /// <summary>
        /// 撤销申购
        /// </summary>
        deletepurchase = 27,

        /// <summary>
        /// 交收申请
        /// </summary>
        delivery_apply = 28,

        /// <summary>
        /// 交收资金查询
        /// </summary>
        delivery_fund_apply = 29,

        /// <summary>
        /// 交收申请查询
        /// </summary>
        delivery_query = 30,

        /// <summary>
        /// 交收申请撤销
        /// </summary>
        delivery_revoke = 31,

        /// <summary>
        /// 交收确认
        /// </summary>
        delivery_sure = 32,

        /// <summary>
        /// 可交收持仓查询
        /// </summary>
        enable_delivery_query = 33,

        /// <summary>
        /// 可过户持仓查询
        /// </summary>
        enable_transfer_query = 34,

        /// <summary>
        /// 已选号码查询
        /// </summary>
        getselectnum_query = 35,

        /// <summary>
        /// 最大申购量查询
        /// </summary>
        purchase_maxqty_query = 36,

        /// <summary>
        /// 发行申购
        /// </summary>
        purchase = 37,

        /// <summary>
        /// 发行申购查询
        /// </summary>
        purchaseorder_query = 38,

        /// <summary>
        /// 发行中签查询
        /// </summary>
        purchasetrade_query = 39,

        /// <summary>
        /// 比例配售成交查询
        /// </summary>
        radiotrade_query = 40,

        /// <summary>
        /// 比例配售最大数量查询
        /// </summary>
        ratioassign_maxqty_query = 41,

        /// <summary>
        /// 比例配售查询
        /// </summary>
        ratioassign_query = 42,

        /// <summary>
        /// 比例配售确认
        /// </summary>
        ratioassign_sure = 43,

        /// <summary>
        /// 定向配售成交查询
        /// </summary>
        specassign_trade_query = 44,

        /// <summary>
        /// 提交选号
        /// </summary>
        submit_num = 45,

        /// <summary>
        /// 过户申请
        /// </summary>
        transfer_apply = 46,

        /// <summary>
        /// 过户资金查询
        /// </summary>
        transfer_fund_apply = 47,

        /// <summary>
        /// 过户申请查询
        /// </summary>
        transfer_query = 48,

        /// <summary>
        /// 过户申请撤销
        /// </summary>
        transfer_revoke = 49,

        /// <summary>
        /// 过户确认
        /// </summary>
        transfer_sure = 50,

        /// <summary>
        /// 托管申请
        /// </summary>
        trust_apply = 51,

        /// <summary>
        /// 可托管仓单查询
        /// </summary>
        trust_bill_query = 52,

        /// <summary>
        /// 托管申请查询
        /// </summary>
        trustapply_query = 53,

        /// <summary>
        /// 托管申请撤销
        /// </summary>
        trustapply_revoke = 54,

        /// <summary>
        /// 托管计划查询
        /// </summary>
        trustplan_query = 55,

        /// <summary>
        /// 验证码申请
        /// </summary>
        verifycode_apply = 56,

        /// <summary>
        /// 商品交收仓库查询
        /// </summary>
        commodity_warehouse_query = 57,

        /// <summary>
        /// 取号码区间
        /// </summary>
        get_interval_num = 58,

        /// <summary>
        /// 取可选号码
        /// </summary>
        get_labelled = 59,

        /// <summary>
        /// 定向配售委托查询
        /// </summary>
        specassign_order_query = 60,

        /// <summary>
        /// 仓库查询
        /// </summary>
        warehouse_query = 61,
    }
}
