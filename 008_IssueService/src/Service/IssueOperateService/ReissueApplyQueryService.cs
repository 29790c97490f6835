/*
 * Fetches the logged-in user's reissue-apply records, either synchronously or on a thread-pool
 * thread that hands the list to a callback. Both entry points end in QueryReissueApplyInfo, which
 * builds a request from the current user's ID and session alone, sends it through the
 * "IssuePurchase" communicator and returns the result list. Every failure is logged and comes back
 * as null, and a negative server return code is also recorded with SetRetMessage under
 * "IssuePurchase".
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
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 二次发行申购查询服务类
    /// </summary>
    public class ReissueApplyQueryService
    {
        #region 同步方法

        /// <summary>
        /// 同步查询二次发行申购
        /// </summary>
        /// <returns>ReissueApplyQueryResultCollectionVO结果集</returns>
        public List<ReissueApplyQueryResultCollectionVO> QueryReissueApplyBySync()
        {
            try
            {
                // The query takes no arguments, so there is no null check before it. Any exception
                // from the request or the response cast is logged and mapped to null.
                return QueryReissueApplyInfo();
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询二次发行申购出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 异步查询二次发行申购
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryReissueApplyByAsync(WaitCallback callback)
        {
            // With no request condition to carry, the callback itself is queued as the state
            // object instead of being wrapped in a WaitCallStateVO.
            WaitCallback queueUserWorkItem = new WaitCallback(QueryReissueApplyInfoState);
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callback);
        }

        /// <summary>
        /// 查询二次发行申购-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallback类型)</param>
        private void QueryReissueApplyInfoState(object o)
        {
            try
            {
                // The state object is the callback given to QueryReissueApplyByAsync. The cast
                // holds because that method is the only one that queues this private method.
                WaitCallback waitCallback = (WaitCallback)o;
                List<ReissueApplyQueryResultCollectionVO> result_list;
                // A query failure becomes a null result here so the callback is still invoked.
                // Only exceptions from the cast or from the callback reach the outer catch.
                try
                {
                    result_list = this.QueryReissueApplyInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback gets the list as object, or null when the query failed in any way.
                waitCallback(result_list);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }

        #endregion

        #region 发行服务链接方法

        /// <summary>
        /// 查询二次发行申购
        /// </summary>
        /// <returns>ReissueApplyQueryResultCollectionVO结果集</returns>
        private List<ReissueApplyQueryResultCollectionVO> QueryReissueApplyInfo()
        {
            #region 获取用户登录信息

            // The logged-in user supplies both request fields. Without a user, the query ends with
            // null and nothing is sent.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购查询出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            ReissueApplyQueryRequestVO requestXmlVO = new ReissueApplyQueryRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            // Reading SessionID through UserLogoedInfo throws if that object is missing, and the
            // exception is logged by the calling wrapper.
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // The "IssuePurchase" communicator performs the exchange. The cast throws on an
            // unexpected response type, and that exception is handled by the callers' catch
            // blocks.
            ReissueApplyQueryResponseVO responseXmlVO = (ReissueApplyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证

            List<ReissueApplyQueryResultCollectionVO> result_list = null;

            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode signals failure: its Result is passed to SetRetMessage and
                // logged, and the list stays null.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("二次发行申购查询出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
                else
                {
                    // Any RetCode of zero or above returns the server's collection as it came
                    // back.
                    result_list = responseXmlVO.ResultList.ResultCollection;
                }
            }

            #endregion

            return result_list;
        }
        #endregion
    }
}
