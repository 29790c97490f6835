/*
 * Revokes one of the current user's trust applications, identified by the condition's ApplyID,
 * through the "IssuePurchase" communicator. The sync and async entry points both end in
 * IssueTrustapplyRevokeInfo. The async one queues a WaitCallStateVO carrying condition and
 * callback onto the thread pool, and the worker reports the response or null through the callback.
 * Null input, a missing user, a null reply or an exception produce a logged error and null. A
 * negative RetCode is recorded via SetRetMessage, but the response is still returned.
 */
using System;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 撤销我的托管申请
    /// </summary>
    public class IssueTrustapplyRevokeService
    {	
	    /// <summary>
		/// 同步撤销托管申请
		/// </summary>
		public IssueTrustapplyRevokeResponseVO IssueTrustapplyRevokeBySync(IssueTrustapplyRevokeConditionVO condition)
		{
			// A null condition is logged and answered with null, so nothing is sent.
			if (condition == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销托管出错，参数condition值为null");
				return null;
			}

			// Exceptions from the user lookup or the communicator are logged and become a null
			// result.
			try
			{
				return IssueTrustapplyRevokeInfo(condition);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销托管出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// Returns immediately, and callback later receives the revoke response or null on a pool
		/// thread. If either argument is null, the error is logged, nothing is queued and callback
		/// never runs.
		/// </summary>
		public void IssueTrustapplyRevokeByAsync(IssueTrustapplyRevokeConditionVO condition, System.Threading.WaitCallback callback)
		{
			if (condition == null || callback == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销托管出错，参数为null");
				return;
			}

			SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
			callState.RequestCondition = condition;
			callState.CallBack = callback;
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(IssueTrustapplyRevokeInfoState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callState);
		}
		/// <summary>
		/// The state object is always the WaitCallStateVO built in the async method. A failed cast
		/// is only logged and the callback is skipped; a failed call is logged and the callback
		/// gets null.
		/// </summary>
		private void IssueTrustapplyRevokeInfoState(object o)
		{
			try
			{	
				SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
				IssueTrustapplyRevokeConditionVO condition = (IssueTrustapplyRevokeConditionVO)callState.RequestCondition;
				IssueTrustapplyRevokeResponseVO responseVO;
				try
				{
					responseVO = IssueTrustapplyRevokeInfo(condition);
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					responseVO = null;
				}
				// The callback runs on the pool thread; an exception it throws is caught by the
				// outer handler and only logged.
				callState.CallBack(responseVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
        private IssueTrustapplyRevokeResponseVO IssueTrustapplyRevokeInfo(IssueTrustapplyRevokeConditionVO condition)
		{
            // Without a current user, no request is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销托管出错，用户信息为空");
                return null;
            }

            IssueTrustapplyRevokeRequestVO requestVO = new IssueTrustapplyRevokeRequestVO();
            requestVO.UserID = userVO.UserID;

            // Only ApplyID comes from the condition; the user ID and session come from the current
            // login.
            requestVO.ApplyID = condition.ApplyID;

            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            // The revoke request goes to the "IssuePurchase" communicator, and the reply is cast
            // to the revoke response type.
            IssueTrustapplyRevokeResponseVO responseVO = (IssueTrustapplyRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // A null reply is logged and returned as null. A negative RetCode is stored through
            // SetRetMessage and logged, but the response is still returned, so callers must check
            // Result.RetCode.
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销托管出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销托管出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
		}
    }
}
