using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 委托查询服务: an incremental query; the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    public class AllOrderQueryService
    {
        /// <summary>
        /// 委托查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryAllOrderAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("委托查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryAllOrderState), stateVO);
        }

        /// <summary>
        /// 委托查询(强制刷新, 异步): after an order, asks up to Constans.TRYCOUNT times, Constans.TRYINTERVAL
        /// ms apart, until the server reports a change.
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        public void QueryMuchAllOrderAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("委托查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryAllOrderState), stateVO);
        }

        private void TryQueryAllOrderState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<OrderInfoCollectionVO> list = null;
                for (int i = 0; i < Constans.TRYCOUNT; i++)
                {
                    int newCount;
                    list = QueryAllOrder(out newCount);
                    if (list == null || newCount > 0)
                    {
                        break;
                    }
                    Thread.Sleep(Constans.TRYINTERVAL);
                }
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private void QueryAllOrderState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                int newCount;
                List<OrderInfoCollectionVO> list = QueryAllOrder(out newCount);
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        /// <summary>
        /// 委托查询
        /// </summary>
        /// <param name="newCount">返回包中的记录数</param>
        /// <returns>合并后的列表, null when the query failed</returns>
        private List<OrderInfoCollectionVO> QueryAllOrder(out int newCount)
        {
            newCount = 0;
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("委托查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            OrderQueryRequestVO reqVO = new OrderQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.UpdateTime = userData.OrderUpdateTime;
            OrderQueryResponseVO repVO = (OrderQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("委托查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("委托查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            lock (userData)
            {
                List<OrderInfoCollectionVO> newList = new List<OrderInfoCollectionVO>();
                if (repVO.ResultList != null && repVO.ResultList.OrderList != null)
                {
                    newList = repVO.ResultList.OrderList;
                }
                newCount = newList.Count;
                List<OrderInfoCollectionVO> list = CommonMethod.MergeList(
                    (List<OrderInfoCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()], newList,
                    x => x.OrderNO.ToString(), null);
                userData.HtDataInfo[EUserDataName.OrderData.ToString()] = list;
                userData.OrderUpdateTime = repVO.Result.UpdateTime;
                return list;
            }
        }
    }
}
