/*
 * Fetches one page of unregistered-bill records for the logged-in user, either on the calling
 * thread or on a thread-pool thread with a callback. Both entry points funnel into
 * QueryUnRegisterBillInfo. It combines the condition's paging and sort fields with the current
 * user's ID and session, sends the request via the BillMemoryData communicator and unwraps the
 * list. Apart from null arguments, failures are logged and returned as an empty list. A successful
 * page also stores UnRegisterBilltotalCount in BillMemoryData.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using System.Threading;

namespace BillService.Service
{
    /// <summary>
    /// 未注册仓单查询
    /// </summary>
    public class UnRegisterBillQueryService
    {
        /// <summary>
        /// 同步未注册仓单查询
        /// </summary>
        /// <param name="unRegisterBillConditionVO">未注册仓单查询条件</param>
        /// <returns>未注册仓单信息</returns>
        public List<UnRegisterBillCollectionVO> QueryUnRegisterBillBySync(UnRegisterBillConditionVO unRegisterBillConditionVO)
        {
            // Validated before the try block, so this exception reaches the caller unlogged.
            if (unRegisterBillConditionVO == null)
            {
                throw new ArgumentException("同步查询未注册仓单出错，参数unRegisterBillConditionVO值为空");
            }
            
            // A missing user, a failed send or a response of another type all fall into the catch
            // below. The caller gets the same empty list that a page with no rows would give.
            try
            {
                List<UnRegisterBillCollectionVO> unRegisterBillListVO = this.QueryUnRegisterBillInfo(unRegisterBillConditionVO);
                return unRegisterBillListVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<UnRegisterBillCollectionVO>();

        }

        /// <summary>
        /// 异步未注册仓单查询
        /// </summary>
        /// <param name="unRegisterBillConditionVO">未注册仓单查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryUnRegisterBillByAsync(UnRegisterBillConditionVO unRegisterBillConditionVO, WaitCallback callback)
        {
            // Arguments are validated on the caller's thread, so nothing is queued if either is
            // null.
            if (unRegisterBillConditionVO == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数unRegisterBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数callback值为空");
            }

            // Packs condition and callback into one state object for QueryUnRegisterBillInfoState.
            // The method returns once the work item is queued.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = unRegisterBillConditionVO;
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryUnRegisterBillInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 查询未注册仓单信息状态
        /// </summary>
        /// <param name="o">查询状态</param>
        private void QueryUnRegisterBillInfoState(object o)
        {
            // QueryUnRegisterBillByAsync always queues a new state object, so this check only
            // matters when the method is queued by another path.
            if (o == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                UnRegisterBillConditionVO unRegisterBillConditionQueryVO = (UnRegisterBillConditionVO)state.RequestCondition;
                List<UnRegisterBillCollectionVO> unRegisterBillVO;
                try
                {
                    unRegisterBillVO = this.QueryUnRegisterBillInfo(unRegisterBillConditionQueryVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    unRegisterBillVO = new List<UnRegisterBillCollectionVO>();
                }
                // If the query throws, the error is logged and the callback gets an empty list.
                state.CallBack.Invoke(unRegisterBillVO);
            }
            catch (Exception ex)
            {
                // Catches what the inner handler misses: a wrong state type in the casts, or an
                // exception thrown by the caller's callback on this pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// 查询未注册仓单信息
        /// </summary>
        /// <param name="unRegisterBillConditionVO">未注册仓单查询条件</param>
        private List<UnRegisterBillCollectionVO> QueryUnRegisterBillInfo(UnRegisterBillConditionVO unRegisterBillConditionVO)
        {
            // The query needs a logged-in user, since UserID and SessionID come from
            // CommonMemoryData's current user; if none is set, this throws for the callers to log.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                throw new Exception("查询未注册仓单出错，用户信息为空");
            }

            UnRegisterBillQueryRequestVO unRegisterBillQueryRequestVO = new UnRegisterBillQueryRequestVO();
            unRegisterBillQueryRequestVO.UserID = userVO.UserID;
            unRegisterBillQueryRequestVO.CurrentPag = unRegisterBillConditionVO.CurrentPag;
            unRegisterBillQueryRequestVO.IsAscDesc = unRegisterBillConditionVO.IsAscDesc;
            unRegisterBillQueryRequestVO.PagNum = unRegisterBillConditionVO.PagNum;
            unRegisterBillQueryRequestVO.SortFiled = unRegisterBillConditionVO.SortFiled;

            unRegisterBillQueryRequestVO.SessionID = userVO.UserLogoedInfo.SessionID;
            UnRegisterBillQueryResponseVO unRegisterBillQueryResponseVO = (UnRegisterBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(unRegisterBillQueryRequestVO);
            List<UnRegisterBillCollectionVO> unRegisterBillListVO = new List<UnRegisterBillCollectionVO>();

            // A null response or a negative RetCode is only logged, and the empty list created
            // above is returned.
            if (unRegisterBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询未注册仓单出错，返回包为空");
            }
            else if (unRegisterBillQueryResponseVO.Result.RetCode < 0)
            {
                // Replaces the server's message with SysErrorCode's text for the code string. For
                // example, RetCode -6 looks up "-6" and the log ends in "(-6)". The response is
                // then dropped.
                unRegisterBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(unRegisterBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询未注册仓单出错:{0}({1})", unRegisterBillQueryResponseVO.Result.RetMessage.ToString(), unRegisterBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (unRegisterBillQueryResponseVO.ResultList.UnRegisterBillInfoList != null)
            {
                // Only this path writes the shared total, so an error or a null list leaves the
                // earlier count. The caller gets the response's own list object.
                BillMemoryData.GetInstance().UnRegisterBilltotalCount = unRegisterBillQueryResponseVO.Result.TotalCount;
                unRegisterBillListVO = unRegisterBillQueryResponseVO.ResultList.UnRegisterBillInfoList;
            }

            return unRegisterBillListVO;
        }
    }
}
