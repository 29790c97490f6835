/*
 * Carries a list of order numbers and a customer ID as a revoke condition. Both fields start null,
 * so callers must assign the list before reading or iterating it.
 */
using System;
using System.Collections.Generic;

namespace SaleService.VO
{
    public class ConditionRevokeConditionVO
    {
        private List<Int64> ORDER_NO;

        private string CUSTOMER_ID;
        public ConditionRevokeConditionVO() { }

        public List<Int64> ConditionOrderNo
        {
            set { this.ORDER_NO = value; }
            get { return ORDER_NO; }
        }
        /// <summary>
        /// 会员客户号
        /// </summary>
        public string CustomerID{
            get{return CUSTOMER_ID;}
            set{CUSTOMER_ID = value;}
        }
        
    }
}
