namespace BillView
{
    /// <summary>
    /// Every member is a compile-time constant, so each value is copied into any assembly that
    /// reads it; after changing one, rebuild those assemblies too, or they keep the old value. The
    /// two folder paths end in a slash, so a file name can be appended directly: CONFIGPATH +
    /// BillRectangleNAME gives "BillModule/Config/BillView.xml", and BillINIPATH + AVAILABLENAME
    /// gives "BillModule/Config/BillItems/AvailableBill.ini". BillINIPATH is a subfolder of
    /// CONFIGPATH. Every bill state has a NAME and KEY pair, and the file name is always the key
    /// plus ".ini". When you add a state, follow the same pattern. When you rename one half of a
    /// pair, rename the other so they still match.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// The constructor does nothing and the class holds no instance state. Read the constants
        /// through the type name; creating an instance gives access to nothing extra.
        /// </summary>
        public Constant()
        {
        }

        /// <summary>
        /// 按钮间距
        /// </summary>
        public const int BTNDISTANCE = 0;
        /// <summary>
        /// 票据矩形配置文件名称
        /// </summary>
        public const string BillRectangleNAME = "BillView.xml";
        /// <summary>
        /// 最小宽度
        /// </summary>
        public const int MINWIGHT = 80;
        /// <summary>
        /// 当前票据展示界面票据数量
        /// </summary>
        public const int PAGENUM = 40;
        /// <summary>
        /// 票据展示界面不同状态票据路径
        /// </summary>
        public const string BillINIPATH = "BillModule/Config/BillItems/";
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public const string CONFIGPATH = "BillModule/Config/";
        /// <summary>
        /// 资源文件名称
        /// </summary>
        public const string RESOURCE_CH_NAME = "Bill.ch";

        /// <summary>
        /// 待登记票据文件名称
        /// </summary>
        public const string UNREGISTERBILLNAME = "UnRegisterBill.ini";
        /// <summary>
        /// 待登记票据
        /// </summary>
        public const string UNREGISTERBILLKEY = "UnRegisterBill";

        /// <summary>
        /// 登记票据申请名称
        /// </summary>
        public const string REGISTERBILLAPPLYNAME = "RegisterBillApply.ini";
        /// <summary>
        /// 登记票据申请
        /// </summary>
        public const string REGISTERBILLKEY = "RegisterBillApply";

        /// <summary>
        /// 已出库票据名
        /// </summary>
        public const string ALREADOUTBILLNAME = "AlreadOutBill.ini";
        /// <summary>
        /// 已出库票据
        /// </summary>
        public const string ALREADOUTBILLKEY = "AlreadOutBill";

        /// <summary>
        /// 可用票据名称
        /// </summary>
        public const string AVAILABLENAME = "AvailableBill.ini";
        /// <summary>
        /// 可用票据
        /// </summary>
        public const string AVAILABLEKEY = "AvailableBill";

        /// <summary>
        /// 委付中名称
        /// </summary>
        public const string TRUSTEESHIIPBILLNAME = "TrusteeshipBill.ini";
        /// <summary>
        /// 委付中
        /// </summary>
        public const string TRUSTEESHIIPBILLKEY = "TrusteeshipBill";

        /// <summary>
        /// 融资中名称
        /// </summary>
        public const string FINANCINGNAME = "FinancingBill.ini";
        /// <summary>
        /// 融资中
        /// </summary>
        public const string FINANCINGKEY = "FinancingBill";

        /// <summary>
        /// 卖出回购票据名称
        /// </summary>
        public const string SELLBILLNAME = "SellBill.ini";
        /// <summary>
        /// 卖出回购票据
        /// </summary>
        public const string SELLBILLGKEY = "SellBill";

        /// <summary>
        /// 质押票据名称
        /// </summary>
        public const string DELIVERYNAME = "DeliveryBill.ini";
        /// <summary>
        /// 质押票据
        /// </summary>
        public const string DELIVERYKEY = "DeliveryBill";

        /// <summary>
        /// 仓储票据名称
        /// </summary>
        public const string STORAGEBILLNAME = "StorageBill.ini";
        /// <summary>
        /// 仓储票据
        /// </summary>
        public const string STORAGEBILLKEY = "StorageBill";

        /// <summary>
        /// 冻结文件名
        /// </summary>
        public const string FROZENNAME = "FrozenBill.ini";
        /// <summary>
        /// 冻结票据
        /// </summary>
        public const string FROZENKEY = "FrozenBill";
        /// <summary>
        /// 已拆分票据文件名
        /// </summary>
        public const string ALREADYNAME = "AlreadySplitBill.ini";
        /// <summary>
        /// 已拆分票据
        /// </summary>
        public const string ALREADYKEY = "AlreadySplitBill";
        /// <summary>
        /// 拆分票据申请文件名
        /// </summary>
        public const string SPLITBILLAPPLYNAME = "SplitBillApply.ini";
        /// <summary>
        /// 拆分票据申请
        /// </summary>
        public const string SPLITBILLAPPLYKEY = "SplitBillApply";
        /// <summary>
        /// 拆分票据失败文件名
        /// </summary>
        public const string SPLITBILLFAILUENAME = "SplitBillFailue.ini";
        /// <summary>
        /// 拆分票据失败
        /// </summary>
        public const string SPLITBILLFAILUEKEY = "SplitBillFailue";

        /// <summary>
        /// 出票票据文件名
        /// </summary>
        public const string OUTBILLNAME = "OutBill.ini";
        /// <summary>
        /// 出票票据
        /// </summary>
        public const string OUTBILLKEY = "OutBill";

        /// <summary>
        /// 出票申请票据文件名
        /// </summary>
        public const string OUTBILLAPPLYNAME = "OutBillApply.ini";
        /// <summary>
        /// 出票申请票据
        /// </summary>
        public const string OUTBILLAPPLYKEY = "OutBillApply";
        /// <summary>
        /// 保证金票据
        /// </summary>
        public const string GAGEDELIVERYNAME = "GageDeliveryBill.ini";
        /// <summary>
        /// 保证金票据
        /// </summary>
        public const string GAGEDELIVERYKEY = "GageDeliveryBill";
    }
}
