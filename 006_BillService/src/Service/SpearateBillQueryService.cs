/*
 * Fetches one page of split-bill records for the logged-in user, synchronously or on a thread-pool
 * thread with a callback. Both paths end in QuerySpearateBillInfo. It builds a request from the
 * caller's paging, sort and BillState fields plus the current user's ID and session, sends it
 * through the BillMemoryData communicator and unwraps the list. Errors are logged and returned as
 * an empty list; only a null condition or callback throws. A good page also records its total
 * count in BillMemoryData.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using System.Threading;
using System.Collections.Generic;

namespace BillService.Service
{
    /// <summary>
    /// 拆单查询服务接口
    /// </summary>
    public class SpearateBillQueryService
    {
        /// <summary>
        /// 同步查询拆单信息
        /// </summary>
        /// <param name="spearateBillQueryConditonVO">拆单查询条件</param>
        /// <returns>拆单信息</returns>
        public List<SpearateBillCollectionVO > QuerySpearateBillBySync(SpearateBillQueryConditonVO spearateBillQueryConditonVO)
        {
            // Rejected before the try block, so this exception propagates to the caller rather
            // than being logged.
            if (spearateBillQueryConditonVO == null)
            {
                throw new ArgumentException("同步查询拆单出错，参数spearateBillQueryConditonVO为空");
            }
            
            // A missing current user, a failed send or an unexpected response type all land in the
            // catch below. The caller then gets the same empty list as a query with no rows.
            try
            {
                List<SpearateBillCollectionVO> spearateBillListVO = this.QuerySpearateBillInfo(spearateBillQueryConditonVO);
                return spearateBillListVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<SpearateBillCollectionVO>();

        }

        /// <summary>
        /// 异步查询拆单信息
        /// </summary>
        /// <param name="spearateBillQueryConditonVO">拆单查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QuerySpearateBillByAsync(SpearateBillQueryConditonVO spearateBillQueryConditonVO, WaitCallback callback)
        {
            // Validation runs on the caller's thread, so nothing is queued when either argument is
            // null.
            if (spearateBillQueryConditonVO == null)
            {
                throw new ArgumentException("同步查询拆单出错，参数spearateBillQueryConditonVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询拆单出错，参数callback值为空");
            }

            // Bundles condition and callback into one state object for QuerySpearateBillInfoState.
            // The method returns once the work item is queued, before the query runs.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = spearateBillQueryConditonVO;
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QuerySpearateBillInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 查询拆单信息
        /// </summary>
        /// <param name="o">查询状态</param>
        private void QuerySpearateBillInfoState(object o)
        {

            // QuerySpearateBillByAsync always queues a fresh state, so this only triggers when the
            // method is queued by some other path.
            if (o == null)
            {
                throw new ArgumentException("异步查询拆单出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SpearateBillQueryConditonVO spearateBillQueryConditonVO = (SpearateBillQueryConditonVO)state.RequestCondition;
                List<SpearateBillCollectionVO> spearateBillVO;
                try
                {
                    spearateBillVO = this.QuerySpearateBillInfo(spearateBillQueryConditonVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    spearateBillVO = new List<SpearateBillCollectionVO>();
                }
                // The callback receives a List<SpearateBillCollectionVO> boxed as object; if the
                // query throws, the error is logged and the callback receives an empty list.
                state.CallBack.Invoke(spearateBillVO);
            }
            catch (Exception ex)
            {
                // Logs failures outside the query: a state of the wrong type in the casts, or an
                // exception raised by the caller's callback on this pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询拆单信息
        /// </summary>
        /// <param name="spearateBillQueryConditonVO">拆单查询条件</param>
        /// <returns>拆单信息</returns>
        private List<SpearateBillCollectionVO> QuerySpearateBillInfo(SpearateBillQueryConditonVO spearateBillQueryConditonVO)
        {
            // UserID and SessionID come from the current user in CommonMemoryData, so the query
            // requires a login; without one it throws.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userVO == null)
            {
                throw new Exception("查询拆单出错，用户信息为空");
            }

            SpearateBillQueryRequestVO spearateBillQueryRequestVO = new SpearateBillQueryRequestVO();
            spearateBillQueryRequestVO.UserID = userVO.UserID;
            spearateBillQueryRequestVO.CurrentPag = spearateBillQueryConditonVO.CurrentPag;
            spearateBillQueryRequestVO.IsAscDesc = spearateBillQueryConditonVO.IsAscDesc;
            spearateBillQueryRequestVO.PagNum = spearateBillQueryConditonVO.PagNum;
            spearateBillQueryRequestVO.SortFiled = spearateBillQueryConditonVO.SortFiled;
            // Unlike the issue, trusteeship and unregistered queries, this request also forwards
            // BillState from the condition.
            spearateBillQueryRequestVO.BillState = spearateBillQueryConditonVO.BillState;

            spearateBillQueryRequestVO.SessionID = userVO.UserLogoedInfo.SessionID;
            SpearateBillQueryResponseVO spearateBillQueryResponseVO = (SpearateBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(spearateBillQueryRequestVO);
            List<SpearateBillCollectionVO> spearateBillListVO = new List<SpearateBillCollectionVO>();

            // A null response or a negative RetCode is only logged, and the freshly created empty
            // list is returned.
            if (spearateBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询拆单出错，返回包为空");
            }
            else if (spearateBillQueryResponseVO.Result.RetCode < 0)
            {
                // The server's text is replaced by the message SysErrorCode returns for the code
                // string. For example, RetCode -2 looks up "-2" and the log ends in "(-2)". The
                // response is then discarded.
                spearateBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(spearateBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询拆单出错:{0}({1})", spearateBillQueryResponseVO.Result.RetMessage.ToString(), spearateBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if(spearateBillQueryResponseVO.ResultList.SpearateBillInfoList!=null )
            {
                // Only a successful response with a non-null list updates SpearateBillTotalCount,
                // so failures leave the last count in place. The list handed back is the
                // response's own object.
                BillMemoryData.GetInstance().SpearateBillTotalCount = spearateBillQueryResponseVO.Result.TotalCount;
                spearateBillListVO = spearateBillQueryResponseVO.ResultList.SpearateBillInfoList;
            }

            return spearateBillListVO;
        }

    }
}
