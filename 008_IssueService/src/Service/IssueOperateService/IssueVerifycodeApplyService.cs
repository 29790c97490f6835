/*
 * Requests a verification code for the current user for the condition's CommodityID and
 * WarehouseID, through the "IssueDelivery" communicator. The sync and async entry points both call
 * IssueVerifycodeApplyInfo. The async one hands a WaitCallStateVO holding condition and callback
 * to a thread-pool worker, which passes the response or null to the callback. A response is
 * returned only when its RetCode is non-negative. A null reply, a negative RetCode, a missing user
 * and an exception all come back as null, with an error logged.
 */
using System;

using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发送验证码服务
    /// </summary>
    public class IssueVerifycodeApplyService
    {	
	    /// <summary>
		/// 同步发送验证码
		/// </summary>
		public IssueVerifycodeApplyResponseVO IssueVerifycodeApplyBySync(IssueVerifycodeApplyConditionVO condition)
		{
			// A null condition is logged and returns null before any request is built.
			if (condition == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("同步发送验证码出错，参数condition值为null");
				return null;
			}

			// Exceptions from the user lookup or the communicator are logged and become null.
			try
			{
				return IssueVerifycodeApplyInfo(condition);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步发送验证码出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		/// <summary>
		/// Returns immediately, and callback later gets the response or null on a pool thread. Null
		/// arguments are logged, nothing is queued and callback is never called.
		/// </summary>
		public void IssueVerifycodeApplyByAsync(IssueVerifycodeApplyConditionVO condition, System.Threading.WaitCallback callback)
		{
			if (condition == null || callback == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("异步发送验证码出错，参数为null");
				return;
			}

			SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
			callState.RequestCondition = condition;
			callState.CallBack = callback;
			System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(IssueVerifycodeApplyInfoState);
			System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, callState);
		}
		/// <summary>
		/// A request that throws is logged and the callback gets null.
		/// </summary>
		private void IssueVerifycodeApplyInfoState(object o)
		{
			try
			{	
				// If a cast of the state fails, the outer catch logs it and the callback is never
				// invoked.
				SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
				IssueVerifycodeApplyConditionVO condition = (IssueVerifycodeApplyConditionVO)callState.RequestCondition;
				IssueVerifycodeApplyResponseVO responseVO;
				try
				{
					responseVO = IssueVerifycodeApplyInfo(condition);
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					responseVO = null;
				}
				// The callback runs on the pool thread, and an exception it throws is only logged
				// by the outer catch.
				callState.CallBack(responseVO);
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}
		private IssueVerifycodeApplyResponseVO IssueVerifycodeApplyInfo(IssueVerifycodeApplyConditionVO condition)
		{
            // Without a current user, no request is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发送验证码出错，用户信息为空");
                return null;
            }

            IssueVerifycodeApplyRequestVO requestVO = new IssueVerifycodeApplyRequestVO();
            requestVO.UserID = userVO.UserID;

            // Only CommodityID and WarehouseID come from the condition; the user ID and session
            // come from the current login.
            requestVO.CommodityID = condition.CommodityID;
            requestVO.WarehouseID = condition.WarehouseID;

            requestVO.SessionID = userVO.UserLogoedInfo.SessionID.ToString();

            // Verification-code requests go to the "IssueDelivery" communicator, the same key
            // later passed to SetRetMessage.
            IssueVerifycodeApplyResponseVO responseVO = (IssueVerifycodeApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestVO);
            // This stays null on a null reply or a negative RetCode, so the caller cannot tell
            // those cases apart by the return value.
            IssueVerifycodeApplyResponseVO resultVO = null;
			if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发送验证码出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发送验证码出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
			else
			{
                // The whole response is returned only when RetCode is zero or positive.
                resultVO = responseVO;
			}
            return resultVO;
		}
    }
}
