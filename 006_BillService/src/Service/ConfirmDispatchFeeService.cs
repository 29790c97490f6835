/*
 * Sends a confirm-dispatch-fee request for one out-bill ID on behalf of the logged-in user. It
 * runs either on the calling thread or on a thread-pool thread that delivers the result to a
 * callback. Both entry points validate their arguments, then run the same private
 * ConfirmDispatchFee, which builds the request from the current user's ID and session and sends it
 * through the BillMemoryData singleton's BillCommunicate. An exception inside the request is
 * logged and turned into an empty response object. A missing reply gives null, and a reply with a
 * negative return code comes back with its message replaced from the error-code table.
 */
using System;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using BillService.Enum;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.Library;


namespace BillService.Service
{
    public class ConfirmDispatchFeeService
    {
         /// <summary>
        /// 同步确定配送费
        /// </summary>
        /// <param name="confirmDispatchFeeConditionVO"></param>
        public ConfirmDispatchFeeResponseVO ConfirmDispatchFeeBySync(ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO)
        {
            if (confirmDispatchFeeConditionVO == null)
            {
                throw new ArgumentException("同步确定配送费出错，参数confirmDispatchFeeConditionVO值为空");
            }
            try
            {
                // Returns whatever ConfirmDispatchFee produced, including null when no reply
                // arrived or a reply whose RetCode is negative, so callers must check for both.
                ConfirmDispatchFeeResponseVO confirmDispatchFeeResponseVO = ConfirmDispatchFee(confirmDispatchFeeConditionVO);
                return confirmDispatchFeeResponseVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // An exception, such as having no current user, becomes a new empty response
                // instead of reaching the caller.
                return new ConfirmDispatchFeeResponseVO();
            }
        }

        /// <summary>
        /// 异步请求确定配送费
        /// </summary>
        /// <param name="confirmDispatchFeeConditionVO"></param>
        /// <param name="callback"></param>
        public void ConfirmDispatchFeeByAsync(ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO, System.Threading.WaitCallback callback)
        {
            if (confirmDispatchFeeConditionVO == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数confirmDispatchFeeConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数callback值为空");
            }
            // The condition and the callback travel together in one state object because
            // QueueUserWorkItem hands the worker a single argument.
            WaitCallStateVO wvo = new WaitCallStateVO();
            wvo.CallBack = callback;
            wvo.RequestCondition = confirmDispatchFeeConditionVO;
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(ConfirmDispatchFeeInfoState);              //创建一个，执行方法体的waitCallBak
            // Returns at once. The request and the callback both run later on a pool thread, not
            // on the caller's thread, so a UI caller has to marshal the result back itself.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, wvo);//把waitCallback马上压入线程池    
        }

        /// <summary>
        /// 异步确定配送费方法
        /// </summary>
        /// <param name="o"></param>
        private void ConfirmDispatchFeeInfoState(Object o)
        {
            // The only caller shown is QueueUserWorkItem from ConfirmDispatchFeeByAsync, which
            // always passes a non-null state, so this class never reaches this branch.
            if (o == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数为空");
            }
            try
            {
                WaitCallStateVO ioo = (WaitCallStateVO)o;
                ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO = (ConfirmDispatchFeeConditionVO)ioo.RequestCondition;
                ConfirmDispatchFeeResponseVO confirmDispatchFeeResponseVO;
                try
                {
                    confirmDispatchFeeResponseVO = ConfirmDispatchFee(confirmDispatchFeeConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    confirmDispatchFeeResponseVO = new ConfirmDispatchFeeResponseVO();
                }
                // May pass null when no reply came back; if an exception occurred, the callback
                // receives a fresh response object instead.
                ioo.CallBack(confirmDispatchFeeResponseVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

      /// <summary>
        /// 确定配送费接口
        /// </summary>
        private ConfirmDispatchFeeResponseVO ConfirmDispatchFee(ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO)
        {
            // The current user supplies both the UserID and the session ID, so the request cannot
            // be built without a logged-in user. In that case this throws, and both callers turn
            // the exception into an empty response.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("确定配送费出错，用户信息为空");
            }
            ConfirmDispatchFeeRequestVO confirmDispatchFeeRequestVO = new ConfirmDispatchFeeRequestVO();
            confirmDispatchFeeRequestVO.UserID = userInfoVO.UserID;
            confirmDispatchFeeRequestVO.OutBillID = confirmDispatchFeeConditionVO.OutBillID;
            confirmDispatchFeeRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            ConfirmDispatchFeeResponseVO confirmDispatchFeeResponseVO = (ConfirmDispatchFeeResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(confirmDispatchFeeRequestVO);
            if (confirmDispatchFeeResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("确定配送费出错，返回包为空");
            }
            else if (confirmDispatchFeeResponseVO.Result.RetCode < 0)
            {
                // The server's message is overwritten with the local text for the code, looked up
                // by its string form; for example, RetCode -3 is looked up as "-3". The reply is
                // still returned, so the caller can read RetCode.
                confirmDispatchFeeResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(confirmDispatchFeeResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("确定配送费出错:{0}({1})", confirmDispatchFeeResponseVO.Result.RetMessage.ToString(), confirmDispatchFeeResponseVO.Result.RetCode.ToString()));
            }

            return confirmDispatchFeeResponseVO;
        }

    }
}
