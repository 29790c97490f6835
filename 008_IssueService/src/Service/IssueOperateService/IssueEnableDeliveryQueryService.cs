/*
 * Fetches the delivery applications the current user can act on, through the "IssueDelivery"
 * communicator, either synchronously or on a thread-pool thread. Neither entry point takes a
 * condition; both call QueryIssueEnableDeliveryInfo, which builds the request from the current
 * user's ID and session. It unwraps the result list only when the reply succeeds. Each failure,
 * whether no user, no reply, a negative RetCode or an exception, comes back to the caller as a
 * null list.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 可交收申请查询服务类
    /// </summary>
    public class IssueEnableDeliveryQueryService
    {
        /// <summary>
        /// 可交收申请查询服务(同步)
        /// </summary>
        /// <returns>可交收申请查询结果集列表</returns>
        public List<IssueEnableDeliveryQueryResultCollectionVO> QueryIssueEnableDeliveryBySync()
        {
            try
            {
                // Exceptions, including one from a null UserLogoedInfo or ResultList, are logged
                // with their message and turned into null.
                return QueryIssueEnableDeliveryInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询可交收申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 可交收申请查询服务(异步)
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssueEnableDeliveryByAsync(WaitCallback callback)
        {
            // With no condition to carry, the callback delegate itself serves as the thread-pool
            // state object. It is not checked for null here; if it is null, invoking it later
            // throws inside the worker's outer try, where it is only logged.
            WaitCallback waitCallback = new WaitCallback(QueryIssueEnableDeliveryInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallback对象</param>
        private void QueryIssueEnableDeliveryInfoState(object o)
        {
            try
            {
                // The cast expects exactly the state queued by QueryIssueEnableDeliveryByAsync,
                // which is the caller's callback.
                WaitCallback waitCallback = (WaitCallback)o;
                List<IssueEnableDeliveryQueryResultCollectionVO> returnResultCollectionlist;
                try
                {
                    returnResultCollectionlist = QueryIssueEnableDeliveryInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResultCollectionlist = null;
                }
                // The callback gets the unwrapped list or null, never the response, so RetCode
                // details reach the caller only through SetRetMessage and the log.
                waitCallback(returnResultCollectionlist);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 可交收申请查询
        /// </summary>
        /// <returns>可交收申请查询结果集列表</returns>
        private List<IssueEnableDeliveryQueryResultCollectionVO> QueryIssueEnableDeliveryInfo()
        {
             // Without a current user no request is built or sent.
             UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
             if (UserInfo == null)
             {
                 //用户信息为空
                 IssueMemoryData.GetInstance().IssueLogger.Error("可交收申请查询出错，用户信息为空");
                 return null;
             }
             IssueEnableDeliveryQueryRequestVO IssueEnableDeliveryQueryRequestVO = new IssueEnableDeliveryQueryRequestVO();
             IssueEnableDeliveryQueryRequestVO.UserID = UserInfo.UserID;
             // The session value is converted to a string; a null UserLogoedInfo throws here, and
             // the wrappers catch it.
             IssueEnableDeliveryQueryRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
             IssueEnableDeliveryQueryResponseVO IssueEnableDeliveryQueryResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssueEnableDeliveryQueryRequestVO) as IssueEnableDeliveryQueryResponseVO;
             // This stays null unless the reply succeeds, which is why every failure branch below
             // returns null.
             List<IssueEnableDeliveryQueryResultCollectionVO> returnResultCollectionlist = null;
             // For example, RetCode -2 records the Result under "IssueDelivery" and logs
             // "message(-2)", while any RetCode of 0 or more falls through to the else branch.
             if (IssueEnableDeliveryQueryResponseVO == null)
             {
                 //返回包为空
                 IssueMemoryData.GetInstance().IssueLogger.Error("可交收申请查询出错，返回包为空");
             }
             else if (IssueEnableDeliveryQueryResponseVO.Result.RetCode < 0)
             {
                 //返回包失败
                 IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssueEnableDeliveryQueryResponseVO.Result);
                 IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可交收申请查询出错：{0}({1})", IssueEnableDeliveryQueryResponseVO.Result.RetMessage, IssueEnableDeliveryQueryResponseVO.Result.RetCode.ToString()));
             }
             else
             {
                 // If ResultList is null this access throws, and the calling wrapper logs the
                 // exception and yields null.
                 returnResultCollectionlist = IssueEnableDeliveryQueryResponseVO.ResultList.ResultCollection;
             }
             return returnResultCollectionlist;
        }
    }
}
