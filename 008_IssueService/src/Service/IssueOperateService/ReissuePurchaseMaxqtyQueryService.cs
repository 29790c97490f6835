/*
 * Asks the server for the maximum reissue purchase quantity for the condition's IssuePlanID,
 * either synchronously or on a thread-pool thread that reports to a callback. Both paths go
 * through QueryReissuePurchaseMaxqtyInfo, which adds the logged-in user's ID and session, sends
 * the request over the "IssuePurchase" communicator and checks the return code. The whole
 * ReissuePurchaseMaxqtyQueryResponseVO is returned, including when RetCode is negative, and null
 * stands for no user, no response or an exception.
 */
using System;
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
    /// 最大可申购量查询服务类
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryService
    {
        #region 同步方法

        /// <summary>
        /// 根据发行计划ID同步最大可申购量查询
        /// </summary>
        /// <param name="condition">最大可申购量查询条件VO</param>
        /// <returns>ReissuePurchaseMaxqtyQueryResponseVO</returns>
        public ReissuePurchaseMaxqtyQueryResponseVO QueryReissuePurchaseMaxqtyBySync(ReissuePurchaseMaxqtyQueryConditionVO condition)
        {
            // A null condition is rejected because QueryReissuePurchaseMaxqtyInfo reads
            // condition.IssuePlanID without checking.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }
            try
            {
                // Exceptions from the exchange or the response cast are logged and reported to the
                // caller as null.
                return QueryReissuePurchaseMaxqtyInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询最大可申购量出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 根据发行计划ID异步最大可申购量查询
        /// </summary>
        /// <param name="condition">最大可申购量查询条件VO</param>
        /// <param name="callback">回调方法</param>
        public void QueryReissuePurchaseMaxqtyByAsync(ReissuePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            // If either argument is null, nothing is queued and the callback is never invoked.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }

            // The single state object of QueueUserWorkItem carries both the condition and the
            // callback inside a WaitCallStateVO.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;

            WaitCallback queueUserWorkItem = new WaitCallback(QueryReissuePurchaseMaxqtyInfoState);
            // The method returns without waiting; the query and callback run later on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callStateVO);
        }

        /// <summary>
        /// 查询最大可申购量-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallStateVO类型)</param>
        private void QueryReissuePurchaseMaxqtyInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // These casts hold because QueryReissuePurchaseMaxqtyByAsync is the only code that
                // queues this private method, and it stores a
                // ReissuePurchaseMaxqtyQueryConditionVO.
                ReissuePurchaseMaxqtyQueryConditionVO params_condition = (ReissuePurchaseMaxqtyQueryConditionVO)stateVO.RequestCondition;
                ReissuePurchaseMaxqtyQueryResponseVO result_list;
                // A query exception is caught here so the callback still runs, with null as its
                // argument.
                try
                {
                    result_list = this.QueryReissuePurchaseMaxqtyInfo(params_condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback gets the response object, which may carry a negative RetCode, or
                // null. An exception thrown by the callback is caught and logged by the outer
                // handler.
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
        /// 根据发行计划ID查询最大可申购量
        /// </summary>
        /// <param name="condition">最大可申购量查询条件VO</param>
        /// <returns>ReissuePurchaseMaxqtyQueryResponseVO</returns>
        private ReissuePurchaseMaxqtyQueryResponseVO QueryReissuePurchaseMaxqtyInfo(ReissuePurchaseMaxqtyQueryConditionVO condition)
        {
            #region 获取用户登录信息

            // Both the UserID and SessionID come from the logged-in user. With none, null is
            // returned and no request is sent.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            ReissuePurchaseMaxqtyQueryRequestVO requestXmlVO = new ReissuePurchaseMaxqtyQueryRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            requestXmlVO.IssuePlanID = condition.IssuePlanID;
            // SessionID is read through UserLogoedInfo, so a missing login record throws here and
            // is handled by the wrappers.
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // The "IssuePurchase" communicator performs the exchange. The cast passes null through
            // but throws for a response of a different type.
            ReissuePurchaseMaxqtyQueryResponseVO responseXmlVO = (ReissuePurchaseMaxqtyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证
            
            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else
            {
                // Only a negative RetCode is treated as failure: its Result goes to SetRetMessage
                // and is logged. Zero or positive codes pass with no further check.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("最大可申购量查询出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
            }

            #endregion

            // The response is returned even after a negative RetCode, so the caller decides from
            // Result.RetCode whether the quantity can be used.
            return responseXmlVO;
        }
        #endregion
    }
}
