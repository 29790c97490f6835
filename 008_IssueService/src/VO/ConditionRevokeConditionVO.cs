/*
 * Names the conditional orders to cancel, as a list of order numbers, together with the customer
 * they belong to.
 */
using System;
using System.Collections.Generic;

namespace IssueService.VO
{
    /// <summary>
    /// 条件单撤单条件
    /// </summary>
    public class ConditionRevokeConditionVO
    {
        /// <summary>
        /// Has no initializer, so the list is null until set; the setter keeps the caller's list
        /// reference, so later changes to that list show through this property.
        /// </summary>
        private List<Int64> ORDER_NO;
        private string CUSTOMER_ID = string.Empty;

        /// <summary>
        /// 条件单号
        /// </summary>
        public List<Int64> ConditionOrderNo
        {
            get { return ORDER_NO; }
            set { ORDER_NO = value; }
        }

        /// <summary>
        /// 会员客户号
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }
    }
}
