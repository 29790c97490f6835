/*
 * Gathers what an out-of-storage request for one bill needs: the bill number, who collects the
 * goods and their ID number, how the goods leave, and the address, post code and phone for
 * collection or delivery.
 */
namespace BillService.VO
{
    /// <summary>
    /// 仓单出库申请条件
    /// </summary>
    public class OutBillConditionVO
    {
        private long billID;

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BillID
        {
            get { return billID; }
            set { billID = value; }
        }

        /// <summary>
        /// None of the string fields in this class has an initializer, so each stays null until
        /// set, unlike the IssueService conditions, whose strings start as empty strings.
        /// </summary>
        private string userName;

        /// <summary>
        /// 提货人
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string userIDNO;

        /// <summary>
        /// 提货人身份证号（明文，请求VO加密后发送）
        /// </summary>
        public string UserIDNO
        {
            get { return userIDNO; }
            set { userIDNO = value; }
        }

        /// <summary>
        /// Kept as a raw short code; the valid codes for the way goods leave are not defined in
        /// this class.
        /// </summary>
        private short outBillType;

        /// <summary>
        /// 出库方式
        /// </summary>
        public short OutBillType
        {
            get { return outBillType; }
            set { outBillType = value; }
        }

        private string takeGoodsAddress;

        /// <summary>
        /// 提货地址
        /// </summary>
        public string TakeGoodsAddress
        {
            get { return takeGoodsAddress; }
            set { takeGoodsAddress = value; }
        }

        private string postCode;

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        private string telPhone;

        /// <summary>
        /// 联系电话（明文，请求VO加密后发送）
        /// </summary>
        public string TelPhone
        {
            get { return telPhone; }
            set { telPhone = value; }
        }
    }
}
