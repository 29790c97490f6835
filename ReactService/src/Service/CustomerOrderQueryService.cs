using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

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
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员报单查询异步出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员报单查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCustomerOrderState), stateVO);
        }

        private void QueryCustomerOrderState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<CustomerOrderCollectionVO> result = QueryCustomerOrder((CustomerOrderQueryConditionVO)state.RequestCondition);
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<CustomerOrderCollectionVO> QueryCustomerOrder(CustomerOrderQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员报单查询出错，用户信息为空");
                return null;
            }
            CustomerOrderQueryRequestVO reqVO = new CustomerOrderQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = conditionVO.CommodityID;
            CustomerOrderQueryResponseVO repVO = (CustomerOrderQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员报单查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("会员报单查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<CustomerOrderCollectionVO> list = new List<CustomerOrderCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.CustomerOrderQueryList != null)
            {
                list = repVO.ResultList.CustomerOrderQueryList;
            }
            Dictionary<string, CustomerOrderCollectionVO> customerOrderCollection = new Dictionary<string, CustomerOrderCollectionVO>();
            foreach (CustomerOrderCollectionVO customerOrder in list)
            {
                customerOrderCollection[customerOrder.CommodityID] = customerOrder;
            }
            CustomerOrderCollectionHandle.CustomerOrderCollectionAdd(customerOrderCollection);
            return list;
        }
    }
}
