/*
 * Asks the bill server for the number interval available for one bill, identified by BilID, in a
 * blocking form and in a thread-pool form that delivers the result to a callback. Both forms call
 * GetIntervalNum. It pairs the current user's ID and session with the BilID, sends the request
 * through the BillMemoryData communicator and returns the reply's Result object. Unlike the list
 * queries, the caller can receive four shapes: null when no reply arrives, an error Result whose
 * RetMessage has been filled, a success Result, or a new empty GetIntervalNumResultVO after an
 * exception.
 */
using System;
using BillService.VO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 获取选号区间服务
    /// </summary>
    public class GetIntervalNumService
    {
        /// <summary>
        /// 同步获取选号区间
        /// </summary>
        public GetIntervalNumResultVO GetIntervalNumBySync(GetIntervalNumConditionVO getIntervalNumConditionVO)
        {
            // Checked outside the try so a null condition throws to the caller instead of being
            // logged.
            if (getIntervalNumConditionVO == null)
            {
                throw new ArgumentException("同步获取选号区间出错，参数getIntervalNumConditionVO值为空");
            }
            try
            {
                // This can be null when the communicator returned no reply, so callers need a null
                // check as well as a RetCode check.
                GetIntervalNumResultVO result = GetIntervalNum(getIntervalNumConditionVO);

                return result;
            }
            catch (Exception excep)
            {
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
                // After an exception the caller gets a freshly constructed result instead of null,
                // which is not the same shape as the no-reply case.
                return new GetIntervalNumResultVO();
            }
        }

        /// <summary>
        /// 异步获取选号区间
        /// </summary>
        public void GetIntervalNumByAsync(GetIntervalNumConditionVO getIntervalNumConditionVO, WaitCallback callback)
        {
            // Only argument errors throw here; everything after queuing is reported through the
            // callback.
            if (getIntervalNumConditionVO == null)
            {
                throw new ArgumentException("异步获取选号区间出错，参数getIntervalNumConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步获取选号区间出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.CallBack = callback;
            waitCallVO.RequestCondition = getIntervalNumConditionVO;

            WaitCallback someTaskCallback = new WaitCallback(GetIntervalNumInfoState);
            // The callback runs on a pool thread and receives the result as object, to be cast
            // back to GetIntervalNumResultVO; it may also be null.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void GetIntervalNumInfoState(object o)
        {
            // GetIntervalNumByAsync always passes a non-null WaitCallStateVO, so this branch is
            // not reached on that path.
            if (o == null)
            {
                throw new ArgumentException("异步获取选号区间出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                GetIntervalNumConditionVO getIntervalNumConditionVO = (GetIntervalNumConditionVO)waitCallState.RequestCondition;
                GetIntervalNumResultVO result;
                // A thrown error becomes a new empty result so the callback is still invoked.
                try
                {
                    result = GetIntervalNum(getIntervalNumConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new GetIntervalNumResultVO();
                }
                waitCallState.CallBack.Invoke(result);
            }

            catch (Exception excep)
            {
                // Catches failures in the casts and in the callback body itself, so they are
                // logged instead of escaping the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            }
        }


        /// <summary>
        /// 获取选号区间
        /// </summary>
        private GetIntervalNumResultVO GetIntervalNum(GetIntervalNumConditionVO getIntervalNumConditionVO)
        {

            // With no current user info the method throws; the public wrappers turn this into a
            // new empty result.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("获取选号区间出错，用户信息为空");
            }

            GetIntervalNumRequestVO requestVO = new GetIntervalNumRequestVO();

            requestVO.UserID = userInfoVO.UserID;

            // BilID is sent as given, with no validation on this side.
            requestVO.BilID = getIntervalNumConditionVO.BilID;

            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // A reply of any other type fails this cast with InvalidCastException, which the
            // wrappers catch.
            GetIntervalNumResponsetVO responseVO = (GetIntervalNumResponsetVO)BillMemoryData.
                                                                               GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // Stays null when the reply is missing, and null is then returned to the caller.
            GetIntervalNumResultVO getIntervalNumResultVO = null;

            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取选号区间出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // For a negative code such as -2, the message is looked up by "-2" and written
                // into the Result before it is returned, so the caller can show RetMessage
                // directly.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                getIntervalNumResultVO = responseVO.Result;
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("获取选号区间出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Zero or positive RetCode is success and the reply's Result is returned as is.
                getIntervalNumResultVO = responseVO.Result;
            }

            return getIntervalNumResultVO;
        }
    }
}
