/*
 * Cancels a reissue purchase identified by the condition's PurchaseID for the logged-in user,
 * either synchronously or on a thread-pool thread that reports to a callback. Both routes call
 * ReissueDeletepurchaseInfo, which combines the PurchaseID with the user's ID and session, sends
 * the request over the "IssuePurchase" communicator and inspects the return code. The full
 * ReissueDeletepurchaseResponseVO is returned even when RetCode is negative, so callers check
 * Result.RetCode. Null means no user, no response or an exception.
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
    /// 二次发行撤销申购服务类
    /// </summary>
    public class ReissueDeletepurchaseService
    {
        #region 同步方法

        /// <summary>
        /// 根据申购ID同步二次发行撤销申购
        /// </summary>
        /// <param name="condition">二次发行撤销申购条件VO</param>
        /// <returns>ReissueDeletepurchaseResponseVO</returns>
        public ReissueDeletepurchaseResponseVO ReissueDeletepurchaseBySync(ReissueDeletepurchaseConditionVO condition)
        {
            // The null check matters because ReissueDeletepurchaseInfo reads condition.PurchaseID
            // directly.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销二次申购出错，参数condition值为null");
                return null;
            }
            try
            {
                // Any exception raised while cancelling is logged here, and the caller receives
                // null.
                return ReissueDeletepurchaseInfo(condition);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销二次申购出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 根据申购ID异步二次发行撤销申购
        /// </summary>
        /// <param name="condition">二次发行撤销申购条件VO</param>
        /// <param name="callback">回调方法</param>
        public void ReissueDeletepurchaseByAsync(ReissueDeletepurchaseConditionVO condition, WaitCallback callback)
        {
            // With a null argument, the method returns without queuing, so no callback will ever
            // arrive.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销二次申购出错，参数为null");
                return;
            }

            // The worker gets a single state object, so the condition and callback are bundled in
            // a WaitCallStateVO.
            WaitCallStateVO callStateVO = new WaitCallStateVO();
            callStateVO.RequestCondition = condition;
            callStateVO.CallBack = callback;

            WaitCallback queueUserWorkItem = new WaitCallback(ReissueDeletepurchaseInfoState);
            // Control returns to the caller at once; the cancel request runs later on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callStateVO);
        }

        /// <summary>
        /// 撤销二次申购-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallStateVO类型)</param>
        private void ReissueDeletepurchaseInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // These casts rely on ReissueDeletepurchaseByAsync being the only code that queues
                // this private method, and it passes a ReissueDeletepurchaseConditionVO.
                ReissueDeletepurchaseConditionVO params_condition = (ReissueDeletepurchaseConditionVO)stateVO.RequestCondition;
                ReissueDeletepurchaseResponseVO result_list;
                // Catching the cancel call's exceptions here means the callback still runs,
                // receiving null.
                try
                {
                    result_list = this.ReissueDeletepurchaseInfo(params_condition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback receives the response object, which may carry a negative RetCode,
                // or null. Exceptions from the callback fall to the outer catch and are logged.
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
        /// 根据申购ID撤销二次发行申购
        /// </summary>
        /// <param name="condition">二次发行撤销申购条件VO</param>
        /// <returns>ReissueDeletepurchaseResponseVO</returns>
        private ReissueDeletepurchaseResponseVO ReissueDeletepurchaseInfo(ReissueDeletepurchaseConditionVO condition)
        {
            #region 获取用户登录信息

            // The cancel request needs the logged-in user, so with none it returns null without
            // contacting the server.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销二次申购出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            ReissueDeletepurchaseRequestVO requestXmlVO = new ReissueDeletepurchaseRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            requestXmlVO.PurchaseID = condition.PurchaseID;
            // SessionID is taken from UserLogoedInfo; if that object is missing, this line throws
            // into the wrappers' catch blocks.
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // Sent over the same "IssuePurchase" communicator as the apply and query services. A
            // response of another type makes the cast throw.
            ReissueDeletepurchaseResponseVO responseXmlVO = (ReissueDeletepurchaseResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证

            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销二次申购出错，返回包为空");
            }
            else
            {
                // A negative RetCode is recorded through SetRetMessage and logged, yet the
                // response is still returned to the caller.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销二次申购出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
            }

            #endregion

            // The caller gets the response in every case that passes the user check without an
            // exception, whatever its RetCode.
            return responseXmlVO;
        }

        #endregion
    }
}
