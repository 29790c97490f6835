/*
 * Submits a split of one bill, sending its BilID and SplitBillQty with the current user's ID and
 * session, and returns the server's response object rather than a list. The sync method returns
 * that object directly. The async method queues SpearateBillInfoState, which runs the same
 * SpearateBill call on a thread-pool thread and passes the outcome to the caller's callback. A
 * negative RetCode is not turned into an exception, so callers have to read Result.RetCode
 * themselves.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;
using SYSCommon.VO.CommonVO ;
using SYSCommon.Library ;
using System.Threading;

namespace BillService.Service
{
    /// <summary>
    /// 拆单服务
    /// </summary>
    public class SpearateBillService
    {
        /// <summary>
        /// 同步拆单
        /// </summary>
        /// <param name="spearateBillConditionVO">拆单条件</param>
        /// <returns>拆单返回信息</returns>
        public SpearateBillResponseVO SpearateBillBySync(SpearateBillConditionVO spearateBillConditionVO)
        {
            // This check is outside the try block, so a null condition throws to the caller
            // without being logged.
            if (spearateBillConditionVO == null)
            {
                throw new ArgumentException("同步拆单出错，参数spearateBillConditionVO值为空");
            }
            
            try
            {
               // The result takes one of three forms. It is null when the communicator returned
               // nothing, or a response whose negative RetCode carries a SysErrorCode message. If
               // anything threw, such as a missing user or a response of another type, the catch
               // below supplies a new SpearateBillResponseVO.
               SpearateBillResponseVO spearateBillResponseVO = this.SpearateBill(spearateBillConditionVO);
               return spearateBillResponseVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new SpearateBillResponseVO();
        }

        /// <summary>
        /// 异步拆单
        /// </summary>
        /// <param name="spearateBillConditionVO">拆单条件</param>
        /// <param name="callback">回调方法</param>
        public void SpearateBillByAsync(SpearateBillConditionVO spearateBillConditionVO, WaitCallback callback)
        {
            // Both arguments are checked on the caller's thread, before any work item is queued.
            if (spearateBillConditionVO == null)
            {
                throw new ArgumentException("异步拆单出错，参数spearateBillConditionVO值为空");
            }
            if(callback==null)
            {
                throw new ArgumentException("异步拆单出错，参数callback值为空");
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = spearateBillConditionVO;
            WaitCallback waitCallback = new WaitCallback(SpearateBillInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 拆单信息
        /// </summary>
        /// <param name="o">查询状态</param>
        private void SpearateBillInfoState(object o)
        {

            // SpearateBillByAsync always queues a new state object, so this check only fires when
            // the method is queued from elsewhere.
            if (o == null)
            {
                throw new ArgumentException("异步拆单出错，参数为空");
            }

            try
            {
                WaitCallStateVO state=(WaitCallStateVO)o;
                SpearateBillConditionVO spearateBillConditionVO = (SpearateBillConditionVO)state.RequestCondition;
                SpearateBillResponseVO spearateBillResponseVO;
                try
                {
                    spearateBillResponseVO = this.SpearateBill(spearateBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    spearateBillResponseVO = new SpearateBillResponseVO();
                }
                // The callback receives the response exactly as SpearateBill returned it, which
                // can be null or carry a negative RetCode; it receives an empty SpearateBillResponseVO
                // if an exception was thrown.
                state.CallBack.Invoke(spearateBillResponseVO);
            }
            catch (Exception ex)
            {
                // Catches failures around the query, including a wrong state type in the casts and
                // exceptions thrown by the caller's callback.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message .ToString ());
            }
        }

        /// <summary>
        /// 拆单
        /// </summary>
        /// <param name="spearateBillConditionVO">拆单条件</param>
        /// <returns></returns>
        private SpearateBillResponseVO SpearateBill(SpearateBillConditionVO spearateBillConditionVO)
        {
            // A logged-in user is required; without one this throws, and both callers log it and
            // fall back to an empty response.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                throw new Exception("拆单出错，用户信息为空");
            }

            // No paging here: besides the user's ID and session, the request carries only BilID
            // and SplitBillQty.
            SpearateBillRequestVO requestVO = new SpearateBillRequestVO();
            requestVO.UserID = userVO.UserID;
            requestVO.BilID = spearateBillConditionVO.BilID;
            requestVO.SplitBillQty = spearateBillConditionVO.SplitBillQty;
            requestVO.SessionID = userVO.UserLogoedInfo.SessionID;

            SpearateBillResponseVO spearateBillResponseVO = (SpearateBillResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // 返回包判断
            if (spearateBillResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("拆单出错，返回包为空");
            }
            else if (spearateBillResponseVO.Result.RetCode < 0)
            {
                // The server's message is replaced by SysErrorCode's text for the code. Unlike the
                // list queries, the response is then returned, so the caller sees that text. For
                // example, RetCode -7 looks up "-7" and the log ends in "(-7)".
                spearateBillResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(spearateBillResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("拆单出错:{0}({1})", spearateBillResponseVO.Result.RetMessage.ToString(), spearateBillResponseVO.Result.RetCode.ToString()));
            }

            return spearateBillResponseVO;
        }

    }
}
