/*
 * Fetches condition orders with filter, sort and paging fields, either synchronously or on a pool
 * thread with a callback, through the "IssueTrader" communicator. Unlike the market-data and
 * commodity queries, the private query reports every failure by throwing, and the public paths
 * turn those exceptions into an empty list after logging. Bad arguments throw ArgumentException on
 * the caller's thread in both public methods. The request's update time and page number depend on
 * the requested page and on the update time stored in the user data held by IssueMemoryData.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service

{
    /// <summary>
    /// 条件下单查询服务类
    /// </summary>
    public class ConditionOrderQueryService
    {
        /// <summary>
        /// 同步条件下单查询
        /// </summary>
        /// <param name="conditionOrderQueryConditionVO">查询条件</param>
        /// <returns>返回条件下单查询结果</returns>
        public List<ConditionOrderInfo> QueryConditionOrderBySync(ConditionOrderQueryConditionVO conditionOrderQueryConditionVO)
        {
            // The null check is outside the try, so this ArgumentException reaches the caller
            // unlogged.
            if (conditionOrderQueryConditionVO == null)
            {
                throw new ArgumentException("条件下单同步查询出错，参数conditionOrderQueryConditionVO值为null");
            }

            try
            {
                // Exceptions thrown by the query for a missing user, missing user data, a missing
                // response or a negative return code are all caught below.
                List<ConditionOrderInfo> ConditionOrderInfos = QueryConditionOrderInfo(conditionOrderQueryConditionVO);
                return ConditionOrderInfos;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                // An empty list, not null, is returned on failure, so callers can iterate without
                // a null check.
                return new List<ConditionOrderInfo>();
            }
        }

        /// <summary>
        /// 异步条件下单查询
        /// </summary>
        /// <param name="conditionOrderQueryConditionVO">查询条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryConditionOrderByAsync(ConditionOrderQueryConditionVO conditionOrderQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // Argument errors are thrown before any work is queued, so a caller that catches them
            // knows no callback will follow.
            if (conditionOrderQueryConditionVO == null)
            {
                throw new ArgumentException("条件下单异步查询出错，参数conditionOrderQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("条件下单异步查询出错，参数callback值为null");
            }

            // Condition and callback are packed into one object because QueueUserWorkItem passes a
            // single state value.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = conditionOrderQueryConditionVO;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback vCallback = new System.Threading.WaitCallback(QueryConditionOrderInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vCallback, waitCallState);
        }

        /// <summary>
        /// 异步查询条件下单信息        
        /// </summary>
        /// <param name="o">WaitCallStateVO对象</param>
        private void QueryConditionOrderInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("条件下单异步查询出错,参数为空");
            }

            try
            {
                // Errors from the query, including a missing user, missing data or a failed server
                // reply, are thrown and logged, and the callback then gets an empty list.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // A state that is not a WaitCallStateVO holding a ConditionOrderQueryConditionVO
                // makes these casts throw; the outer catch logs it and no callback runs.
                ConditionOrderQueryConditionVO queryCondition = (ConditionOrderQueryConditionVO)waitCallState.RequestCondition;
                List<ConditionOrderInfo> itemList;
                try
                {
                    itemList = QueryConditionOrderInfo(queryCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    itemList = new List<ConditionOrderInfo>();
                }
                // An exception raised inside the callback itself is caught by the outer handler
                // and logged.
                waitCallState.CallBack.Invoke(itemList);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 向数据层发起查询条件下单信息请求并返回查询结果集
        /// </summary>
        /// <param name="ConditionOrderReqVO">查询条件</param>
        /// <returns>条件下单结果集</returns>
        private List<ConditionOrderInfo> QueryConditionOrderInfo(ConditionOrderQueryConditionVO ConditionOrderReqVO)
        {
            // Unlike the other query services, missing prerequisites throw here instead of
            // returning a value; the callers do the logging.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("条件下单查询出错，用户信息为空");
            }
            // The stored user data supplies ConditionOrderUpdateTime, which is used when the first
            // page is requested.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("条件下单查询出错,内存中没有用户数据");
            }


            // Filter, sort and paging fields are copied from the condition unchanged; only
            // UpdateTime and CurPageNumber are derived below.
            ConditionOrderQueryRequestVO requestVO = new ConditionOrderQueryRequestVO();
            requestVO.UserId = userInfo.UserID;
            requestVO.BuySell = ConditionOrderReqVO.BuySell;
            requestVO.CommodityID = ConditionOrderReqVO.CommodityID;
            requestVO.ConditionType = ConditionOrderReqVO.ConditionType;
            requestVO.CustomerID = ConditionOrderReqVO.CustomerID;
            requestVO.IsDesc = ConditionOrderReqVO.IsDesc;
            requestVO.OrderNO = ConditionOrderReqVO.OrderNO;
            requestVO.OrderStatus = ConditionOrderReqVO.OrderStatus;
            requestVO.RecordCount = ConditionOrderReqVO.RecordCount;
            requestVO.OrderType = ConditionOrderReqVO.OrderType;
            requestVO.SortField = ConditionOrderReqVO.SortField;
            requestVO.StartNum = ConditionOrderReqVO.StartNum;
            // Example: with CurPageNumber 0 and a stored update time of 5000, the request carries
            // UpdateTime 5000 and page 1. With a stored time of 0, the caller's UpdateTime is sent
            // with page 1. With CurPageNumber 3, UpdateTime 1 and page 3 are sent.
            if (ConditionOrderReqVO.CurPageNumber == 0)
            {
                if (userData.ConditionOrderUpdateTime != 0)
                {
                    requestVO.UpdateTime = userData.ConditionOrderUpdateTime;
                }
                else
                {
                    requestVO.UpdateTime = ConditionOrderReqVO.UpdateTime;
                }
                // Page 0 from the caller is sent to the server as page 1.
                requestVO.CurPageNumber = 1;                
            }
            else
            {
                // For any page other than 0, the update time is fixed at 1 and both stored and
                // caller values are ignored.
                requestVO.UpdateTime = 1;
                requestVO.CurPageNumber = ConditionOrderReqVO.CurPageNumber;
            }
           
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The "IssueTrader" communicator must answer with a ConditionOrderQueryResponseVO, or
            // the cast throws to the callers.
            ConditionOrderQueryResponseVO responseVO = (ConditionOrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
            List<ConditionOrderInfo> itemList = new List<ConditionOrderInfo>();
            if (responseVO == null)
            {
                // Throwing here sends the failure to the callers' catch blocks, which log it and
                // return an empty list.
                throw new Exception("条件下单查询出错：返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // The server result is stored under "IssueTrader" before throwing, so its message
                // remains available after callers swallow the exception.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", responseVO.Result);
                throw new Exception(string.Format("条件下单查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));

            }
            else
            {
                // A return code of 0 or above counts as success, and the server's collection is
                // returned.
                itemList = responseVO.ResultList.ResultCollection;
            }
            return itemList;
        }
    }
}
