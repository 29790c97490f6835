/*
 * Asks the bill server to register one bill (仓单注册), either blocking or on a thread-pool thread.
 * Both entry points call RegisterBill. RegisterBill sends only the bill ID, taken from the
 * condition, together with the logged-in user's ID and session, through BillMemoryData's
 * communicator. The response is returned as received. It may be null, or it may carry a negative
 * RetCode with its message rewritten, so callers must check both. If an exception is thrown along
 * the way, callers get a newly constructed RegisterBillResponseVO instead.
 */
using System;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.VO;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;

namespace BillService.Service
{
    /// <summary>
    /// 仓单注册实现类
    /// </summary>
    public class RegisterBillService
    {
        #region 同步方式仓单注册

        /// <summary>
        /// 同步方式仓单注册
        /// </summary>
        /// <param name="registerBillConditionVO">仓单注册条件</param>
        /// <returns>返回仓单注册结果</returns>
        public RegisterBillResponseVO RegisterBillBySync(RegisterBillConditionVO registerBillConditionVO)
        {
            // Checked before the try, so a null condition throws straight to the caller.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("同步仓单注册出错，参数registerBillConditionVO值为空");
            }
            try
            {
                RegisterBillResponseVO rslt = RegisterBill(registerBillConditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // After logging, a fresh RegisterBillResponseVO is returned. Its result holds what
                // the type's constructor sets, not a server answer.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new RegisterBillResponseVO();
        }
        #endregion

        #region 异步调用方式仓单注册

        /// <summary>
        /// 异步方式仓单注册
        /// </summary>
        /// <param name="registerBillConditionVO">仓单注册申请信息</param>
        /// <param name="callback">异步调用方式仓单注册</param>
        public void RegisterBillByAsync(RegisterBillConditionVO registerBillConditionVO, WaitCallback callback)
        {
            // Argument checks run on the calling thread before anything is queued.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("异步仓单注册出错，参数registerBillConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步仓单注册出错，参数callback值为空");
            }
            // The callback and condition are bundled because QueueUserWorkItem passes one state
            // object.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = registerBillConditionVO;
            //方式1:异步调用仓单注册
            WaitCallback w = new WaitCallback(RegisterBillInfoState);
            // Returns immediately. Registration and the callback run later on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 异步方式仓单注册
        /// </summary>
        /// <param name="o">异步信息</param>
        private void RegisterBillInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步仓单注册出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                RegisterBillConditionVO registerBillConditionVO = (RegisterBillConditionVO)waitCallStateVO.RequestCondition;
                // If registration throws, the error is logged and the callback receives an empty
                // RegisterBillResponseVO.
                RegisterBillResponseVO rslt;
                try
                {
                    rslt = RegisterBill(registerBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new RegisterBillResponseVO();
                }
                // The callback gets the response as object. It is null when the server returned
                // nothing, because RegisterBill passes null through.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Catches a bad cast of the state or condition, and exceptions from the callback,
                // so they are logged rather than rethrown on the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 仓单注册
        /// </summary>
        /// <param name="registerBillConditionVO">仓单注册信息</param>
        private RegisterBillResponseVO RegisterBill(RegisterBillConditionVO registerBillConditionVO)
        {
            // Identity and session come from the current login. A missing user throws, and the
            // callers catch and log it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("仓单注册出错，用户信息为空");
            }
            RegisterBillRequestVO registerBillVO = new RegisterBillRequestVO();
            registerBillVO.UserID = userInfoVO.UserID;
            // The condition's BillID is written to the request's BilID property.
            registerBillVO.BilID = registerBillConditionVO.BillID;
            registerBillVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The cast expects a RegisterBillResponseVO for a RegisterBillRequestVO.
            RegisterBillResponseVO response = (RegisterBillResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(registerBillVO);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("仓单注册出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The message is replaced with local text looked up from the code's string form. A
                // RetCode of 0 or above is returned unchanged as success.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("仓单注册出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            return response;
        }

        #endregion
    }
}
