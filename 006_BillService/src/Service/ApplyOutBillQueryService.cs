/*
 * Fetches one page of out-of-warehouse applications (出库申请) for the logged-in user from the bill
 * server, either blocking or on a thread-pool thread. Both public entry points funnel into
 * QueryApplyOutBillInfo. It builds the request from the condition's paging and sort fields plus
 * the current user's ID and session, sends it through BillMemoryData's communicator, and turns a
 * missing or failed reply into an empty list. A successful reply carrying a list also stores the
 * server's total count in BillMemoryData. Errors inside the query are logged rather than thrown,
 * so callers get an empty list instead of an exception.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon;
using BillService.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using System.Threading;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 查询出库申请操作实现类
    /// </summary>
    public class ApplyOutBillQueryService
    {
        #region 同步调用方式查询出库申请

        /// <summary>
        /// 同步方式查询出库申请
        /// </summary>
        /// <param name="applyOutBillCoditionVO">查询出库申请查询条件</param>
        /// <returns>返回查询出库申请</returns>
        public List<ApplyOutBillCollectionVO> QueryApplyOutBillBySync(ApplyOutBillCoditionVO applyOutBillCoditionVO)
        {
            // The null check sits outside the try, so this ArgumentException reaches the caller
            // instead of being logged.
            if (applyOutBillCoditionVO == null)
            {
                throw new ArgumentException("同步查询出库申请出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                List<ApplyOutBillCollectionVO> rslt = QueryApplyOutBillInfo(applyOutBillCoditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller then gets an empty list, which looks the
                // same as a query that found nothing.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<ApplyOutBillCollectionVO>();
        }

        #endregion

        #region 异步调用方式查询出库申请

        /// <summary>
        /// 异步方式查询出库申请
        /// </summary>
        /// <param name="applyOutBillCoditionVO">查询出库申请查询条件</param>
        /// <param name="callback">异步调用方式查询出库申请</param>
        public void QueryApplyOutBillByAsync(ApplyOutBillCoditionVO applyOutBillCoditionVO, WaitCallback callback)
        {
            // Both checks run on the calling thread, so bad arguments throw here before any work
            // is queued.
            if (applyOutBillCoditionVO == null)
            {
                throw new ArgumentException("异步查询出库申请出错，参数applyOutBillCoditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询出库申请出错，参数callback值为空");
            }
            // The condition and the callback travel together in one state object because
            // QueueUserWorkItem passes only a single argument to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = applyOutBillCoditionVO;
            waitCallStateVO.CallBack = callback;
            //方式1:异步调用查询出库申请
            WaitCallback w = new WaitCallback(QueryApplyOutBillInfoState);
            // Returns at once. The callback later runs on a thread-pool thread, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 通过异步方式查询出库申请
        /// </summary>
        /// <param name="o">出库申请查询条件对象</param>
        private void QueryApplyOutBillInfoState(Object o)
        {
            // When reached through QueryApplyOutBillByAsync, o is the non-null WaitCallStateVO
            // built there.
            if (o == null)
            {
                throw new ArgumentException("异步查询出库仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ApplyOutBillCoditionVO applyOutBillCoditionVO = (ApplyOutBillCoditionVO)waitCallStateVO.RequestCondition;
                // If the query throws, the exception is logged and the callback receives an
                // empty list, as the synchronous method returns.
                List<ApplyOutBillCollectionVO> rslt;
                try
                {
                    rslt = QueryApplyOutBillInfo(applyOutBillCoditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new List<ApplyOutBillCollectionVO>();
                }
                // The callback's parameter is typed as object, so the callback has to cast it back
                // to List<ApplyOutBillCollectionVO>.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Catches a failed cast of the state or condition, and any exception thrown by the
                // callback itself. These are logged and not rethrown on the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询出库申请
        /// </summary>
        /// <param name="applyOutBillCoditionVO">查询出库申请查询条件</param>
        /// <returns>查询出库申请结果列表</returns>
        private List<ApplyOutBillCollectionVO> QueryApplyOutBillInfo(ApplyOutBillCoditionVO applyOutBillCoditionVO)
        {
            // UserID and SessionID come from the current login, not from the condition. With no
            // user, the exception thrown here is caught and logged by both callers.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询出库申请出错，用户信息为空");
            }

            ApplyOutBillQueryRequestVO applyOutBillQueryRequestVO = new ApplyOutBillQueryRequestVO();
            applyOutBillQueryRequestVO.UserID = userInfoVO.UserID;
            applyOutBillQueryRequestVO.CurrentPag = applyOutBillCoditionVO.CurrentPag;
            applyOutBillQueryRequestVO.IsAscDesc = applyOutBillCoditionVO.IsAscDesc;
            applyOutBillQueryRequestVO.PagNum = applyOutBillCoditionVO.PagNum;
            applyOutBillQueryRequestVO.SortFiled = applyOutBillCoditionVO.SortFiled;
            applyOutBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The cast expects the communicator to answer this request type with an
            // ApplyOutBillQueryResponseVO. Any exception here propagates to the callers' catch
            // blocks.
            ApplyOutBillQueryResponseVO responseVO = (ApplyOutBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(applyOutBillQueryRequestVO);
            List<ApplyOutBillCollectionVO> rsltApplyOutBillCollectionVOList = new List<ApplyOutBillCollectionVO>();
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询出库申请出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // The server's message is replaced by local text looked up from the code as a
                // string; for example, RetCode -3 is looked up as "-3". Any RetCode of 0 or above
                // counts as success.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询出库申请出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                if (responseVO.ResultList.ApplyOutBillInfoList != null)
                {
                    // The total count is updated only when the list is present. A reply with a
                    // null list leaves the previous count in place and returns an empty list.
                    BillMemoryData.GetInstance().OutBillApplyTotalCount = responseVO.Result.TotalCount;
                    // The response's own list instance is returned, not a copy.
                    rsltApplyOutBillCollectionVOList = responseVO.ResultList.ApplyOutBillInfoList;
                }
            }
            return rsltApplyOutBillCollectionVOList;
        }
        #endregion
    }
}
