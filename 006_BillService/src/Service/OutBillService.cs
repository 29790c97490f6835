/*
 * Submits an out-of-warehouse request (仓单出库申请) for one bill, either blocking or on a thread-pool
 * thread. Both entry points call OutBill. OutBill copies the bill ID, type, pickup and contact
 * fields from the condition, adds the current user's ID and session, and sends the request through
 * BillMemoryData's communicator. The raw response object is handed back, so callers must check it
 * for null and for a negative RetCode. If an exception is thrown inside, the callers get a freshly
 * constructed OutBillResponseVO instead.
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
    /// 仓单出库申请实现类
    /// </summary>
    public class OutBillService
    {
        #region 同步方式仓单出库申请

        /// <summary>
        /// 同步方式仓单出库申请
        /// </summary>
        /// <param name="outBillConditionVO">仓单出库申请条件</param>
        /// <returns>返回仓单出库申请结果</returns>
        public OutBillResponseVO OutBillBySync(OutBillConditionVO outBillConditionVO)
        {
            // Validation happens before the try, so a null condition throws to the caller rather
            // than being logged.
            if (outBillConditionVO == null)
            {
                throw new ArgumentException("同步仓单出库申请出错，参数outBillConditionVO值为空");
            }
            try
            {
                OutBillResponseVO rslt = OutBill(outBillConditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // After logging, a new empty OutBillResponseVO is returned. Its result fields hold
                // whatever that type's constructor sets, not a server answer.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new OutBillResponseVO();
        }

        #endregion

        #region 异步调用方式仓单出库申请

        /// <summary>
        /// 异步方式仓单出库申请
        /// </summary>
        /// <param name="outBillConditionVO">仓单出库申请申请条件</param>
        /// <param name="callback">异步调用方式仓单出库申请</param>
        public void OutBillByAsync(OutBillConditionVO outBillConditionVO, WaitCallback callback)
        {
            // Both arguments are checked on the calling thread before anything is queued.
            if (outBillConditionVO == null)
            {
                throw new ArgumentException("异步仓单出库申请出错，参数outBillConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步仓单出库申请出错，参数callback值为空");
            }
            // QueueUserWorkItem accepts only one state argument, so the callback and condition are
            // bundled here.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = outBillConditionVO;
            //方式1:异步调用仓单出库
            WaitCallback w = new WaitCallback(OutBillInfoState);
            // The callback runs later on a pool thread, so code that touches thread-bound objects
            // must switch threads itself.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 异步方式仓单出库申请
        /// </summary>
        /// <param name="o">仓单出库申请条件对象</param>
        private void OutBillInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步仓单出库申请出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                OutBillConditionVO outBillConditionVO = (OutBillConditionVO)waitCallStateVO.RequestCondition;
                // An exception here is logged and the callback receives an empty OutBillResponseVO.
                OutBillResponseVO rslt;
                try
                {
                    rslt = OutBill(outBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new OutBillResponseVO();
                }
                // The callback receives the response typed as object. It can be null when the
                // server returned nothing, because OutBill passes a null response through.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Logs a failed cast of the state, or an exception from the callback, so nothing
                // escapes onto the thread pool.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 仓单出库申请
        /// </summary>
        /// <param name="outBillConditionVO">仓单出库申请申请条件</param>
        /// <returns>仓单出库申请结果信息</returns>
        private OutBillResponseVO OutBill(OutBillConditionVO outBillConditionVO)
        {
            // The user identity and session are taken from the current login, not from the
            // condition. A missing user throws, and the callers catch and log it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("仓单出库申请出错，用户信息为空");
            }
            OutBillRequestVO outBillVO = new OutBillRequestVO();
            outBillVO.UserID = userInfoVO.UserID;
            outBillVO.UserIDNO = outBillConditionVO.UserIDNO;
            outBillVO.BillID = outBillConditionVO.BillID;
            outBillVO.OutBillType = outBillConditionVO.OutBillType;
            outBillVO.PostCode = outBillConditionVO.PostCode;
            outBillVO.TakeGoodsAddress = outBillConditionVO.TakeGoodsAddress;
            outBillVO.TelPhone = outBillConditionVO.TelPhone;
            outBillVO.UserName = outBillConditionVO.UserName;
            outBillVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The cast assumes the communicator pairs an OutBillRequestVO with an
            // OutBillResponseVO.
            OutBillResponseVO response = (OutBillResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(outBillVO);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("仓单出库申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The error text is looked up locally from the numeric code and written back into
                // the response, so the caller sees the local message, not the server's. RetCode 0
                // or above is left untouched as success.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("仓单出库申请出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            // All three outcomes reach the caller through this return: null, an error response
            // with its message rewritten, or a success.
            return response;
        }

        #endregion
    }
}
