/*
 * Fetches the logged-in user's reissue trade records, either synchronously or on a thread-pool
 * thread that passes the list to a callback. Both entry points call QueryReissueTradeInfo, which
 * builds a request from the current user's ID and session alone, sends it over the "IssuePurchase"
 * communicator and returns the result list when the return code is not negative. Every failure is
 * logged and yields null, and a negative return code is also stored through SetRetMessage.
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
    /// 二次发行中签查询服务类
    /// </summary>
    public class ReissueTradeQueryService
    {
        #region 同步方法

        /// <summary>
        /// 同步查询二次发行中签
        /// </summary>
        /// <returns>ReissueTradeQueryResultCollectionVO结果集</returns>
        public List<ReissueTradeQueryResultCollectionVO> QueryReissueTradeBySync()
        {
            // The query takes no arguments, so the only protection here is turning any exception
            // into a logged error and a null result.
            try
            {
                return QueryReissueTradeInfo();
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询二次发行中签出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 异步方法

        /// <summary>
        /// 异步查询二次发行中签
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryReissueTradeByAsync(WaitCallback callback)
        {
            // There is no condition to pass, so the callback itself becomes the queued state
            // object.
            WaitCallback queueUserWorkItem = new WaitCallback(QueryReissueTradeInfoState);
            ThreadPool.QueueUserWorkItem(queueUserWorkItem, callback);
        }

        /// <summary>
        /// 查询二次发行中签-进队列线程方法
        /// </summary>
        /// <param name="o">回调方法传入值(WaitCallback类型)</param>
        private void QueryReissueTradeInfoState(object o)
        {
            try
            {
                // The cast relies on QueryReissueTradeByAsync being the only code that queues this
                // private method, and it passes the callback itself.
                WaitCallback waitCallback = (WaitCallback)o;
                List<ReissueTradeQueryResultCollectionVO> result_list;
                // The inner catch makes a failed query produce null so the callback is still
                // called.
                try
                {
                    result_list = this.QueryReissueTradeInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    result_list = null;
                }
                // The callback receives the list as object, or null. Exceptions it throws are
                // logged by the outer catch.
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
        /// 查询二次发行中签
        /// </summary>
        /// <returns>ReissueTradeQueryResultCollectionVO结果集</returns>
        private List<ReissueTradeQueryResultCollectionVO> QueryReissueTradeInfo()
        {
            #region 获取用户登录信息

            // The logged-in user supplies both request fields. With no user, null is returned
            // before anything is sent.
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行中签查询出错，用户信息为空");
                return null;
            }

            #endregion

            #region 构造请求包

            ReissueTradeQueryRequestVO requestXmlVO = new ReissueTradeQueryRequestVO();
            requestXmlVO.UserID = curUserInfoVO.UserID;
            requestXmlVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID.ToString();

            #endregion

            #region 调用相应的通讯类获取查询结果列表

            // The response is cast to ReissueTradeQueryResponseVO. A null response stays null, and
            // a mismatched type throws into the callers' catch blocks.
            ReissueTradeQueryResponseVO responseXmlVO = (ReissueTradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestXmlVO);

            #endregion

            #region 进行返回包必要验证

            List<ReissueTradeQueryResultCollectionVO> result_list = null;

            if (responseXmlVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行中签查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode, such as -1, hands the Result to SetRetMessage, logs it and
                // leaves the list null.
                if (responseXmlVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseXmlVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("二次发行中签查询出错：{0}({1})", responseXmlVO.Result.RetMessage, responseXmlVO.Result.RetCode.ToString()));
                }
                else
                {
                    // A RetCode of zero or more returns the server's collection from ResultList as
                    // it came back.
                    result_list = responseXmlVO.ResultList.ResultCollection;
                }
            }

            #endregion

            return result_list;
        }
        #endregion
    }
}
