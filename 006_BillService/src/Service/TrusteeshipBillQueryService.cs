/*
 * Fetches one page of trusteeship-bill records for the logged-in user, either synchronously or on
 * a thread-pool thread that hands the list to a callback. Both routes use
 * QueryTrusteeshipBillInfo. It copies paging and sort fields from the condition, adds the current
 * user's ID and session, sends the request through the shared BillMemoryData communicator and
 * extracts the list. Only null arguments throw; other failures are logged and yield an empty list.
 * A successful page also sets TrusteeshipBillTotalCount in BillMemoryData.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using System.Threading ;

namespace BillService.Service
{
    /// <summary>
    /// 托管申请仓单查询
    /// </summary>
    public class TrusteeshipBillQueryService
    {
        /// <summary>
        /// 同步托管申请仓单查询
        /// </summary>
        /// <param name="trusteeshipBillConditionVO">托管申请仓单查询条件</param>
        /// <returns>托管申请仓单信息</returns>
        public List<TrusteeshipBillCollectionVO> QueryTrusteeshipBillBySync(TrusteeshipBillConditionVO trusteeshipBillConditionVO)
        {
            // Checked before the try block, so a null condition throws straight to the caller and
            // is not logged.
            if (trusteeshipBillConditionVO == null)
            {
                throw new ArgumentException("同步查询托管申请仓单出错，参数trusteeshipBillConditionVO为空");
            }
            
            // Errors inside QueryTrusteeshipBillInfo end in the catch below and are logged. These
            // include no current user, a failed send, or a response of another type in the cast.
            // The caller then cannot tell them from an empty page.
            try
            {
                List<TrusteeshipBillCollectionVO> TrusteeshipBillListVO = this.QueryTrusteeshipBillInfo(trusteeshipBillConditionVO);
                return TrusteeshipBillListVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<TrusteeshipBillCollectionVO>();

        }


        /// <summary>
        /// 异步托管申请仓单查询
        /// </summary>
        /// <param name="trusteeshipBillConditionVO">托管申请仓单查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryTrusteeshipBillByAsync(TrusteeshipBillConditionVO trusteeshipBillConditionVO, WaitCallback callback)
        {
            // Both checks run on the caller's thread, so a null argument throws before any work is
            // queued.
            if (trusteeshipBillConditionVO == null)
            {
                throw new ArgumentException("异步查询托管申请仓单出错，参数trusteeshipBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询托管申请仓单出错，参数callback值为空");
            }

            // One state object carries the condition and callback to
            // QueryTrusteeshipBillInfoState. This method returns right after queuing, before the
            // request is sent.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = trusteeshipBillConditionVO;
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryTrusteeshipBillInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 查询托管申请仓单信息状态
        /// </summary>
        /// <param name="o">查询状态</param>
        private void QueryTrusteeshipBillInfoState(object o)
        {
            // QueryTrusteeshipBillByAsync always supplies a new state, so this check only fires
            // when the method is queued from somewhere else.
            if (o == null)
            {
                throw new ArgumentException("异步查询托管申请仓单出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                TrusteeshipBillConditionVO issueBillConditionVO = (TrusteeshipBillConditionVO)state.RequestCondition;
                List<TrusteeshipBillCollectionVO> TrusteeshipBillVO;
                try
                {
                    TrusteeshipBillVO = this.QueryTrusteeshipBillInfo(issueBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    TrusteeshipBillVO = new List<TrusteeshipBillCollectionVO>();
                }
                // If the query throws, the error is logged and the callback gets an empty list.
                state.CallBack.Invoke(TrusteeshipBillVO);
            }
            catch (Exception ex)
            {
                // Logs errors around the query: a state or condition of the wrong type in the
                // casts, or an exception thrown by the caller's callback on this pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询托管申请仓单信息
        /// </summary>
        /// <param name="trusteeshipBillConditionVO">托管申请仓单查询条件</param>
        private List<TrusteeshipBillCollectionVO> QueryTrusteeshipBillInfo(TrusteeshipBillConditionVO trusteeshipBillConditionVO)
        {
            // A logged-in user is required, because UserID and SessionID both come from the
            // current user in CommonMemoryData; without one this throws for the callers to log.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                throw new Exception("查询托管申请仓单出错，用户信息为空");
            }

            TrusteeshipBillQueryRequestVO trusteeshipBillQueryRequestVO = new TrusteeshipBillQueryRequestVO();
            trusteeshipBillQueryRequestVO.UserID = userVO.UserID;
            trusteeshipBillQueryRequestVO.CurrentPag = trusteeshipBillConditionVO.CurrentPag;
            trusteeshipBillQueryRequestVO.IsAscDesc = trusteeshipBillConditionVO.IsAscDesc;
            trusteeshipBillQueryRequestVO.PagNum = trusteeshipBillConditionVO.PagNum;
            trusteeshipBillQueryRequestVO.SortFiled = trusteeshipBillConditionVO.SortFiled;

            trusteeshipBillQueryRequestVO.SessionID = userVO.UserLogoedInfo.SessionID;
            TrusteeshipBillQueryResponseVO trusteeshipBillQueryResponseVO = (TrusteeshipBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(trusteeshipBillQueryRequestVO);
            List<TrusteeshipBillCollectionVO> trusteeshipBillListVO = new List < TrusteeshipBillCollectionVO >();

            // A null response or a negative RetCode is logged only, and the empty list created
            // above is returned.
            if (trusteeshipBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询托管申请仓单出错，返回包为空");
            }
            else if (trusteeshipBillQueryResponseVO.Result.RetCode < 0)
            {
                // Overwrites the server's message with SysErrorCode's text for the code string.
                // For example, RetCode -4 looks up "-4" and the log ends in "(-4)". The response
                // is then discarded.
                trusteeshipBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(trusteeshipBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询托管申请仓单出错:{0}({1})", trusteeshipBillQueryResponseVO.Result.RetMessage.ToString(), trusteeshipBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (trusteeshipBillQueryResponseVO.ResultList.TrusteeshipBillInfoList != null)
            {
                // Only this path updates the shared total, so failed queries keep the previous
                // count. The returned list is the response's own object.
                BillMemoryData.GetInstance().TrusteeshipBillTotalCount = trusteeshipBillQueryResponseVO.Result.TotalCount;
                trusteeshipBillListVO = trusteeshipBillQueryResponseVO.ResultList.TrusteeshipBillInfoList;
            }

            return trusteeshipBillListVO;
        }
    }
}
