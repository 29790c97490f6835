/*
 * Sends a request to withdraw one outbound-delivery application, identified by OutBillID, for the
 * logged-in user, either blocking or as a thread-pool job that reports to a callback. Both routes
 * call LogoutOutBill. It builds the request from the current user's ID and session plus the
 * condition's OutBillID, sends it through the BillMemoryData communicator and returns the entire
 * reply. The caller can get null for no reply, a reply whose RetMessage is filled for a negative
 * RetCode, a success reply, or a new LogoutOutBillResponseVO when an exception was caught and
 * logged.
 */
using System;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using System.Threading;
using SYSCommon.Library;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 撤销出库申请服务
    /// </summary>
    public class LogoutOutBillService
    {

        /// <summary>
        /// 同步撤销出库申请
        /// </summary>
        public LogoutOutBillResponseVO LogoutOutBillBySync(LogoutOutBillConditionVO logoutOutBillConditionVO)
        {
            // Before the try, so a null condition throws ArgumentException to the caller.
            if (logoutOutBillConditionVO == null)
            {
                throw new ArgumentException("同步撤销出库申请出错，参数logoutOutBillConditionVO值为空");
            }


            try
            {
                // Null here means the communicator returned no reply; check it before reading
                // Result.
                LogoutOutBillResponseVO result = LogoutOutBill(logoutOutBillConditionVO);
                return result;
            }
            catch (Exception excep)
            {
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
                // After a caught exception the caller gets a new default response, distinct from
                // the null for a missing reply.
                return new LogoutOutBillResponseVO();
            }
        }

        /// <summary>
        /// 异步撤销出库申请
        /// </summary>
        public void LogoutOutBillByAsync(LogoutOutBillConditionVO logoutOutBillConditionVO, WaitCallback callback)
        {
            // Input errors throw here on the calling thread; the withdrawal itself runs later on a
            // pool thread.
            if (logoutOutBillConditionVO == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数logoutOutBillConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.CallBack = callback;

            waitCallVO.RequestCondition = logoutOutBillConditionVO;

            WaitCallback someTaskCallback = new WaitCallback(LogoutOutBillInfoState);
            // On a pool thread, the callback receives the reply as object, possibly null, to be
            // cast to LogoutOutBillResponseVO.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void LogoutOutBillInfoState(object o)
        {
            // LogoutOutBillByAsync always queues a non-null WaitCallStateVO, so this branch is not
            // reached from there.
            if (o == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                LogoutOutBillConditionVO logoutOutBillConditionVO = (LogoutOutBillConditionVO)waitCallState.RequestCondition;

                LogoutOutBillResponseVO result;
                // A failure here becomes a new default response so the callback is still invoked
                // once.
                try
                {
                    result = LogoutOutBill(logoutOutBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new LogoutOutBillResponseVO();
                }

                waitCallState.CallBack.Invoke(result);
            }

            catch (Exception excep)
            {
                // Logs errors from the casts and the callback body, keeping them from propagating
                // out of the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            }
        }


        /// <summary>
        /// 撤销出库申请
        /// </summary>
        private LogoutOutBillResponseVO LogoutOutBill(LogoutOutBillConditionVO logoutOutBillConditionVO)
        {
            // Missing current user info throws, and the wrappers return a new default response
            // instead.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("撤销出库申请出错，用户信息为空");
            }

            LogoutOutBillRequestVO requestVO = new LogoutOutBillRequestVO();

            requestVO.UserID = userInfoVO.UserID;
            // The condition's OutBillID is copied into the request's OutBilID field unchanged.
            requestVO.OutBilID = logoutOutBillConditionVO.OutBillID;
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Any other reply type fails this cast with InvalidCastException, which the wrappers
            // catch.
            LogoutOutBillResponseVO responseVO = (LogoutOutBillResponseVO)BillMemoryData.
                                                                     GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);


            // The reply is returned whatever happens below, so a null reply reaches the caller as
            // null.
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("撤销出库申请出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // A negative code such as -1 is looked up as "-1", written into RetMessage, and
                // logged as "message(-1)" before the reply is returned.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("撤销出库申请出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
        }
    }
}
