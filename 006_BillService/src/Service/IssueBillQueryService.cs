/*
 * Fetches one page of issue-bill records for the logged-in user, either on the calling thread or
 * on a thread-pool thread that passes the result to a callback. Both entry points go through
 * QueryIssueBillInfo. It merges the caller's paging and sort fields with the current user's ID and
 * session, sends the request through the shared BillMemoryData communicator and unwraps the list.
 * Apart from a null argument, every failure is logged and reaches the caller as an empty list. A
 * successful page also stores its total count in BillMemoryData.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library ;
using System.Threading ;

namespace BillService.Service
{
    /// <summary>
    /// 发行入库仓单查询
    /// </summary>
    public class IssueBillQueryService
    {
        /// <summary>
        /// 同步发行入库仓单查询
        /// </summary>
        /// <param name="issueBillConditionVO">发行入库仓单查询条件</param>
        /// <returns>发行入库仓单信息</returns>
        public List<IssueBillCollectionVO> QueryIssueBillBySync(IssueBillConditionVO issueBillConditionVO)
        {
            // This check sits before the try block, so a null condition throws to the caller
            // instead of being logged.
            if (issueBillConditionVO == null)
            {
                throw new ArgumentException("同步查询发行入库仓单出错，参数issueBillConditionVO为空");
            }
            
            // Any failure inside QueryIssueBillInfo is logged and becomes the empty list below, so
            // an empty result can mean either no rows or an error. Examples are no current user, a
            // failed send, or a response of another type in the cast.
            try
            {
                List<IssueBillCollectionVO> issueBillListVO = this.QueryIssueBillInfo(issueBillConditionVO);
                return issueBillListVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<IssueBillCollectionVO>();

        }

        /// <summary>
        /// 异步发行入库仓单查询
        /// </summary>
        /// <param name="issueBillConditionVO">发行入库仓单查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryIssueBillByAsync(IssueBillConditionVO issueBillConditionVO, WaitCallback callback)
        {
            // Both arguments are checked on the caller's thread, so bad input throws here before
            // anything is queued.
            if (issueBillConditionVO == null)
            {
                throw new ArgumentException("异步查询发行入库仓单出错，参数issueBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询发行入库仓单出错，参数callback值为空");
            }

            // Condition and callback travel together in one state object that
            // QueryIssueBillInfoState unpacks on the pool thread; this method returns as soon as
            // the item is queued.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = issueBillConditionVO;
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryIssueBillInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 查询发行入库仓单信息状态
        /// </summary>
        /// <param name="o">查询状态</param>
        private void QueryIssueBillInfoState(object o)
        {
            // QueryIssueBillByAsync always passes a new state object, so this check only fires if
            // the method is queued some other way.
            if (o == null)
            {
                throw new ArgumentException("异步查询发行入库仓单出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssueBillConditionVO issueBillConditionVO = (IssueBillConditionVO)state.RequestCondition;
                List<IssueBillCollectionVO> issueBillVO;
                try
                {
                    issueBillVO = this.QueryIssueBillInfo(issueBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    issueBillVO = new List<IssueBillCollectionVO>();
                }
                // If the query throws, the error is logged and the callback receives an empty list.
                state.CallBack.Invoke(issueBillVO);
            }
            catch (Exception ex)
            {
                // Catches what the inner handler does not: a wrong state type in the casts, or an
                // exception thrown by the caller's callback, which runs on this pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// 查询发行入库仓单信息
        /// </summary>
        /// <param name="issueBillConditionVO">查询发行入库仓单条件</param>
        private List<IssueBillCollectionVO> QueryIssueBillInfo(IssueBillConditionVO issueBillConditionVO)
        {
            // Needs a logged-in user: the request's UserID and SessionID both come from the
            // current user in CommonMemoryData, and a missing user throws for the callers to log.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                throw new Exception("查询发行入库仓单出错，用户信息为空");
            }

            IssueBillQueryRequestVO issueBillQueryRequestVO = new IssueBillQueryRequestVO();
            issueBillQueryRequestVO.UserID = userVO.UserID;
            issueBillQueryRequestVO.CurrentPag = issueBillConditionVO.CurrentPag;
            issueBillQueryRequestVO.IsAscDesc = issueBillConditionVO.IsAscDesc;
            issueBillQueryRequestVO.PagNum = issueBillConditionVO.PagNum;
            issueBillQueryRequestVO.SortFiled = issueBillConditionVO.SortFiled;

            issueBillQueryRequestVO.SessionID = userVO.UserLogoedInfo.SessionID;
            IssueBillQueryResponseVO issueBillQueryResponseVO = (IssueBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(issueBillQueryRequestVO);
            List<IssueBillCollectionVO> issueBillListVO =new List<IssueBillCollectionVO>();

            if (issueBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询发行入库仓单出错，返回包为空");
            }
            else if (issueBillQueryResponseVO.Result.RetCode < 0)
            {
                // The server's message is overwritten with the text SysErrorCode gives for the
                // code string. With RetCode -5 the lookup key is "-5" and the log line ends in
                // "(-5)". The response is then dropped, so only the log keeps the message.
                issueBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(issueBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询发行入库仓单出错:{0}({1})", issueBillQueryResponseVO.Result.RetMessage.ToString(), issueBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (issueBillQueryResponseVO.ResultList.IssueBillInfoList != null)
            {
                // Only this branch updates the shared total, so an error or a null list leaves the
                // previous query's count in place. The caller receives the response's own list
                // object.
                BillMemoryData.GetInstance().IssueBillTotalCount = issueBillQueryResponseVO.Result.TotalCount;
                issueBillListVO = issueBillQueryResponseVO.ResultList.IssueBillInfoList;
            }

            return issueBillListVO;
        }
    }
}
