/*
 * Fetches the issue commodity list for the logged-in user, either blocking or on a thread-pool
 * thread. Both entry points end in QueryIssueCommodityInfo. It reads the current user from
 * CommonMemoryData, requires that user's entry in IssueMemoryData, sends a request through the
 * "IssuePurchase" communicator and unwraps the result list. Null comes back for a missing user or
 * user entry, a null response, a negative return code or a thrown exception, so only the log tells
 * these cases apart.
 */
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using System.Threading;
using System;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行商品查询业务
    /// </summary>
    public class IssueCommodityQueryService
    {
        /// <summary>
        /// 同步发行商品查询
        /// </summary>
        /// <returns></returns>
        public List<IssueCommodityQueryResultCollectionVO> QueryIssueCommodityBySync()
        {
            try
            {
                // Any exception raised while sending, such as a missing communicator key or a
                // failed cast of the response, is logged here and becomes null.
                return QueryIssueCommodityInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行商品出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询发行商品
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssueCommodityByAsync(WaitCallback callback)
        {
            // The callback runs on a thread-pool thread, so UI code must marshal back to its own
            // thread. If the query throws, the callback gets null.
            WaitCallback voTrader = new WaitCallback(QueryIssueCommodityInfoState);
            // The caller's callback travels as the work item's state and is cast back in
            // QueryIssueCommodityInfoState.
            System.Threading.ThreadPool.QueueUserWorkItem(voTrader, callback);
        }

        /// <summary>
        /// The inner catch turns a failed query into a null list so the callback still runs. The
        /// outer catch logs failures of the cast or of the callback itself, so no exception escapes
        /// the pool thread.
        /// </summary>
        private void QueryIssueCommodityInfoState(Object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssueCommodityQueryResultCollectionVO> queryList;
                try
                {
                    queryList = QueryIssueCommodityInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    queryList = null;
                }
                callback(queryList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发行商品查询通讯
        /// </summary>
        /// <returns></returns>
        private List<IssueCommodityQueryResultCollectionVO> QueryIssueCommodityInfo()
        {
            // The current user is read fresh on each call, so a request carries whichever user ID
            // and session are current at send time.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，用户信息为空");
                return null;
            }

            //获取内存
            IssueService.VO.UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            // Only the presence of the user's entry is required; none of its data goes into the
            // request.
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，用户数据为空");
                return null;
            }

            //构建请求包
            IssueCommodityQueryRequestVO reqVO = new IssueCommodityQueryRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;


            // UserLogoedInfo must be set; a null there throws, and the callers log it and return
            // null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包
            IssueCommodityQueryResponseVO responseVO = (IssueCommodityQueryResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reqVO));

            // Stays null unless the server answers with a non-negative code.
            List<IssueCommodityQueryResultCollectionVO> list = null;
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，返回包为空");
            }
            else
            {
                // Negative codes mark failure. For example, -2 gets its message filled from the
                // error table before logging, while 0 or above is taken as success.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发行商品查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // A null ResultList here throws, and the callers catch that and report it as
                    // null.
                    list = responseVO.ResultList.ResultCollection;
                }
            }

            return list;
        }
    }


}
