/*
 * Asks the bill server for all usable numbers of one bill between StartID and EndID, either
 * blocking or on a thread-pool thread that passes the result to a callback. Both paths go through
 * GetLabelled. It adds the current user's ID and session to the caller's BilID and range, sends
 * the request through the BillMemoryData communicator and returns the reply's Result. The caller
 * can receive null for no reply, an error Result with RetMessage filled for a negative RetCode, a
 * success Result, or a new empty GetLabelledResultVO when an exception was caught.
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
    /// 获取区间所有可用选号服务
    /// </summary>
    public class GetLabelledService
    {
        /// <summary>
        /// 同步获取区间所有可用选号
        /// </summary>
        public GetLabelledResultVO GetLabelledBySync(GetLabelledConditionVO getLabelledConditionVO)
        {
            // Outside the try, so a null condition throws ArgumentException to the caller.
            if (getLabelledConditionVO == null)
            {
                throw new ArgumentException("同步获取区间所有可用选号出错，参数getLabelledConditionVO值为空");
            }
            try
            {
                // May be null if no reply arrived; callers should check both for null and for a
                // negative RetCode.
                GetLabelledResultVO result = GetLabelled(getLabelledConditionVO);

                return result;
            }
            catch (Exception excep)
            {
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
                // A caught exception yields a new default result, distinct from the null returned
                // for a missing reply.
                return new GetLabelledResultVO();
            }
        }

        /// <summary>
        /// 异步获取区间所有可用选号
        /// </summary>
        public void GetLabelledByAsync(GetLabelledConditionVO getLabelledConditionVO, WaitCallback callback)
        {
            // Argument errors are raised here on the calling thread; later failures only show up
            // in what the callback receives.
            if (getLabelledConditionVO == null)
            {
                throw new ArgumentException("异步获取区间所有可用选号出错，参数getLabelledConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步获取区间所有可用选号出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.CallBack = callback;
            waitCallVO.RequestCondition = getLabelledConditionVO;

            WaitCallback someTaskCallback = new WaitCallback(GetLabelledInfoState);
            // The callback runs on a pool thread and gets the result as object, to be cast to
            // GetLabelledResultVO, and the value can be null.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void GetLabelledInfoState(object o)
        {
            // GetLabelledByAsync always queues a non-null WaitCallStateVO, so this branch is not
            // reached on that path.
            if (o == null)
            {
                throw new ArgumentException("异步获取区间所有可用选号出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                GetLabelledConditionVO getLabelledConditionVO = (GetLabelledConditionVO)waitCallState.RequestCondition;
                GetLabelledResultVO result;
                // Replacing a failed call with a new empty result keeps the callback firing once.
                try
                {
                    result = GetLabelled(getLabelledConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new GetLabelledResultVO();
                }
                waitCallState.CallBack.Invoke(result);
            }

            catch (Exception excep)
            {
                // Logs errors from the casts or from the callback body so they stay inside the
                // pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            }
        }


        /// <summary>
        /// 获取区间所有可用选号
        /// </summary>
        private GetLabelledResultVO GetLabelled(GetLabelledConditionVO getLabelledConditionVO)
        {

            // Missing current user info throws, which the public wrappers convert into a new empty
            // result.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("获取区间所有可用选号出错，用户信息为空");
            }

            GetLabelledRequestVO requestVO = new GetLabelledRequestVO();

            requestVO.UserID = userInfoVO.UserID;

            requestVO.BilID = getLabelledConditionVO.BilID;

            // StartID and EndID are forwarded unchanged; no ordering or range check is done on
            // this side.
            requestVO.StartID = getLabelledConditionVO.StartID;

            requestVO.EndID = getLabelledConditionVO.EndID;

            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // If the communicator answers with another type, this cast throws
            // InvalidCastException, caught by the wrappers.
            GetLabelledResponseVO responseVO = (GetLabelledResponseVO)BillMemoryData.
                                                                       GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // Remains null when no reply arrives, and that null is returned.
            GetLabelledResultVO getLabelledResultVO = null;

            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取区间所有可用选号出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // For a negative code such as -4, the text looked up by "-4" is stored in the
                // Result before it is handed back, so callers can read RetMessage.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                getLabelledResultVO = responseVO.Result;
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("获取区间所有可用选号出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A RetCode of zero or more returns the reply's Result unchanged.
                getLabelledResultVO = responseVO.Result;
            }

            return getLabelledResultVO;
        }
    }
}
