/*
 * Sends a reissue apply for the logged-in user with the condition's IssuePlanID and ApplyQty,
 * either synchronously or on a thread-pool thread that reports to a callback. Both paths go
 * through ReissueApplyInfo, which adds the current user's ID and session, sends the request over
 * the "IssuePurchase" communicator and checks the return code. Unlike the list queries, it hands
 * back the whole ReissueApplyResponseVO. A rejected request therefore still returns a response,
 * with a negative Result.RetCode, while null means no user, no response or an exception.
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
    /// 二次发行申购服务类
    /// </summary>
    public class ReissueApplyService
    {
        #region 同步方法

        /// <summary>
        /// 根据发行计划ID、本人申购量同步二次发行申购
        /// </summary>
        /// <param name="condition">二次发行申购条件VO</param>
        /// <returns>ReissueApplyResponseVO</returns>
        public ReissueApplyResponseVO ReissueApplyBySync(ReissueApplyConditionVO condition)
        {
            // A null condition is refused here because ReissueApplyInfo reads IssuePlanID and
            // ApplyQty from it without a check.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步二次发行申购出错，参数condition值为null");
                return null;
            }
            try
            {
                // Exceptions from sending the request or casting the response are logged and
                // turned into null for the caller.
                return ReissueApplyInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步二次发行申购出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 根据发行计划ID、本人申购量异步二次发行申购
        /// </summary>
        /// <param name="condition">二次发行申购条件VO</param>
        /// <param name="callback">回调方法</param>
        public void ReissueApplyByAsync(ReissueApplyConditionVO condition, WaitCallback callback)
        {
            // If either argument is null, nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步二次发行申购出错，参数为null");
                return;
            }

            // QueueUserWorkItem carries one state object, so the condition and callback are packed
            // into a WaitCallStateVO for ReissueApplyInfoState to unpack.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;

            WaitCallback queueUserWorkItem = new WaitCallback(ReissueApplyInfoState);
            // This returns immediately; the apply request and the callback happen later on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callStateVO);
        }

        /// <summary>
        /// 二次发行申购-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallStateVO类型)</param>
        private void ReissueApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // The casts hold because ReissueApplyByAsync is the only code that queues this
                // private method, and it always stores a ReissueApplyConditionVO there.
                ReissueApplyConditionVO params_condition = (ReissueApplyConditionVO)stateVO.RequestCondition;
                ReissueApplyResponseVO result_list;
                // Exceptions from the apply call are caught separately so the callback is still
                // invoked, with null.
                try
                {
                    result_list = this.ReissueApplyInfo(params_condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback receives the response, including one with a negative RetCode, or
                // null after an exception or a missing user.
                stateVO.CallBack(result_list);
            }
            catch (Exception e)
            {
                // Exceptions from the callback are logged.
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        #endregion

        #region 发行服务链接方法

        /// <summary>
        /// 根据发行计划ID、本人申购量二次发行申购
        /// </summary>
        /// <param name="condition">二次发行申购条件VO</param>
        /// <returns>ReissueApplyResponseVO</returns>
        private ReissueApplyResponseVO ReissueApplyInfo(ReissueApplyConditionVO condition)
        {
            #region 获取用户登录信息

            // Without a logged-in user, the apply is not sent and null is returned.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            ReissueApplyRequestVO requestXmlVO = new ReissueApplyRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            requestXmlVO.IssuePlanID = condition.IssuePlanID;
            // ApplyQty is copied into the request as given, with no range check made at this
            // point.
            requestXmlVO.ApplyQty = condition.ApplyQty;
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // The request goes out over the "IssuePurchase" communicator. A response of another
            // type makes the cast throw, and the wrappers catch it.
            ReissueApplyResponseVO responseXmlVO = (ReissueApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证

            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购出错，返回包为空");
            }
            else
            {
                // For a negative RetCode, the Result goes to SetRetMessage and is logged, but the
                // response is still returned below. A RetCode of 0 or more passes through without
                // further checks.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("二次发行申购出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
            }

            #endregion

            // The response is returned whether or not RetCode is negative, so callers must read
            // Result.RetCode to tell success from rejection.
            return responseXmlVO;
        }

        #endregion
    }
}
