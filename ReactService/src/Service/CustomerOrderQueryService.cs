/*
 * Queries customer orders on a background request, stores them in CustomerOrderCollectionHandle as
 * a dictionary keyed by commodity ID and returns the list from the reply. When the query gives no
 * list, it returns null and stores nothing.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 会员报单查询服务
    /// </summary>
    public class CustomerOrderQueryService
    {
        /// <summary>
        /// 会员报单查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryCustomerOrderByAsync(CustomerOrderQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("会员报单查询异步出错，参数{0}值为空", conditionVO, callback, QueryCustomerOrder);
        }

        private List<CustomerOrderCollectionVO> QueryCustomerOrder(CustomerOrderQueryConditionVO conditionVO)
        {
            // The two selectors pick out the reply's Result and its CustomerOrderQueryList; for a
            // reply without ResultList, the list selector gives null.
            List<CustomerOrderCollectionVO> list = ServiceRequest.QueryList<CustomerOrderQueryResponseVO, CustomerOrderCollectionVO>("会员报单查询", userInfo =>
            {
                CustomerOrderQueryRequestVO reqVO = new CustomerOrderQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.CustomerOrderQueryList);
            if (list == null)
            {
                return null;
            }
            Dictionary<string, CustomerOrderCollectionVO> customerOrderCollection = new Dictionary<string, CustomerOrderCollectionVO>();
            foreach (CustomerOrderCollectionVO customerOrder in list)
            {
                // With several rows for one commodity, only the last stays in the dictionary,
                // though the returned list keeps them all.
                customerOrderCollection[customerOrder.CommodityID] = customerOrder;
            }
            CustomerOrderCollectionHandle.CustomerOrderCollectionAdd(customerOrderCollection);
            return list;
        }
    }
}
