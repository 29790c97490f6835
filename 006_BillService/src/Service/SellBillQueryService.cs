/*
 * Fetches one page of sell bills (卖仓单) for the logged-in user from the bill server, either
 * synchronously or on a thread-pool thread. Both entry points use QuerySellBillInfo. It builds a
 * SellBillQueryRequestVO from the condition's page, page size and sort settings plus the current
 * user's ID and session, and sends it through BillMemoryData's communicator. A null reply, a
 * negative RetCode or a missing list each becomes an empty list. A successful reply also updates
 * BillMemoryData.SellBillTotalCount with the server's total. Errors during the query are logged,
 * and the caller still receives a list.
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
    /// 查询卖仓单操作实现类
    /// </summary>
    public class SellBillQueryService
    {


        #region 同步调用方式查询卖仓单

        /// <summary>
        /// 同步方式查询卖仓单
        /// </summary>
        /// <param name="sellBillConditionVO">查询卖仓单查询条件</param>
        /// <returns>返回查询卖仓单</returns>
        public List<SellBillCollectionVO> QuerySellBillBySync(SellBillConditionVO sellBillConditionVO)
        {
            // The null check is outside the try, so callers see this exception rather than an
            // empty list.
            if (sellBillConditionVO == null)
            {
                throw new ArgumentException("同步查询卖仓单出错，参数sellBillConditionVO为空");
            }
            try
            {
                List<SellBillCollectionVO> rslt = QuerySellBillInfo(sellBillConditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // Only the message is logged. The empty list that follows looks like a page with
                // no sell bills.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<SellBillCollectionVO>();
        }

        #endregion

        #region 异步调用方式查询卖仓单

        /// <summary>
        /// 异步方式查询卖仓单
        /// </summary>
        /// <param name="sellBillConditionVO">查询卖仓单查询条件</param>
        /// <param name="callback">异步调用方式查询卖仓单</param>
        public void QuerySellBillByAsync(SellBillConditionVO sellBillConditionVO, WaitCallback callback)
        {
            // Validation happens on the caller's thread, before any work is queued.
            if (sellBillConditionVO == null)
            {
                throw new ArgumentException("异步查询卖仓单出错，参数sellBillConditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询卖仓单出错，参数callback值为空");
            }
            // Condition and callback share one state object because the pool worker takes a single
            // argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = sellBillConditionVO;
            waitCallStateVO.CallBack = callback;
            //方式1:异步调用查询卖仓单
            WaitCallback w = new WaitCallback(QuerySellBillInfoState);
            // Returns without waiting. The callback is invoked later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 通过异步方式查询卖仓单
        /// </summary>
        /// <param name="o">卖仓单查询条件对象</param>
        private void QuerySellBillInfoState(Object o)
        {
            // When queued by QuerySellBillByAsync, o is the WaitCallStateVO built there and is not
            // null.
            if (o == null)
            {
                throw new ArgumentException("异步查询卖仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SellBillConditionVO sellBillConditionVO = (SellBillConditionVO)waitCallStateVO.RequestCondition;
                // An exception here is logged and the callback receives an empty list.
                List<SellBillCollectionVO> rslt;
                try
                {
                    rslt = QuerySellBillInfo(sellBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new List<SellBillCollectionVO>();
                }
                // The callback receives object and must cast it to List<SellBillCollectionVO>.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Logs a failed cast of the state, or an exception from the callback itself, so
                // nothing is rethrown on the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询卖仓单
        /// </summary>
        /// <param name="sellBillConditionVO">查询卖仓单查询条件</param>
        /// <returns>查询卖仓单结果列表</returns>
        private List<SellBillCollectionVO> QuerySellBillInfo(SellBillConditionVO sellBillConditionVO)
        {
            // The user ID and session come from the current login, not from the condition. A
            // missing user throws, and the callers catch and log it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询卖仓单出错，用户信息为空");
            }

            SellBillQueryRequestVO sellBillQueryRequestVO = new SellBillQueryRequestVO();
            sellBillQueryRequestVO.UserID = userInfoVO.UserID;
            sellBillQueryRequestVO.CurrentPag = sellBillConditionVO.CurrentPag;
            sellBillQueryRequestVO.IsAscDesc = sellBillConditionVO.IsAscDesc;
            sellBillQueryRequestVO.PagNum = sellBillConditionVO.PagNum;
            sellBillQueryRequestVO.SortFiled = sellBillConditionVO.SortFiled;
            sellBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The cast relies on the communicator returning a SellBillQueryResponseVO for this
            // request type.
            SellBillQueryResponseVO responseVO = (SellBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(sellBillQueryRequestVO);
            List<SellBillCollectionVO> rslt = new List<SellBillCollectionVO>();
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询卖仓单出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // The server's message is overwritten by local text keyed by the code as a string;
                // for example, -1 is looked up as "-1". Codes of 0 or higher are treated as
                // success.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询卖仓单出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                if (responseVO.ResultList.SellBillInfoList != null)
                {
                    // The shared total changes only when a list is present. A null list keeps the
                    // old total and returns the empty list created above.
                    BillMemoryData.GetInstance().SellBillTotalCount = responseVO.Result.TotalCount;
                    // The response's own list instance is returned, not a copy.
                    rslt = responseVO.ResultList.SellBillInfoList;
                }
            }
            return rslt;
        }
        #endregion
    }
}
