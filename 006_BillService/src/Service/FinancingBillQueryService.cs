/*
 * Fetches one page of financing warehouse receipts for the logged-in user from the bill server,
 * either blocking or on a thread-pool thread that hands the list to a caller's callback. Both
 * public entry points funnel into QueryFinancingBillInfo. That method builds the request from the
 * current user's ID and session plus the caller's paging and sort fields, sends it through the
 * shared BillMemoryData communicator and turns the reply into a list. Errors after argument checks
 * are logged through BillMemoryData's logger and surface as an empty list, not an exception. A
 * successful reply also writes its total count into the BillMemoryData singleton, which is state
 * shared across threads.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using System.Threading;
using SYSCommon.Library;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 融资仓单查询服务
    /// </summary>
    public class FinancingBillQueryService
    {
        #region 同步接口

        /// <summary>
        /// 同步查询融资仓单
        /// </summary>
        public List<FinancingBillCollectionVO> QueryFinancingBillBySync(FinancingBillConditionVO financingBillConditionVO)
        {
            // The check sits outside the try, so a missing condition reaches the caller as
            // ArgumentException instead of being logged and swallowed.
            if (financingBillConditionVO == null)
            {
                throw new ArgumentException("同步查询融资仓单出错，参数financingBillConditionVO为空");
            }

            try
            {
                // An empty list comes back for no data, a null reply, a negative RetCode and any
                // thrown error alike, so the list alone cannot tell these cases apart.
                List<FinancingBillCollectionVO> result = QueryFinancingBillInfo(financingBillConditionVO);

                return result;
            }
            catch (Exception excep)
            {
                // Only the exception message is logged; the stack trace is dropped.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());

                return new List<FinancingBillCollectionVO>();  
            }
        }

        #endregion

        #region 异步接口

        /// <summary>
        /// Arguments are checked on the calling thread before queuing, so bad input throws here;
        /// after queuing, the callback runs on a pool thread and failures reach it only as an empty
        /// list.
        /// </summary>
        public void QueryFinancingBillByAsync(FinancingBillConditionVO financingBillConditionVO, WaitCallback callback)
        {
            if (financingBillConditionVO == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数financingBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.RequestCondition = financingBillConditionVO;
            waitCallVO.CallBack = callback;

            WaitCallback someTaskCallback = new WaitCallback(QueryFinancingBillInfoState);

            // The WaitCallStateVO carries both the condition and the callback into the pool
            // thread; the callback receives the result typed as object and must cast it back to
            // List<FinancingBillCollectionVO>.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void QueryFinancingBillInfoState(object o)
        {
            // On the path from QueryFinancingBillByAsync the state is the non-null WaitCallStateVO
            // built there, so this branch is not reached from that path.
            if (o == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                FinancingBillConditionVO financingBillConditionVO = (FinancingBillConditionVO)waitCallState.RequestCondition;

                List<FinancingBillCollectionVO> result;
                // The inner catch turns a failed query into an empty list so the callback is still
                // invoked once for the request.
                try
                {
                    result = QueryFinancingBillInfo(financingBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new List<FinancingBillCollectionVO>();
                }

                waitCallState.CallBack.Invoke(result);
            }
            catch (Exception excep)
            {
                // The outer catch covers the casts and any exception thrown inside the callback
                // itself, logging it so nothing propagates out of the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            } 
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// 查询融资仓单
        /// </summary>
        private List<FinancingBillCollectionVO> QueryFinancingBillInfo(FinancingBillConditionVO financingBillConditionVO)
        {
            // The current user is read at call time, so a query made while no user info is held
            // throws here, and both public paths turn that into a logged empty list.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询融资仓单出错，用户信息为空");
            }

            FinancingBillQueryRequestVO requestVO = new FinancingBillQueryRequestVO();

            requestVO.UserID = userInfoVO.UserID;

            requestVO.CurrentPag = financingBillConditionVO.CurrentPag;

            requestVO.IsAscDesc = financingBillConditionVO.IsAscDesc;

            requestVO.PagNum = financingBillConditionVO.PagNum;

            requestVO.SortFiled = financingBillConditionVO.SortFiled;

            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The cast assumes the communicator answers this request with a
            // FinancingBillQueryResponseVO; any other type raises InvalidCastException, which the
            // public callers catch and log.
            FinancingBillQueryResponseVO responseVO = (FinancingBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // Starting from an empty list means every failure branch below still returns a
            // non-null list.
            List<FinancingBillCollectionVO> result = new List<FinancingBillCollectionVO>();

            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询融资仓单出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // RetCode zero or above counts as success; for a negative code such as -3 the text
                // is looked up by the string "-3", stored back into RetMessage and logged as
                // "message(-3)".
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询融资仓单出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A success reply whose list is null yields the empty list and leaves the stored
                // total count unchanged.
                if (responseVO.ResultList.FinancingBillInfoList != null)
                {
                    // The total is written before returning, and the list handed back is the
                    // reply's own list object.
                    BillMemoryData.GetInstance().FinancingBillTotalCount1 = responseVO.Result.TotalCount;
                    result = responseVO.ResultList.FinancingBillInfoList;
                }
            }

            return result;
        }

        #endregion
    }
}
