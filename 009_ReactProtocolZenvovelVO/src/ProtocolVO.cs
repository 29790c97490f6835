using CommunicateInterface.Zenvovel.VO.BinaryVO;

namespace ReactProtocol.Zenvovel.VO
{
    using System;

    /// <summary>
    /// Enum:二进制协议名
    /// </summary>
    public enum EBinaryName
    {

        /// <summary>
        /// 系统查询时间
        /// </summary>
        sys_time_query = 2,

        /// <summary>
        /// 消息公告查询
        /// </summary>
        c_d_q_m = 3,

        /// <summary>
        /// 商品档期查询-》查询商品的基本信息
        /// </summary>
        c_d_q = 1,
    }

    /// <summary>
    /// XML command names. Requests send the member name as text through ToString, so renaming a
    /// member changes the wire command, while the numeric values are not used for that.
    /// </summary>
    public enum EProtocolName
    {
        /// <summary>
        /// 签约会员信息
        /// </summary>
        firm_info = 0,

        /// <summary>
        /// 委托下单
        /// </summary>
        orders = 1,

        /// <summary>
        /// 平仓下单
        /// </summary>
        orderx = 2,

        /// <summary>
        /// 委托撤单
        /// </summary>
        order_wd = 3,

        /// <summary>
        /// 查询委托
        /// </summary>
        my_order_query = 4,

        /// <summary>
        /// 成交查询
        /// </summary>
        trade_query = 5,

        /// <summary>
        /// 根据大类查询持仓
        /// </summary>
        hold_query = 6,

        /// <summary>
        /// 持仓栏细查询
        /// </summary>
        holddetail_query = 7,

        /// <summary>
        /// 商品档期查询-》查询商品的实时价格/委托单
        /// </summary>
        commodity_query = 8,

        /// <summary>
        /// 设置止盈止损
        /// </summary>
        set_loss_profit = 9,

        /// <summary>
        /// 撤销止盈止损
        /// </summary>
        withdraw_loss_profit = 10,

        /// <summary>
        /// 账户资金信息
        /// </summary>
        firmfunds_info = 11,

        /// <summary>
        /// 会员报单查询
        /// </summary>
        customer_order_query = 12,

        /// <summary>
        /// 其他会员状态查询
        /// </summary>
        otherfirm_query = 13,

        /// <summary>
        /// 会员持仓汇总信息查询
        /// </summary>
        firmhold_sum = 14,

        /// <summary>
        /// 系统状态查询
        /// </summary>
        sysstatus_query = 15,

		/// <summary>
		/// 现货挂单查询
		/// </summary>
		spot_pendingorder_query = 16,

        /// <summary>
        /// 延后交收信息查询
        /// </summary>
        delivery_query = 17,

        /// <summary>
        /// 延后交收申请
        /// </summary>
        delivery_apply = 18,

        /// <summary>
        /// 延后交收取消申请
        /// </summary>
        delivery_withdraw = 19,

        /// <summary>
        /// 交收账单查询
        /// </summary>
        delivery_bill_query = 20,

        /// <summary>
        /// 打款
        /// </summary>
        payment = 21,

		/// <summary>
		/// 现货交收
		/// </summary>
		spot_delivery_apply = 22,
    }
}
