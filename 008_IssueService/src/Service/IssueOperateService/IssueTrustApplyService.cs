/*
 * Submits a trust application for the current user to the "IssuePurchase" communicator,
 * synchronously or through the thread pool. Both paths go through IssueTrustApplyInfo. It needs
 * both the current user info from CommonMemoryData and user data from IssueMemoryData before it
 * builds a request from the condition's ApplyQty, BillID, TrustPlanID and WarehouseID plus the
 * user ID and session. The async path wraps condition and callback in a WaitCallStateVO for a pool
 * worker, which calls back with the response or null. Errors are logged and reported as null.
 */
using System;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 托管申请服务
    /// </summary>
    public class IssueTrustApplyService
    {	
	    /// <summary>
		/// 同步申请托管
		/// </summary>
		public IssueTrustApplyResponseVO IssueTrustApplyBySync(IssueTrustApplyConditionVO condition)
		{
			// A null condition is logged and answered with null without touching the communicator.
			if (condition == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("同步托管申请出错，参数condition值为null");
				return null;
			}

			// Exceptions from the user lookups or from the send are logged and returned to the
			// caller as null.
			try
			{
				return IssueTrustApplyInfo(condition);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步托管申请出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// Queues the work and returns immediately; callback later receives the
		/// IssueTrustApplyResponseVO or null on a pool thread. Null arguments are logged and
		/// nothing is queued.
		/// </summary>
		public void IssueTrustApplyByAsync(IssueTrustApplyConditionVO condition, System.Threading.WaitCallback callback)
		{
			if (condition == null || callback == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("异步托管申请出错，参数为null");
				return;
			}

			SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
			callState.RequestCondition = condition;
			callState.CallBack = callback;
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(IssueTrustApplyInfoState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callState);
		}
		private void IssueTrustApplyInfoState(object o)
		{
			try
			{	
				// If a cast of the state fails, the outer handler logs it and the callback is
				// never called. An exception from IssueTrustApplyInfo instead results in null
				// being passed to the callback.
				SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
				IssueTrustApplyConditionVO condition = (IssueTrustApplyConditionVO)callState.RequestCondition;
				IssueTrustApplyResponseVO responseVO;
				try
				{
					responseVO = IssueTrustApplyInfo(condition);
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					responseVO = null;
				}
				// An exception thrown by the callback itself is also caught below and only logged.
				callState.CallBack(responseVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
		private IssueTrustApplyResponseVO IssueTrustApplyInfo(IssueTrustApplyConditionVO condition)
		{
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，用户信息为空");
                return null;
            }

            // The request is only sent when issue user data is present as well; otherwise null is
            // returned.
            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，用户数据为空");
                return null;
            }

            IssueTrustApplyRequestVO requestVO = new IssueTrustApplyRequestVO();
            requestVO.UserID = userVO.UserID;

            requestVO.ApplyQty = condition.ApplyQty;
            requestVO.BillID = condition.BillID;
            requestVO.TrustPlanID = condition.TrustPlanID;
            requestVO.WarehouseID = condition.WarehouseID;

            // The session ID comes from the current login, not from the condition.
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            // Trust applications go to the "IssuePurchase" communicator, which is the same key
            // later passed to SetRetMessage.
            IssueTrustApplyResponseVO responseVO = (IssueTrustApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);
            // A null reply returns null early. A reply with a negative RetCode is logged and
            // stored through SetRetMessage but still returned, so the caller reads Result.RetCode
            // to tell success from failure.
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，返回包为空");
                return null;
            }

            if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管申请出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
		}
    }
}
