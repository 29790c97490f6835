/*
 * Fetches the current user's trust applications from the "IssuePurchase" communicator and returns
 * only the result collection list. The sync method calls QueryIssueTrustapplyInfo directly. The
 * async method, whose query needs no condition, passes the callback itself as the pool state, and
 * the worker calls it with the list or null. A null reply, a negative RetCode and any exception
 * all give null, so a null list does not say which of these happened. Only the RetCode case also
 * records the message through SetRetMessage.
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
    /// 我的托管申请单服务
    /// </summary>
    public class IssueTrustapplyQueryService
    {
        /// <summary>
		/// 同步查询托管申请
		/// </summary>
		public List<IssueTrustapplyQueryResultCollectionVO> QueryIssueTrustapplyBySync()
		{
			// There are no parameters to validate; only exceptions are trapped and turned into
			// null.
			try
			{
                return QueryIssueTrustapplyInfo();
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询托管申请出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// 异步查询托管申请
		/// </summary>
		/// <param name="callback">回调函数</param>
		public void QueryIssueTrustapplyByAsync(System.Threading.WaitCallback callback)
		{
			// The callback itself is the work-item state, and QueryIssueTrustapplyInfoState casts
			// it back.
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(QueryIssueTrustapplyInfoState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callback);
		}
		private void QueryIssueTrustapplyInfoState(object o)
		{
			try
			{
				System.Threading.WaitCallback callback = (System.Threading.WaitCallback)o;
                List<IssueTrustapplyQueryResultCollectionVO> listVO;
                try
                {
                    listVO = QueryIssueTrustapplyInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    listVO = null;
                }
				// The callback receives the list or null on the pool thread; an exception it
				// throws is logged by the outer catch.
				callback(listVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
        private List<IssueTrustapplyQueryResultCollectionVO> QueryIssueTrustapplyInfo()
		{
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请查询出错，用户信息为空");
                return null;
            }

            IssueTrustapplyQueryRequestVO requestVO = new IssueTrustapplyQueryRequestVO();
            requestVO.UserID = userVO.UserID;

            // The session ID from the current login is sent as a string.
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            IssueTrustapplyQueryResponseVO responseVO = (IssueTrustapplyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // This stays null unless a reply arrives with a non-negative RetCode.
            List<IssueTrustapplyQueryResultCollectionVO> resultVOList = null;
			if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请查询出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管申请查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
			else
			{
                // On success the list is taken straight from ResultList.ResultCollection, and the
                // rest of the response, including Result, is dropped.
                resultVOList = responseVO.ResultList.ResultCollection;
			}
            return resultVOList;
		}
    }
}
