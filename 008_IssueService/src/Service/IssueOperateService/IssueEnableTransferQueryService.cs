/*
 * Fetches the transfer applications the current user can act on, in either sync or async form, and
 * hands back the result list. The query goes through the "IssueDelivery" communicator of the
 * IssueMemoryData singleton, using the user ID and session taken from CommonMemoryData. Both
 * public methods call QueryIssueEnableTransferInfo. A missing user, an empty reply, a negative
 * RetCode or any exception all end as null for the caller.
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
    /// 可过户申请查询服务类
    /// </summary>
    public class IssueEnableTransferQueryService
    {
        /// <summary>
        /// 可过户申请查询服务(同步)
        /// </summary>
        /// <returns>可过户申请查询结果集列表</returns>
        public List<IssueEnableTransferQueryResultCollectionVO> QueryIssueEnableTransferBySync()
        {
            try
            {
                // A thrown exception is logged with its message and becomes null, the same value
                // the query returns for a logical failure.
                return QueryIssueEnableTransferInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询可过户申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 可过户申请查询服务(异步)
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryIssueEnableTransferByAsync(WaitCallback callback)
        {
            // No condition is needed, so the callback is queued directly as the state object.
            // Unlike the condition-based services, nothing rejects a null callback before queuing.
            WaitCallback waitCallback = new WaitCallback(QueryIssueEnableTransferInfoState);
            // The call returns at once; the list is delivered later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }
        /// <summary>
        /// 线程池调用
        /// </summary>
        /// <param name="o">WaitCallback对象</param>
        private void QueryIssueEnableTransferInfoState(object o)
        {
            try
            {
                // This cast matches the delegate passed by QueryIssueEnableTransferByAsync.
                WaitCallback waitCallback = (WaitCallback)o;
                List<IssueEnableTransferQueryResultCollectionVO> returnResultCollectionlist;
                try
                {
                    returnResultCollectionlist = QueryIssueEnableTransferInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    returnResultCollectionlist = null;
                }
                // The callback gets null on failure, including when the query throws.
                waitCallback(returnResultCollectionlist);
            }
            catch (Exception ex)
            {
                // This catch handles a failure of the state cast or of the callback itself. It
                // only logs, so the caller gets no further notice.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 可过户申请查询
        /// </summary>
        /// <returns>可过户申请查询结果集列表</returns>
        private List<IssueEnableTransferQueryResultCollectionVO> QueryIssueEnableTransferInfo()
        {
            // The request cannot be formed without the user's ID and session, so a missing user
            // returns null before anything is sent.
            UserInfoVO UserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfo == null)
            {
                //用户信息为空
                IssueMemoryData.GetInstance().IssueLogger.Error("可过户申请查询出错，用户信息为空");
                return null;
            }
            IssueEnableTransferQueryRequestVO IssueEnableTransferQueryRequestVO = new IssueEnableTransferQueryRequestVO();
            IssueEnableTransferQueryRequestVO.UserID = UserInfo.UserID;
            IssueEnableTransferQueryRequestVO.SessionID = UserInfo.UserLogoedInfo.SessionID.ToString();
            // The transfer query shares the "IssueDelivery" communicator with the delivery
            // services. The "as" cast turns a reply of any other type into null.
            IssueEnableTransferQueryResponseVO IssueEnableTransferQueryResponseVO = IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(IssueEnableTransferQueryRequestVO) as IssueEnableTransferQueryResponseVO;
            // The default of null is kept on every path except success.
            List<IssueEnableTransferQueryResultCollectionVO> returnResultCollectionlist = null;
            // A RetCode below zero, say -3, passes the Result to SetRetMessage under
            // "IssueDelivery" and logs it as "message(-3)". Zero or a positive code counts as
            // success.
            if (IssueEnableTransferQueryResponseVO == null)
            {
                //返回包为空
                IssueMemoryData.GetInstance().IssueLogger.Error("可过户申请查询出错，返回包为空");
            }
            else if (IssueEnableTransferQueryResponseVO.Result.RetCode < 0)
            {
                //返回包失败
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", IssueEnableTransferQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可过户申请查询出错：{0}({1})", IssueEnableTransferQueryResponseVO.Result.RetMessage, IssueEnableTransferQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A null ResultList makes this line throw; the calling wrapper then logs the
                // exception and yields null.
                returnResultCollectionlist = IssueEnableTransferQueryResponseVO.ResultList.ResultCollection;
            }
            return returnResultCollectionlist;
        }
    }
}
