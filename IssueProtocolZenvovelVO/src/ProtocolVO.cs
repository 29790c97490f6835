namespace IssueProtocol.Zenvovel.VO
{
    /// <summary>
    /// XML command names of the issue (wholesale) trading server. The member name is sent as
    /// the REQ name attribute, so renaming a member changes the wire command.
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
        /// 条件单下单
        /// </summary>
        condition_order = 3,

        /// <summary>
        /// 条件单撤单
        /// </summary>
        condition_revoke = 4,

        /// <summary>
        /// 交易商信息查询
        /// </summary>
        firm_info = 5,

        /// <summary>
        /// 交易商资金汇总查询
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
        /// 委托查询
        /// </summary>
        my_order_query = 9,

        /// <summary>
        /// 委托下单
        /// </summary>
        orders = 10,

        /// <summary>
        /// 委托撤单
        /// </summary>
        order_wd = 11,

        /// <summary>
        /// 系统时间查询
        /// </summary>
        systime_query = 12,

        /// <summary>
        /// 系统状态查询
        /// </summary>
        sysstatus_query = 13,

        /// <summary>
        /// 成交查询
        /// </summary>
        trade_query = 14,

        /// <summary>
        /// 成交汇总查询
        /// </summary>
        tradesum_query = 15,

        /// <summary>
        /// 发行商品查询
        /// </summary>
        issue_commodity_query = 16,

        /// <summary>
        /// 撤销申购
        /// </summary>
        deletepurchase = 17,

        /// <summary>
        /// 交收申请
        /// </summary>
        delivery_apply = 18,

        /// <summary>
        /// 交收资金查询
        /// </summary>
        delivery_fund_apply = 19,

        /// <summary>
        /// 交收申请查询
        /// </summary>
        delivery_query = 20,

        /// <summary>
        /// 交收申请撤销
        /// </summary>
        delivery_revoke = 21,

        /// <summary>
        /// 交收确认
        /// </summary>
        delivery_sure = 22,

        /// <summary>
        /// 可交收持仓查询
        /// </summary>
        enable_delivery_query = 23,

        /// <summary>
        /// 可过户持仓查询
        /// </summary>
        enable_transfer_query = 24,

        /// <summary>
        /// 已选号码查询
        /// </summary>
        getselectnum_query = 25,

        /// <summary>
        /// 最大可申购数量查询
        /// </summary>
        purchase_maxqty_query = 26,

        /// <summary>
        /// 申购
        /// </summary>
        purchase = 27,

        /// <summary>
        /// 申购查询
        /// </summary>
        purchaseorder_query = 28,

        /// <summary>
        /// 申购中签查询
        /// </summary>
        purchasetrade_query = 29,

        /// <summary>
        /// 比例配售成交查询
        /// </summary>
        radiotrade_query = 30,

        /// <summary>
        /// 最大比例配售数量查询
        /// </summary>
        ratioassign_maxqty_query = 31,

        /// <summary>
        /// 比例配售查询
        /// </summary>
        ratioassign_query = 32,

        /// <summary>
        /// 比例配售确认
        /// </summary>
        ratioassign_sure = 33,

        /// <summary>
        /// 定向配售成交查询
        /// </summary>
        specassign_trade_query = 34,

        /// <summary>
        /// 提交选号
        /// </summary>
        submit_num = 35,

        /// <summary>
        /// 过户申请
        /// </summary>
        transfer_apply = 36,

        /// <summary>
        /// 过户资金查询
        /// </summary>
        transfer_fund_apply = 37,

        /// <summary>
        /// 过户申请查询
        /// </summary>
        transfer_query = 38,

        /// <summary>
        /// 过户申请撤销
        /// </summary>
        transfer_revoke = 39,

        /// <summary>
        /// 过户确认
        /// </summary>
        transfer_sure = 40,

        /// <summary>
        /// 托管申请
        /// </summary>
        trust_apply = 41,

        /// <summary>
        /// 可托管仓单查询
        /// </summary>
        trust_bill_query = 42,

        /// <summary>
        /// 托管申请查询
        /// </summary>
        trustapply_query = 43,

        /// <summary>
        /// 托管申请撤销
        /// </summary>
        trustapply_revoke = 44,

        /// <summary>
        /// 托管方案查询
        /// </summary>
        trustplan_query = 45,

        /// <summary>
        /// 申请验证码
        /// </summary>
        verifycode_apply = 46,

        /// <summary>
        /// 商品交收仓库查询
        /// </summary>
        commodity_warehouse_query = 47,

        /// <summary>
        /// 号码区间查询
        /// </summary>
        get_interval_num = 48,

        /// <summary>
        /// 可选号码查询
        /// </summary>
        get_labelled = 49,

        /// <summary>
        /// 定向配售委托查询
        /// </summary>
        specassign_order_query = 50,

        /// <summary>
        /// 可委托数量查询
        /// </summary>
        order_buysell_qty_query = 51,

        /// <summary>
        /// 再发行申购查询
        /// </summary>
        reissue_apply_query = 52,

        /// <summary>
        /// 再发行申购
        /// </summary>
        reissue_apply = 53,

        /// <summary>
        /// 再发行商品查询
        /// </summary>
        reissue_commodity_query = 54,

        /// <summary>
        /// 撤销再发行申购
        /// </summary>
        reissue_deletepurchase = 55,

        /// <summary>
        /// 再发行最大可申购数量查询
        /// </summary>
        reissue_purchase_maxqty_query = 56,

        /// <summary>
        /// 再发行成交查询
        /// </summary>
        reissue_trade_query = 57,

        /// <summary>
        /// 仓库查询
        /// </summary>
        warehouse_query = 58,
    }
}
