/*
 * Cancels one purchase, chosen by its ID, for the logged-in user, either blocking or on a
 * thread-pool thread. Both paths pass the condition to IssueDeletepurchaseInfo, which builds the
 * request from the current user and session, sends it through the "IssuePurchase" communicator and
 * returns the response as received. A response with a negative return code is still returned, with
 * its message filled in, so callers must check Result.RetCode. Null means there was no response,
 * no current user, or an exception.
 */
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using System.Threading;
using System;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 撤销商品申购业务
    /// </summary>
    public class IssueDeletepurchaseService
    {
        /// <summary>
        /// 同步撤销商品申购
        /// </summary>
        /// <returns></returns>
        public IssueDeletepurchaseResponseVO IssueDeletepurchaseBySync(IssueDeletepurchaseConditionVO condition)
        {
            // Checked before the try so that a missing condition gets its own log line instead of
            // a null-reference message.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销商品申购出错，参数condition值为null");
                return null;
            }

            try
            {
                // Exceptions from the communicator, the response cast or a missing session are
                // logged and turned into null here.
                return IssueDeletepurchaseInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销商品申购出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步撤销商品申购
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void IssueDeletepurchaseByAsync(IssueDeletepurchaseConditionVO condition, WaitCallback callback)
        {
            // With either argument null, nothing is queued and the callback is never called, so
            // the caller must not wait for it.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销商品申购出错，参数为null");
                return;
            }

            // One state object carries both the condition and the callback, because a pool work
            // item takes only a single argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();//等待回调方法状态对象
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback vo = new WaitCallback(IssueDeletepurchaseInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(vo, waitCallStateVO);
        }

        /// <summary>
        /// Runs on a thread-pool thread. A request that throws is logged and the callback gets
        /// null, as the synchronous call returns.
        /// </summary>
        private void IssueDeletepurchaseInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;//等待回调方法状态对象
                // The condition was stored as a plain object in the state object and is cast back
                // to its own type here.
                IssueDeletepurchaseConditionVO requestCondition = (IssueDeletepurchaseConditionVO)waitCallStateVO.RequestCondition;
                IssueDeletepurchaseResponseVO responseVO;
                try
                {
                    responseVO = IssueDeletepurchaseInfo(requestCondition);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    responseVO = null;
                }

                // An exception thrown by the callback lands in the outer catch and is only logged.
                waitCallStateVO.CallBack(responseVO);//回调方法
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 撤销商品申购通讯处理
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IssueDeletepurchaseResponseVO IssueDeletepurchaseInfo(IssueDeletepurchaseConditionVO condition)
        {
            // The user comes from CommonMemoryData at send time, not at queue time, so an async
            // call picks up whoever is current when the worker runs.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销商品申购出错，用户信息为空");
                return null;
            }

            //构建请求包
            IssueDeletepurchaseRequestVO reqVO = new IssueDeletepurchaseRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;
            // Only the purchase ID comes from the condition; the user and session come from the
            // logged-in user.
            reqVO.PurchaseID = condition.PurchaseID;

            // A null UserLogoedInfo throws here and the caller reports null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包
            IssueDeletepurchaseResponseVO responseVO = (IssueDeletepurchaseResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reqVO));
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销商品申购出错，返回包为空");
            }
            else
            {
                // The response is returned for negative codes too, after SetRetMessage has filled
                // in the message from the error table.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销商品申购出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }
            // A negative-code response and a success both return this object; only Result.RetCode
            // tells them apart.
            return responseVO;
        }

    }


}
