/*
 * Fetches warehouse records for a commodity ID, either synchronously or through a callback on a
 * pool thread. It uses the communicator stored under "IssuePurchase" rather than the trade one.
 * Every failure gives null: bad arguments, a missing user or user data, a missing response, a
 * negative return code or a thrown exception. A negative return code is also stored through
 * SetRetMessage under "IssuePurchase". The synchronous and asynchronous paths share one private
 * query.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 仓库查询服务类
    /// </summary>
    public class WarehouseQueryService
    {
        /// <summary>
        /// 同步查询仓库
        /// </summary>
        /// <param name="condition">查询条件</param>        
        public List<WarehouseQueryResultCollectionVO> QueryWarehouseBySync(WarehouseQueryConditionVO condition)
        {
            // A null condition is logged and answered with null; no exception is thrown.
            if (condition == null)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询仓库出错，参数condition值为null");
                return null;
            }

            try
            {
                // Returns the query result directly; it is null for every failure handled inside
                // the query.
                return QueryWarehouseInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询仓库出错:{0}", e.Message.ToString()));
                // Exceptions, such as a failed response cast, are logged with a prefix and end as
                // null, the same value as the handled failures.
                return null;
            }
        }

        /// <summary>
        /// 异步查询仓库信息
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryWarehouseByAsync(WarehouseQueryConditionVO condition, System.Threading.WaitCallback callback)
        {
            // Both arguments are checked in one test with one log message; when either is missing,
            // nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询仓库出错，参数为null");
                return;
            }

            // The state object carries condition and callback together because QueueUserWorkItem
            // passes a single value.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback vCallback = new System.Threading.WaitCallback(QueryWarehouseInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vCallback, waitCallState);
        }

        /// <summary>
        /// 异步查询仓库状态        
        /// </summary>
        /// <param name="o">WaitCallStateVO对象</param>
        private void QueryWarehouseInfoState(object o)
        {
            // Exceptions here are caught and logged because an unhandled exception on a pool
            // thread would end the process; a failed query hands the callback null.
            try
            {
                // A null or wrongly typed state makes these casts throw, so the outer catch logs
                // it and the callback is not called.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                WarehouseQueryConditionVO queryCondition = (WarehouseQueryConditionVO)waitCallState.RequestCondition;
                List<WarehouseQueryResultCollectionVO> itemList;
                try
                {
                    itemList = QueryWarehouseInfo(queryCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    itemList = null;
                }
                // The callback gets the list as object and must cast it back, treating null as
                // failure.
                waitCallState.CallBack.Invoke(itemList);
            }            
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 向数据层发起查询通知单仓库信息请求并返回查询结果集
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>仓库Code表结果集</returns>
        private List<WarehouseQueryResultCollectionVO> QueryWarehouseInfo(WarehouseQueryConditionVO condition)
        {
            // A missing user gives null, the same value as the later failure branches.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，用户信息为空");
                return null;
            }

            // Stored user data must exist or the query returns null before any request is made.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，用户数据为空");
                return null;
            }
            WarehouseQueryRequestVO requestVO = new WarehouseQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.CommodityID = condition.CommodityID;
            // The session ID is converted to a string before it goes into this request.
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString() ;
            // The "IssuePurchase" communicator must return a WarehouseQueryResponseVO for this
            // request, or the cast throws to the callers.
            WarehouseQueryResponseVO responseVO = (WarehouseQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // Starting at null makes both the missing-response and negative-return-code branches
            // return null.
            List<WarehouseQueryResultCollectionVO> itemList = null;
            if (responseVO == null)
                IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，返回包为空");
            else if (responseVO.Result.RetCode < 0)
            {
                // The server result is stored under "IssuePurchase", matching the communicator
                // that sent the request.
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("仓库查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A return code of 0 or above is success, and the server's collection is returned
                // as it is.
                itemList = responseVO.ResultList.ResultCollection;
            }
            return itemList;
        }
    }
}
