namespace BillProtocol.Zenvovel.VO
{
    /// <summary>
    /// XML command names. Requests send the member name as text through ToString, so the member
    /// name is the wire command.
    /// </summary>
    public enum EProtocolName
    {
        /// <summary>
        /// 出库申请查询
        /// </summary>
        applyout_bill_query = 0,

        /// <summary>
        /// 确认提货/配送费用
        /// </summary>
        confirm_dispatchfee = 1,

        /// <summary>
        /// 交收仓单查询
        /// </summary>
        delivery_bill_query = 2,

        /// <summary>
        /// 融资购回仓单查询
        /// </summary>
        financing_bill_query = 3,

        /// <summary>
        /// 冻结仓单查询
        /// </summary>
        frozen_bill_query = 4,

        /// <summary>
        /// 抵顶交收仓单查询
        /// </summary>
        gage_delivery_bill_query = 5,

        /// <summary>
        /// 仓单分割数选项数量
        /// </summary>
        get_interval_num = 6,

        /// <summary>
        /// 区间所有可用选号
        /// </summary>
        get_labelled = 7,

        /// <summary>
        /// 查询所选号
        /// </summary>
        getselectnum_query = 8,

        /// <summary>
        /// 发行仓单查询
        /// </summary>
        issue_bill_query = 9,

        /// <summary>
        /// 注销仓单
        /// </summary>
        logout_bill = 10,

        /// <summary>
        /// 撤销出库申请
        /// </summary>
        logoutout_bill = 11,

        /// <summary>
        /// 已出库仓单查询
        /// </summary>
        outbill_query = 12,

        /// <summary>
        /// 出库申请
        /// </summary>
        out_bill = 13,

        /// <summary>
        /// 注册仓单申请查询
        /// </summary>
        register_bill_apply_query = 14,

        /// <summary>
        /// 注册仓单查询
        /// </summary>
        register_bill_query = 15,

        /// <summary>
        /// 仓单注册
        /// </summary>
        register_bill = 16,

        /// <summary>
        /// 质押融资仓单查询
        /// </summary>
        sell_bill_query = 17,

        /// <summary>
        /// 拆单查询
        /// </summary>
        separate_bill_query = 18,

        /// <summary>
        /// 拆单
        /// </summary>
        separate_bill = 19,

        /// <summary>
        /// 系统时间查询
        /// </summary>
        systime_query = 20,

        /// <summary>
        /// 托管仓单查询
        /// </summary>
        trusteeship_bill_query = 21,

        /// <summary>
        /// 未注册仓单查询
        /// </summary>
        unregister_bill_query = 22,
    }
}
