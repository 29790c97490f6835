namespace ReactTradeView
{
    /// <summary>
    /// 主窗口选项卡序号（tabControlEx1.SelectedIndex）。Much* 为交易后强制刷新时使用的同一序号；
    /// 会员用户没有交收申请页，F10 预警页的序号为 MemberAlert，交易员的 F9 交收申请页也是该序号。
    /// </summary>
    public enum EMainControlName
    {
        OpenRec = 0,
        DealRec = 1,
        DealDetail = 2,
        HoldRec = 3,
        HoldAverage = 4,
        CustomerAccount = 5,
        CommodityInfo = 6,
        MemberAlert = 7,
        FirmAlert = 8,

        MuchOpenRec = 0,
        MuchDealRec = 1,
        MuchDealDetail = 2,
        MuchHold = 3,
        MuchHoldAverage = 4,
        MuchAccount = 5
    }

    /// <summary>
    /// 表格列显示类型（ColItemInfoVO.DisplayType）
    /// </summary>
    public enum DataGridViewColumnType
    {
        /// <summary>
        /// 显示，可在菜单中选择
        /// </summary>
        Display_IsVisibleChoose = 0,

        /// <summary>
        /// 隐藏，不在菜单中列出
        /// </summary>
        Undisplay_IsInvisible = 2
    }
}
