/*
 * Fetches the current user's trust plans from the "IssuePurchase" communicator and returns only
 * the result collection list. The sync method calls QueryIssueTrustplan directly. The async method
 * passes the callback as the pool state, since no condition is needed, and the worker calls it
 * with the list or null. A null reply, a negative RetCode and any thrown exception all give null.
 * Only the RetCode case also records the message through SetRetMessage.
 */
using System;
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 我的托管计划服务
    /// </summary>
    public class IssueTrustplanQueryService
    {
        /// <summary>
		/// 同步查询托管计划
		/// </summary>
        public List<IssueTrustplanQueryResultCollectionVO> QueryIssueTrustplanBySync()
		{
			// There are no arguments to check; any exception from the query is logged and turned
			// into null.
			try
			{
                return QueryIssueTrustplan();
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询托管计划出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// 异步查询托管计划
		/// </summary>
		/// <param name="callback">回调函数</param>
		public void QueryIssueTrustplanByAsync(System.Threading.WaitCallback callback)
		{
			// The callback itself is the work-item state, and QueryIssueTrustplanState casts it
			// back before using it.
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(QueryIssueTrustplanState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callback);
		}
		private void QueryIssueTrustplanState(object o)
		{
			try
			{
				System.Threading.WaitCallback callback = (System.Threading.WaitCallback)o;
                List<IssueTrustplanQueryResultCollectionVO> listVO;
                // The inner catch makes sure the callback still runs, with null, when the query
                // throws.
                try
                {
                    listVO = QueryIssueTrustplan();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    listVO = null;
                }
				// The callback runs on the pool thread; if it throws, the outer catch only logs
				// the error.
				callback(listVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
        private List<IssueTrustplanQueryResultCollectionVO> QueryIssueTrustplan()
		{
            // With no current user, no request is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管计划查询出错，用户信息为空");
                return null;
            }

            IssueTrustplanQueryRequestVO requestVO = new IssueTrustplanQueryRequestVO();
            requestVO.UserID = userVO.UserID;

            // The session ID from the current login is sent as a string.
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            IssueTrustplanQueryResponseVO responseVO = (IssueTrustplanQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // This stays null unless a reply arrives with a non-negative RetCode.
            List<IssueTrustplanQueryResultCollectionVO> resultVOList = null;
			if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管计划查询出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管计划查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
			else
			{
                // On success only ResultList.ResultCollection is returned, and the response's
                // Result is discarded.
                resultVOList = responseVO.ResultList.ResultCollection;
			}
            return resultVOList;
		}
    }
}
