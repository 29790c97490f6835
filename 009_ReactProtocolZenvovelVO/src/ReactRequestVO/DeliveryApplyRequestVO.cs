/*
 * Builds a delivery_apply request that names a holding, a warehouse bill and a quantity within the
 * current user session. The setters turn the numeric inputs (holding number, quantity and session)
 * into decimal text, and the getters parse them back with StrToLong. The user ID and bill ID are
 * kept exactly as given. GetResponseVO pairs the request with DeliveryApplyResponseVO, and
 * ToString lists the tags U, SI, HN, BII and DQ in that order.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class DeliveryApplyRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// Every tag value is held as a string so that ToString can append it directly. Fields that
        /// were never set are null.
        /// </summary>
        private string U;
        private string HN;
        private string BII;
        private string DQ;
        private string SI;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.DeliveryApplyResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_apply.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            // HN, BII and DQ come after the session tag. An unset BillID appears as <BII></BII>
            // because null concatenates as empty.
            sb_Values.Append("<HN>" + HN + "</HN>");
            sb_Values.Append("<BII>" + BII + "</BII>");
            sb_Values.Append("<DQ>" + DQ + "</DQ>");
            return sb_Values.ToString();
        }

        /// <summary>
        /// 【U】 用户ID，字符串 M A R 32 用户在交易系统中的唯一标识，用户登录成功后会返回一个用户ID。
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// 【HN】持仓编号，64位整数长整数 M A R 22 用户指定要交货的持仓编号。
        /// </summary>
        public long HoldID
        {
            set { HN = value.ToString(); }
            // Round trip: setting HoldID to 123 stores "123", and the getter returns 123 through
            // StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(HN); }
        }

        /// <summary>
        /// 【BII】仓单编号，字符串 M A R 32 交货品种对应仓单编号。
        /// </summary>
        public string BillID
        {
            set { BII = value; }
            get { return BII; }
        }

        /// <summary>
        /// 【DQ】交货数量，64位长整数 M A R 22 
        /// </summary>
        public long DeliveryQty
        {
            // DeliveryQty is a long, so the type only allows whole quantities.
            set { DQ = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
