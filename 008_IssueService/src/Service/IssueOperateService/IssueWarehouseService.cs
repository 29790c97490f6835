/*
 * Queries the warehouse records of one commodity for the logged-in user, either synchronously or
 * on a thread-pool thread that reports to a callback. Both public entry points end in
 * QueryWarehouseInfo, which builds a request from the current user's ID and session plus the
 * condition's CommodityID, sends it through the "IssueDelivery" communicator and unpacks the
 * result list. Failures do not reach the caller as exceptions: they are logged and surface as a
 * null list, and a negative server return code is also stored through SetRetMessage under
 * "IssueDelivery".
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon.VO.CommonVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 商品仓库服务类
    /// </summary>
    public class IssueWarehouseService
    {
        #region 同步方法

        /// <summary>
        /// 根据商品代码同步查询商品仓库
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>IssueWarehouseQueryResultCollectionVO结果集</returns>
        public List<IssueWarehouseQueryResultCollectionVO> QueryWarehouseBySync(IssueWarehouseQueryConditionVO condition)
        {
            // The null check comes first because QueryWarehouseInfo reads condition.CommodityID
            // without checking it.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询商品仓库出错，参数condition值为null");
                return null;
            }
            try
            {
                // Exceptions from the communicator, the response cast or missing login fields are
                // caught here, so the synchronous caller gets null instead of an exception.
                return QueryWarehouseInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询商品仓库出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 根据商品代码异步查询商品仓库
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryWarehouseByAsync(IssueWarehouseQueryConditionVO condition, WaitCallback callback)
        {
            // When either argument is null, nothing is queued and the callback is never called, so
            // the caller gets no result at all.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询商品仓库出错，参数为null");
                return;
            }

            // QueueUserWorkItem passes a single state object to the worker, so the condition and
            // the callback travel together in one WaitCallStateVO.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;

            WaitCallback queueUserWorkItem = new WaitCallback(QueryWarehouseInfoState);
            // The method returns at once, and the query and callback run later on a pool thread,
            // so the callback must be able to run off the caller's thread.
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callStateVO);
        }

        /// <summary>
        /// 查询商品仓库-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallStateVO类型)</param>
        private void QueryWarehouseInfoState(object o)
        {
            try
            {
                // These casts hold because QueryWarehouseByAsync is the only code that queues this
                // private method, and it passes a WaitCallStateVO holding an
                // IssueWarehouseQueryConditionVO.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssueWarehouseQueryConditionVO params_condition = (IssueWarehouseQueryConditionVO)stateVO.RequestCondition;
                List<IssueWarehouseQueryResultCollectionVO> result_list;
                // The inner try turns a query failure into a null result so the callback still
                // runs. Without it, the exception would skip the callback and land in the outer
                // catch.
                try
                {
                    result_list = this.QueryWarehouseInfo(params_condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback receives the list as object, or null on any failure. An exception
                // thrown inside the callback itself is caught and logged by the outer catch.
                stateVO.CallBack(result_list);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        
        #endregion

        #region 发行服务链接方法

        /// <summary>
        /// 查询商品仓库
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>IssueWarehouseQueryResultCollectionVO结果集</returns>
        private List<IssueWarehouseQueryResultCollectionVO> QueryWarehouseInfo(IssueWarehouseQueryConditionVO condition)
        {
            #region 获取用户登录信息

            // Both the user ID and the session come from the logged-in user. With no current user,
            // the query stops here and returns null.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品仓库查询出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            IssueWarehouseQueryRequestVO requestXmlVO = new IssueWarehouseQueryRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            requestXmlVO.CommodityID = condition.CommodityID;
            // SessionID is read through UserLogoedInfo, so missing login info throws here, and the
            // exception is caught by the callers' catch blocks.
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // The "IssueDelivery" entry of IssueCommunicates sends the request and returns the
            // response. The cast leaves null as null but throws if a different response type comes
            // back.
            IssueWarehouseQueryResponseVO responseXmlVO = (IssueWarehouseQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证

            List<IssueWarehouseQueryResultCollectionVO> result_list = null;

            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品仓库查询出错，返回包为空");
            }
            else
            {
                // Only a negative RetCode counts as failure. With RetCode -1 the Result is handed
                // to SetRetMessage and logged, while 0 or any positive value takes the success
                // branch.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品仓库查询出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
                else
                {
                    // On success, the server's ResultCollection is returned directly, with no
                    // copying or filtering.
                    result_list = responseXmlVO.ResultList.ResultCollection;
                }
            }

            #endregion

            // A null result can mean no user, no response or a negative RetCode. Only the last of
            // these also leaves a message through SetRetMessage.
            return result_list;
        }
        #endregion
    }
}
