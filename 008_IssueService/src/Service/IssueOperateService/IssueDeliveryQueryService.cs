/*
 * Lists the logged-in user's delivery applications, either blocking or on a thread-pool thread.
 * Both paths end in QueryIssueDeliveryInfo, which builds a request from the current user and
 * session only, sends it through the "IssueDelivery" communicator and returns the result list. A
 * missing user, a null response, a negative code or an exception all yield null, which only the
 * log tells apart. No per-user entry in IssueMemoryData is required for this query.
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
    /// 交收申请查询
    /// </summary>
    public class IssueDeliveryQueryService
    {
        /// <summary>
        /// 同步交收申请查询
        /// </summary>
        /// <returns></returns>
        public List<IssueDeliveryQueryResultCollectionVO> QueryIssueDeliveryBySync()
        {
            try
            {
                // Exceptions from a missing communicator key, the response cast or a missing
                // session are logged here and turned into null.
                return QueryIssueDeliveryInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询交收申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步交收申请查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssueDeliveryByAsync(WaitCallback callback)
        {
            // The callback is passed as the work item's state and is not checked for null.
            WaitCallback voTrader = new WaitCallback(QueryIssueDeliveryInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(voTrader, callback);
        }

        /// <summary>
        /// Runs on a pool thread; the callback gets null if the query throws.
        /// </summary>
        private void QueryIssueDeliveryInfoState(Object o)
        {
            try
            {
                // The state is cast back to the callback; any failure of this cast or of the
                // callback ends in the outer catch.
                WaitCallback callback = (WaitCallback)o;
                List<IssueDeliveryQueryResultCollectionVO> queryList;
                try
                {
                    queryList = QueryIssueDeliveryInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    queryList = null;
                }
                // The callback runs even when the query failed, receiving null in that case.
                callback(queryList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收申请查询通讯
        /// </summary>
        /// <returns></returns>
        private List<IssueDeliveryQueryResultCollectionVO> QueryIssueDeliveryInfo()
        {
            // The current user is read at send time, so async calls use whoever is logged in when
            // the worker runs.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请查询出错，用户信息为空");
                return null;
            }

            //构建请求包
            IssueDeliveryQueryRequestVO reqVO = new IssueDeliveryQueryRequestVO();
            reqVO.UserID = curUserInfoVO.UserID;

            // A null UserLogoedInfo throws here, and the callers report null.
            reqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            //发送请求,返回响应包


            IssueDeliveryQueryResponseVO responseVO = (IssueDeliveryQueryResponseVO)(IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(reqVO));

            // Stays null unless the server returns a code of 0 or above.
            List<IssueDeliveryQueryResultCollectionVO> list = null;
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请查询出错，返回包为空");
            }
            else
            {
                // A negative code, e.g. -3, is looked up as "-3" for its message and logged, and
                // the list stays null.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收申请查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // A null ResultList here throws, and the callers catch that and return null.
                    list = responseVO.ResultList.ResultCollection;
                }
            }
            return list;

        }

    }

}
