/*
 * Fetches the current user's position summary from the "IssueTrader" connection and merges it into
 * the per-user cache kept in UserDataVO.HtDataInfo under the HoldSumData key. Callers can use the
 * blocking method, or one of two async methods that queue the work on the thread pool and hand the
 * resulting list to a WaitCallback. QueryHoldSumInfo sends a single request, while
 * TryQueryHoldSumInfo asks up to four times while the reply comes back empty. Both drop the cached
 * rows their query covers before merging, and HandleHoldSumInfo then replaces rows by CommodityID
 * or appends new ones and stores the list back in the cache.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueService.VO;
using SYSCommon.VO.CommonVO;
using IssueService.Enum;

namespace IssueService.Service
{
    /// <summary>
    /// Has no fields of its own; the user info, the per-user cache, the logger and the trader
    /// connection all come from the CommonMemoryData and IssueMemoryData singletons.
    /// </summary>
    public class HoldSumQueryService
    {
        /// <summary>
        /// 持仓查询同步处理
        /// </summary>
        /// <param name="holdSumQueryConditionVO"></param>
        public List<HoldSumResultCollectionVO> QueryHoldDetailBySync(HoldSumQueryConditionVO holdSumQueryConditionVO)
        {
            // A null condition is logged and reported as null, the same value a failed query
            // returns.
            if (holdSumQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger .Error("同步查询持仓汇总出错，参数holdQueryConditionVO值为null");
                return null;
            }

            try
            {
                // Runs on the caller's thread and blocks until the trader connection replies; any
                // exception from the request or from the merge is logged and turned into null.
                List<HoldSumResultCollectionVO> repHoldSumInfoList = QueryHoldSumInfo(holdSumQueryConditionVO);
                return repHoldSumInfoList;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询持仓汇总出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 持仓查询异步处理
        /// </summary>
        /// <param name="holdSumQueryConditionVO"></param>
        /// <param name="callback"></param>
        public void QueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // Both arguments are checked here, before queuing, because the worker thread has no
            // channel back to this caller except the callback itself.
            if (holdSumQueryConditionVO==null || callback==null )
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            // The condition and the callback travel together in one WaitCallStateVO, the single
            // state object QueueUserWorkItem hands to QueryHoldSumInfoState.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = holdSumQueryConditionVO;
            waitCallState.CallBack  = callback;
            System.Threading.WaitCallback threadCallback = new System.Threading.WaitCallback(QueryHoldSumInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(threadCallback, waitCallState);
        }

        /// <summary>
        /// 处理异步持仓查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryHoldSumInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值o为null");
                return;
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)waitCallState.RequestCondition;
                List<HoldSumResultCollectionVO> repHoldSumInfoList;
                // The inner try turns a failed query into a null result so the callback still
                // runs; the outer catch only logs, so a bad cast of the state or an exception
                // thrown by the callback is swallowed on the pool thread.
                try
                {
                    repHoldSumInfoList = QueryHoldSumInfo(holdSumQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    repHoldSumInfoList = null;
                }
                // The callback receives the cached list object itself, not a copy, so later merges
                // change the list it holds.
                waitCallState.CallBack.Invoke(repHoldSumInfoList);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }


        private List<HoldSumResultCollectionVO> QueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            // The current user comes from CommonMemoryData and the per-user cache from
            // IssueMemoryData; if either is missing the query ends with null before any request is
            // sent.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            // CommodityID is copied from the condition as is; ClearQueriedHoldSum later treats a
            // null or empty ID as a query covering every commodity.
            HoldSumQueryRequestVO reqHoldSumRequestVO = new HoldSumQueryRequestVO();
            reqHoldSumRequestVO.UserID = userInfo.UserID;
            reqHoldSumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            reqHoldSumRequestVO.UpdateTime = "0";
            reqHoldSumRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // Blocking request/response on the connection registered as "IssueTrader"; the cast
            // assumes that connection answers a HoldSumQueryRequestVO with a
            // HoldSumQueryResponseVO.
            HoldSumQueryResponseVO repHoldSumResponseVO = (HoldSumQueryResponseVO)IssueMemoryData.GetInstance().
                IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqHoldSumRequestVO);

            List<HoldSumResultCollectionVO> repHoldSumInfoList = null;

            if (repHoldSumResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓查询出错：返回包为空");
            }
            else if (repHoldSumResponseVO.Result .RetCode <0)
            {
                // A negative RetCode is stored for the "IssueTrader" connection through
                // SetRetMessage and logged, and the cache is left untouched.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader",  repHoldSumResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓查询出错：{0}({1})", repHoldSumResponseVO.Result.RetMessage, repHoldSumResponseVO.Result.RetCode.ToString()));
            }
            else if (repHoldSumResponseVO.ResultList != null && repHoldSumResponseVO.ResultList.ResultCollection != null)
            {
                // Only a successful reply that carries a result collection changes the cache: the
                // update time first, then the covered rows are dropped, then the reply rows are
                // merged. A reply with RetCode of zero or more but no ResultList falls through to
                // return null with the cache unchanged.
                userData.HoldSumUpdateTime = repHoldSumResponseVO.Result.UpdateTime ;
                // Example: the cache holds A and B, and a query for A replies with A'; clearing
                // leaves [B], and the merge appends A' to give [B, A']. A query with an empty
                // CommodityID clears both rows, so the reply list itself becomes the cache.
                this.ClearQueriedHoldSum(userData, holdQueryConditionVO);
                //持仓查询处理

                repHoldSumInfoList = this.HandleHoldSumInfo(userData,repHoldSumResponseVO.ResultList.ResultCollection);

                return repHoldSumInfoList;
            }
            return null;
        }


        /// <summary>
        /// 处理当前用户持仓数据
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repHoldSumInfoList"></param>
        /// <returns></returns>
        private List<HoldSumResultCollectionVO> HandleHoldSumInfo(UserDataVO userData,List<HoldSumResultCollectionVO> repHoldSumInfoList)
        {
            List<HoldSumResultCollectionVO> tempHoldSumInfoList = new List<HoldSumResultCollectionVO>();

            // Creates the HoldSumData entry on first use so the cast below always finds a list; a
            // null or empty reply then returns that cached list unchanged, which
            // TryQueryHoldSumInfo relies on when no attempt produced rows.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                userData.HtDataInfo.Add (EUserDataName.HoldSumData .ToString(), new List<HoldSumResultCollectionVO>());
            }

            tempHoldSumInfoList = (List<HoldSumResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldSumData .ToString()];

            if (repHoldSumInfoList == null || repHoldSumInfoList.Count == 0)
            {
                return tempHoldSumInfoList;
            }

            // With a non-empty cache, each reply row replaces the cached row with the same
            // CommodityID, or is appended if none matches. The reply list is drained from the
            // front, so the response's collection is empty afterwards, and each reply row scans
            // the whole cache.
            if (tempHoldSumInfoList.Count > 0)
            {

                while (repHoldSumInfoList.Count > 0)
                {
                    HoldSumResultCollectionVO holdSumResultCollectionVO = repHoldSumInfoList[0];

                    bool BFind = false;

                    for (int iLoop = 0; iLoop < tempHoldSumInfoList.Count; iLoop++)
                    {
                        if (holdSumResultCollectionVO.CommodityID == tempHoldSumInfoList[iLoop].CommodityID)
                        {
                            tempHoldSumInfoList[iLoop] = holdSumResultCollectionVO;
                            BFind = true;
                            break;
                        }
                    }

                    if (!BFind)
                    {
                        tempHoldSumInfoList.Add(holdSumResultCollectionVO);
                    }

                    repHoldSumInfoList.RemoveAt(0);
                }
            }
            else if (repHoldSumInfoList.Count > 0)
            {
                // With an empty cache the reply list object itself becomes the cache, so the
                // response's ResultCollection and the cached list are then the same instance.
                tempHoldSumInfoList = repHoldSumInfoList;
            }
            else
            {
                return null;
            }

            // Reassigning the key only matters for the branch that swapped in the reply list; in
            // the merge branch it stores the same list again.
            userData.HtDataInfo[EUserDataName.HoldSumData .ToString()] = tempHoldSumInfoList;
            return tempHoldSumInfoList;
        }

        /// <summary>
        /// Drops cached rows covered by a full-set query, so rows missing from the reply are not kept.
        /// </summary>
        private void ClearQueriedHoldSum(UserDataVO userData, HoldSumQueryConditionVO holdQueryConditionVO)
        {
            // No cached entry means there is nothing to drop; HandleHoldSumInfo creates the entry
            // afterwards.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                return;
            }
            List<HoldSumResultCollectionVO> cachedList = (List<HoldSumResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldSumData.ToString()];
            // A null or empty CommodityID removes every cached row; otherwise only rows whose
            // CommodityID is exactly equal are removed.
            cachedList.RemoveAll(r => string.IsNullOrEmpty(holdQueryConditionVO.CommodityID) || r.CommodityID == holdQueryConditionVO.CommodityID);
        }

        /// <summary>
        /// Same checks and queuing as QueryHoldByAsync, but the worker runs the retrying
        /// TryQueryHoldSumInfo.
        /// </summary>
        public void TryQueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, System.Threading.WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = holdSumQueryConditionVO;
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback threadCallback = new System.Threading.WaitCallback(TryQueryHoldSumInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(threadCallback, waitCallState);
        }

        /// <summary>
        /// 处理异步持仓查询
        /// </summary>
        /// <param name="o"></param>
        private void TryQueryHoldSumInfoState(object o)
        {
            // A failed cast of the state is caught by the outer try and logged, and the callback
            // is then not run; a failed query still reaches the callback as null.
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)waitCallState.RequestCondition;
                List<HoldSumResultCollectionVO> repHoldSumInfoList;
                try
                {
                    repHoldSumInfoList = this.TryQueryHoldSumInfo(holdSumQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    repHoldSumInfoList = null;
                }
                waitCallState.CallBack.Invoke(repHoldSumInfoList);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }


        private List<HoldSumResultCollectionVO> TryQueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            HoldSumQueryRequestVO reqHoldSumRequestVO = new HoldSumQueryRequestVO();
            reqHoldSumRequestVO.UserID = userInfo.UserID;
            reqHoldSumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            reqHoldSumRequestVO.UpdateTime = "0";
            reqHoldSumRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<HoldSumResultCollectionVO> repHoldSumInfoList = null;

            // At most four attempts. A reply with rows ends the loop at once. An empty collection
            // clears the covered cache rows, waits one second and asks again, so four empty
            // replies take about four seconds and leave repHoldSumInfoList null.
            for (int i = 0; i < 4; i++)
            {
                HoldSumQueryResponseVO repHoldSumResponseVO = (HoldSumQueryResponseVO)IssueMemoryData.GetInstance().
                    IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqHoldSumRequestVO);

                // In this loop a reply lacking ResultList or its collection is logged as empty and
                // stops the loop before its RetCode is read.
                if (repHoldSumResponseVO == null ||
                    repHoldSumResponseVO.ResultList == null || repHoldSumResponseVO.ResultList.ResultCollection == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("持仓查询出错：返回包为空");
                    break;
                }

                if (repHoldSumResponseVO.Result .RetCode <0)
                {
                    IssueMemoryData .GetInstance ().SetRetMessage ("IssueTrader",  repHoldSumResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓查询出错：{0}({1})", repHoldSumResponseVO.Result.RetMessage, repHoldSumResponseVO.Result.RetCode.ToString()));
                    break;
                }

                // The covered rows are cleared on every valid reply, empty ones included, so after
                // all-empty attempts the cache holds no rows for the queried commodity, or no rows
                // at all for a full query.
                this.ClearQueriedHoldSum(userData, holdQueryConditionVO);

                if (repHoldSumResponseVO.ResultList.ResultCollection.Count == 0)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    userData.HoldSumUpdateTime = repHoldSumResponseVO.Result.UpdateTime;
                    repHoldSumInfoList = repHoldSumResponseVO.ResultList.ResultCollection;
                    break;
                }
            }

            //持仓查询处理
            repHoldSumInfoList = this.HandleHoldSumInfo(userData, repHoldSumInfoList);
            // HandleHoldSumInfo returns the cached list for a null input, so after failed attempts
            // this method returns that cache rather than null; only missing user info or user data
            // gives null.
            return repHoldSumInfoList;
        }
    }
}
