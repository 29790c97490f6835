/*
 * Queries the current user's position details from the "SaleTrader" communicator and merges each
 * reply into a per-user cache kept in the user data under the HoldDetailData key. Sync callers get
 * the merged list back directly. Async callers queue a thread-pool work item that runs the same
 * query and hands the result, or null, to their WaitCallback. Each request carries the stored
 * HoldDetailUpdateTime, which is replaced with the reply's time on success. The retrying variant
 * polls up to four times while the reply is empty, then returns the merged cache even when nothing
 * new arrived.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.Enum;
using SaleService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service
{
    /// <summary>
    /// 持仓明细查询服务类
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// Holds no state; every call reads the shared user info and user data returned by
        /// GetInstance, so any instance behaves the same.
        /// </summary>
        public HoldDetailQueryService() { }

        /// <summary>
        /// 同步查询持仓明细
        /// </summary>
        public List<HoldDetailResultCollectionVO> QueryHoldDetailBySync(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            // A null condition is rejected before any query, and the caller gets null. Null is
            // also returned for missing user data, an error reply or an exception, so null alone
            // does not tell which step failed.
            if (holdDetailQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return null;
            }
            try
            {
                // Any exception from building the request, the communicator call or the merge is
                // logged by message only and turned into null.
                return QueryHoldDetailInfo(holdDetailQueryConditionVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询持仓明细出错:{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 异步查询持仓明细
        /// </summary>
        public void QueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            // Validation runs on the caller's thread; a null condition or callback is only logged,
            // and the callback is never invoked.
            if (holdDetailQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }
            // Condition and callback travel in one state object because QueueUserWorkItem passes a
            // single object to the work item.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = holdDetailQueryConditionVO;
            state.CallBack = callback;
            // Returns at once; the query and the callback both run later on a thread-pool thread,
            // so the callback must not assume it runs on the caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldDetailInfoState), state);
        }

        /// <summary>
        /// Work-item entry for the async path. The outer catch covers a failed cast of the state
        /// and any exception thrown by the callback itself; these are logged and not rethrown.
        /// </summary>
        private void QueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO condition = (HoldDetailQueryConditionVO)state.RequestCondition;
                List<HoldDetailResultCollectionVO> result;
                // The inner try makes sure the callback still runs when the query throws,
                // receiving null instead of a list.
                try
                {
                    result = QueryHoldDetailInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    result = null;
                }
                state.CallBack(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds one request, sends it, and on a non-error reply saves the reply's update time and
        /// merges its records into the cache. Returns null for missing user info or user data, a
        /// null packet, or a negative RetCode.
        /// </summary>
        private List<HoldDetailResultCollectionVO> QueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            HoldDetailQueryRequestVO request = new HoldDetailQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = holdDetailQueryConditionVO.CommodityID;
            request.UpdateTime = userData.HoldDetailUpdateTime;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The cast assumes this communicator answers a HoldDetailQueryRequestVO with a
            // HoldDetailResponseVO, and the "SaleTrader" entry must already be present.
            HoldDetailResponseVO response = (HoldDetailResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);

            List<HoldDetailResultCollectionVO> resultList = null;
            // Only a null response or a null result list on a non-error reply counts as an empty
            // packet here, unlike the retry path, which also checks the inner collection.
            if (response == null || (response.Result.RetCode >= 0 && response.ResultList == null))
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // A negative RetCode is stored through SetRetMessage under the "SaleTrader" name
                // before logging, and the cache and update time stay unchanged.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("持仓明细查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }
            else
            {
                // The update time is saved before the merge runs, so the next request sends the
                // new time even if the merge throws.
                userData.HoldDetailUpdateTime = response.Result.UpdateTime;
                lock (userData.HtDataInfo.SyncRoot)
                {
                    // The lock serializes the read, merge and write-back of the cache entry with
                    // other code that locks the same SyncRoot, including the retry path. If
                    // ResultList is present but its ResultCollection is null, the merge receives
                    // null and returns the cached list unchanged.
                    resultList = HandleHoldDetailInfo(userData, response.ResultList.ResultCollection);
                }
            }
            return resultList;
        }

        /// <summary>
        /// 将返回的持仓明细合并到用户缓存中
        /// </summary>
        private List<HoldDetailResultCollectionVO> HandleHoldDetailInfo(UserDataVO userData, List<HoldDetailResultCollectionVO> repHoldDetailInfoList)
        {
            // Callers must hold the SyncRoot lock, because the existence check, the add and the
            // final write-back are separate steps. The entry is created empty on first use, so the
            // copy below always has a list to read.
            string key = EUserDataName.HoldDetailData.ToString();
            if (!userData.HtDataInfo.ContainsKey(key))
            {
                userData.HtDataInfo.Add(key, new List<HoldDetailResultCollectionVO>());
            }
            // The merge works on a shallow copy, and the stored list is replaced at the end rather
            // than edited in place; the record objects themselves are shared.
            List<HoldDetailResultCollectionVO> holdDetailList = new List<HoldDetailResultCollectionVO>((List<HoldDetailResultCollectionVO>)userData.HtDataInfo[key]);
            // An empty or null update leaves the cache untouched and returns a copy of the existing
            // cached list.
            if (repHoldDetailInfoList == null || repHoldDetailInfoList.Count == 0)
            {
                return holdDetailList;
            }

            // Each reply record replaces the cached record with the same HoldNo, or is appended if
            // there is none. Example: a cache of [A(HoldNo 1), B(2)] and a reply of [B'(2), C(3)]
            // gives [A, B', C]. A later reply record whose HoldNo was already matched replaces the
            // earlier one.
            if (holdDetailList.Count > 0)
            {
                while (repHoldDetailInfoList.Count > 0)
                {
                    HoldDetailResultCollectionVO newItem = repHoldDetailInfoList[0];
                    bool found = false;
                    for (int i = 0; i < holdDetailList.Count; i++)
                    {
                        if (newItem.HoldNo == holdDetailList[i].HoldNo)
                        {
                            holdDetailList[i] = newItem;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        holdDetailList.Add(newItem);
                    }
                    // Records are consumed from the front, so the reply list passed in is left
                    // empty. Each pass scans the whole working list.
                    repHoldDetailInfoList.RemoveAt(0);
                }
            }
            else
            {
                // With an empty cache, the reply list itself becomes the cached list without any
                // HoldNo matching, so duplicate HoldNo values in one reply are all kept.
                holdDetailList = repHoldDetailInfoList;
            }
            userData.HtDataInfo[key] = holdDetailList;
            return holdDetailList;
        }

        /// <summary>
        /// 异步查询持仓明细，无数据时重试
        /// </summary>
        public void TryQueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            if (holdDetailQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = holdDetailQueryConditionVO;
            state.CallBack = callback;
            // The state is packed the same way as in the plain async query, but the work item runs
            // the retrying query.
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryHoldDetailInfoState), state);
        }

        /// <summary>
        /// Error handling matches the plain async entry: the callback gets null if the query
        /// throws, and a failing cast or callback is only logged.
        /// </summary>
        private void TryQueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO condition = (HoldDetailQueryConditionVO)state.RequestCondition;
                List<HoldDetailResultCollectionVO> result;
                try
                {
                    result = TryQueryHoldDetailInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    result = null;
                }
                state.CallBack(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the single-shot query, every outcome after the user checks ends in the merge. A
        /// null packet, an error reply or four empty replies therefore return a copy of the
        /// existing cache instead of null.
        /// </summary>
        private List<HoldDetailResultCollectionVO> TryQueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            HoldDetailQueryRequestVO request = new HoldDetailQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = holdDetailQueryConditionVO.CommodityID;
            request.UpdateTime = userData.HoldDetailUpdateTime;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<HoldDetailResultCollectionVO> resultList = null;
            int retryCount = 0;
            // Up to four requests are sent, each reusing the same request object and update time.
            // Only an empty ResultCollection triggers a retry, and each one adds a one-second
            // sleep on the pool thread. Four empty replies take about four seconds and leave
            // resultList null.
            while (retryCount < 4)
            {
                HoldDetailResponseVO response = (HoldDetailResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);
                // Here a missing ResultList or ResultCollection on a non-error reply ends the loop
                // instead of retrying.
                if (response == null || (response.Result.RetCode >= 0 && (response.ResultList == null || response.ResultList.ResultCollection == null)))
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("持仓明细查询出错，返回包为空");
                    break;
                }
                if (response.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("持仓明细查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                    break;
                }
                if (response.ResultList.ResultCollection.Count == 0)
                {
                    retryCount++;
                    Thread.Sleep(1000);
                }
                else
                {
                    // The update time advances only when records arrive; empty replies leave it as
                    // it was.
                    userData.HoldDetailUpdateTime = response.Result.UpdateTime;
                    resultList = response.ResultList.ResultCollection;
                    break;
                }
            }
            // When resultList is still null, the merge only returns a copy of the cached list and
            // writes nothing back.
            lock (userData.HtDataInfo.SyncRoot)
            {
                return HandleHoldDetailInfo(userData, resultList);
            }
        }
    }
}
