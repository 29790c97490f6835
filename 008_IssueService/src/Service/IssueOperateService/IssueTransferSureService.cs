/*
 * Sends a transfer-confirmation request for the current user through the "IssueDelivery"
 * communicator, either on the caller's thread or on a thread-pool thread. Both entry points end in
 * IssueTransferSureInfo. That method reads the current user from CommonMemoryData and builds the
 * request from the user's ID, the session ID and the condition's TransferApplyID. The async path
 * packs condition and callback into a WaitCallStateVO, and a pool worker unpacks it and hands the
 * response or null to the callback. Failures are logged and show up as null rather than as
 * exceptions.
 */
using System;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 过户确认服务
    /// </summary>
    public class IssueTransferSureService
    {	
	    /// <summary>
		/// 同步过户确认
		/// </summary>
		public IssueTransferSureResponseVO IssueTransferSureBySync(IssueTransferSureConditionVO condition)
		{
			// A null condition is rejected before any request is built, so IssueTransferSureInfo
			// never receives null from this path.
			if (condition == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户确认出错，参数condition值为null");
				return null;
			}

			// An exception from reading user info or from the communicator is logged and turned
			// into null, so callers only need to check the returned value.
			try
			{
				return IssueTransferSureInfo(condition);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步过户确认出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// Returns at once; the result arrives later on a thread-pool thread through callback, as
		/// the response VO or null. When either argument is null, nothing is queued and callback is
		/// never invoked.
		/// </summary>
		public void IssueTransferSureByAsync(IssueTransferSureConditionVO condition, System.Threading.WaitCallback callback)
		{
			if (condition == null || callback == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户确认出错，参数为null");
				return;
			}

			SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
			callState.RequestCondition = condition;
			callState.CallBack = callback;
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(IssueTransferSureInfoState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callState);
		}
		/// <summary>
		/// If the call throws, the exception is logged and the callback gets null.
		/// </summary>
		private void IssueTransferSureInfoState(object o)
		{
			try
			{	
				// These casts depend on the state built in IssueTransferSureByAsync; if one fails,
				// the outer catch logs it and the callback is not called at all.
				SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
				IssueTransferSureConditionVO condition = (IssueTransferSureConditionVO)callState.RequestCondition;
				IssueTransferSureResponseVO responseVO;
				try
				{
					responseVO = IssueTransferSureInfo(condition);
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					responseVO = null;
				}
				// The callback runs on the pool thread, and an exception it throws is caught by
				// the outer handler and only logged.
				callState.CallBack(responseVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
		private IssueTransferSureResponseVO IssueTransferSureInfo(IssueTransferSureConditionVO condition)
		{
            // With no logged-in user, no request is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户确认出错，用户信息为空");
                return null;
            }

            IssueTransferSureRequestVO requestVO = new IssueTransferSureRequestVO();
            requestVO.UserID = userVO.UserID;

            requestVO.TransferApplyID = condition.TransferApplyID;

            // The session ID from the user's logged-in info is sent as a string with every
            // request.
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            // The communicator is looked up by the key "IssueDelivery", and the reply is cast to
            // the transfer-confirmation response type.
            IssueTransferSureResponseVO responseVO = (IssueTransferSureResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestVO);
            // Null and error replies are both logged, but a reply with a negative RetCode is still
            // returned after SetRetMessage stores its Result, so callers must check Result.RetCode
            // themselves.
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户确认出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户确认出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
		}
    }
}
