/*
 * Sends a request to cancel one warehouse receipt, identified by BilID, for the logged-in user, as
 * a blocking call or as a thread-pool job that reports to a callback. Both forms call LogoutBill.
 * It builds the request from the current user's ID and session and the given BilID, sends it
 * through the BillMemoryData communicator and returns the whole reply. Callers may get null when
 * no reply arrives, a reply with RetMessage filled for a negative RetCode, a success reply, or a
 * new LogoutBillResponseVO after a caught exception.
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
    /// 仓单注销服务
    /// </summary>
    public class LogoutBillService
    {

        /// <summary>
        /// 同步仓单注销
        /// </summary>
        public LogoutBillResponseVO LogoutBillBySync(LogoutBillConditionVO logoutBillConditionVO)
        {
            // Checked before the try so a null condition throws to the caller rather than being
            // logged.
            if (logoutBillConditionVO == null)
            {
                throw new ArgumentException("同步仓单注销出错，参数logoutBillConditionVO值为空");
            }


            try
            {
                // Can be null when the communicator gave no reply; callers need to check for null
                // before reading Result.
                LogoutBillResponseVO result = LogoutBill(logoutBillConditionVO);
                return result;
            }
            catch (Exception excep)
            {
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
                // After an exception a new default response is returned, which is not the same as
                // the null returned for a missing reply.
                return new LogoutBillResponseVO();
            }
        }

        /// <summary>
        /// 异步仓单注销
        /// </summary>
        public void LogoutBillByAsync(LogoutBillConditionVO logoutBillConditionVO, WaitCallback callback)
        {
            // Only argument errors throw here; the cancellation itself runs later on a pool
            // thread.
            if (logoutBillConditionVO == null)
            {
                throw new ArgumentException("异步仓单注销出错，参数logoutBillConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步仓单注销出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.CallBack = callback;

            waitCallVO.RequestCondition = logoutBillConditionVO;

            WaitCallback someTaskCallback = new WaitCallback(LogoutBillInfoState);
            // The callback receives the reply as object, possibly null, on a pool thread, and must
            // cast it to LogoutBillResponseVO.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void LogoutBillInfoState(object o)
        {
            // LogoutBillByAsync always passes a non-null WaitCallStateVO, so this branch is not
            // reached from there.
            if (o == null)
            {
                throw new ArgumentException("异步仓单注销出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                LogoutBillConditionVO logoutBillConditionVO = (LogoutBillConditionVO)waitCallState.RequestCondition;

                LogoutBillResponseVO result;
                // A thrown error becomes a new default response so the callback still runs.
                try
                {
                    result = LogoutBill(logoutBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new LogoutBillResponseVO();
                }

                waitCallState.CallBack.Invoke(result);
            }

            catch (Exception excep)
            {
                // Catches errors from the casts and from the callback body so they are logged on
                // the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            }
        }


        /// <summary>
        /// 仓单注销
        /// </summary>
        private LogoutBillResponseVO LogoutBill(LogoutBillConditionVO logoutBillConditionVO)
        {
            // Without current user info the method throws, and the wrappers turn that into a new
            // default response.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("仓单注销出错，用户信息为空");
            }

            LogoutBillRequestVO requestVO = new LogoutBillRequestVO();

            requestVO.UserID = userInfoVO.UserID;
            // BilID is passed through unchanged.
            requestVO.BilID = logoutBillConditionVO.BilID;
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // A reply of another type fails this cast with InvalidCastException, which the
            // wrappers catch.
            LogoutBillResponseVO responseVO = (LogoutBillResponseVO)BillMemoryData.
                                                                     GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);


            // No failure branch here replaces the reply, so whatever arrived, including null, is
            // returned.
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("仓单注销出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // For a negative code such as -6 the text found under "-6" is written into the
                // reply's RetMessage before the reply is returned and logged.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("仓单注销出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
        }
    }
}
