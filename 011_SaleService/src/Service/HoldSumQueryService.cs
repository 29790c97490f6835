/*
 * Fetches the current user's position summary over the SaleTrader channel and keeps a cached list
 * of it per user, merged by commodity ID. Each public entry checks its input and then either runs
 * the query on the calling thread or queues a state method on the thread pool. For the queued
 * form, the condition and callback are packed into a WaitCallStateVO, and the state method invokes
 * the callback with the result or null. The query sends the stored HoldSumUpdateTime and, when
 * rows come back, stores the response's UpdateTime. Rows are merged into the cache in the user
 * data table under a lock on its SyncRoot. The Try variants poll up to four times while the server
 * answers with an empty success.
 */
using System;
using System.Collections.Generic;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

using SaleService.VO;
using SaleService.Enum;

namespace SaleService.Service
{
    /// <summary>
    /// 持仓汇总查询类
    /// </summary>
    public class HoldSumQueryService
    {
        /// <summary>
        /// 根据持仓汇总条件查询相关信息（同步方式）
        /// </summary>
        /// <param name="holdSumQueryConditionVO">持仓汇总查询条件</param>
        /// <returns>持仓汇总</returns>
        public List<HoldSumResultCollectionVO> QueryHoldDetailBySync(HoldSumQueryConditionVO holdSumQueryConditionVO)
        {
            // A null condition is logged and mapped to null. An exception or a failed query also
            // gives null, so the caller cannot tell these cases apart from the return value.
            if (holdSumQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询持仓汇总出错，参数holdQueryConditionVO值为null");
                return null;
            }
            // Any exception from the request or the merge is logged with its message only and
            // turned into null, so nothing propagates to the caller.
            try
            {
                List<HoldSumResultCollectionVO> holdSumResultCollectionVO = this.QueryHoldSumInfo(holdSumQueryConditionVO);
                return holdSumResultCollectionVO;
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询持仓汇总出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 根据持仓汇总条件查询相关信息（异步方式）
        /// </summary>
        /// <param name="holdSumQueryConditionVO">持仓汇总查询条件</param>
        /// <param name="callback">回调方法，参数为持仓汇总列表</param>
        public void QueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // When validation fails, no work item is queued and the callback is never called, so a
            // caller must not wait on it firing.
            if (holdSumQueryConditionVO == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }
            // The condition and callback travel together as the single state object that
            // ThreadPool.QueueUserWorkItem hands to QueryHoldSumInfoState.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdSumQueryConditionVO;//查询条件
            waitCallStateVO.CallBack = callback;//call back 函数
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(this.QueryHoldSumInfoState);
            // Returns at once; the query and the callback both run later on a thread-pool thread,
            // not on the caller's thread.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 主线程通过线程池调用此函数（异步方式）查询持仓汇总相关信息
        /// </summary>
        /// <param name="o">查询条件</param>
        private void QueryHoldSumInfoState(object o)
        {
            // QueryHoldByAsync always passes a new WaitCallStateVO, so this branch is reached only
            // if the method is called some other way.
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓汇总出错，参数值o为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldSumQueryConditionVO cdtion = (HoldSumQueryConditionVO)waitCallStateVO.RequestCondition;
                List<HoldSumResultCollectionVO> holdSumResultCollectionVO;
                // The inner try covers only the query, so the callback is still invoked, with
                // null, when the request or the merge throws.
                try
                {
                    holdSumResultCollectionVO = this.QueryHoldSumInfo(cdtion);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    holdSumResultCollectionVO = null;
                }
                // The callback receives the cached list itself or null. Exceptions it throws land
                // in the outer catch and are only logged.
                waitCallStateVO.CallBack.Invoke(holdSumResultCollectionVO);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 根据持仓汇总条件查询相关信息
        /// </summary>
        /// <param name="holdQueryConditionVO">持仓汇总查询条件</param>
        /// <returns>持仓汇总</returns>
        private List<HoldSumResultCollectionVO> QueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            // Both the logged-in user and the per-user data store must exist; without either one,
            // no request is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }
            #region 发送持仓汇总查询
            HoldSumQueryRequestVO holdsumRequestVO = new HoldSumQueryRequestVO();
            //赋值查询条件
            holdsumRequestVO.UserID = userInfo.UserID;
            holdsumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            // The last UpdateTime received from the server goes back with every request. It is
            // advanced further down only after a response that carries a result list.
            holdsumRequestVO.UpdateTime = userData.HoldSumUpdateTime;
            //取得SessionID
            holdsumRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Blocks until the SaleTrader communicator answers. The cast assumes that channel
            // replies to this request with a HoldSumQueryResponseVO.
            HoldSumQueryResponseVO holdSumResVO = (HoldSumQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(holdsumRequestVO);
            List<HoldSumResultCollectionVO> holdSumResultResult = null;

            if (holdSumResVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓查询出错：返回包为空");
                return holdSumResultResult;
            }
            // A negative RetCode marks a server-side failure. The result is recorded through
            // SetRetMessage for the SaleTrader channel and logged, and null is returned without
            // touching the cache or the update time.
            if (holdSumResVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", holdSumResVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumResVO.Result.RetMessage, holdSumResVO.Result.RetCode.ToString()));
                return null;
            }
            // A success without a result list also returns null, leaving the cached positions and
            // HoldSumUpdateTime unchanged.
            if (holdSumResVO.ResultList != null && holdSumResVO.ResultList.ResultCollection != null)
            {
                userData.HoldSumUpdateTime = holdSumResVO.Result.UpdateTime ;
                // Locking the shared table's SyncRoot serialises this merge with the one in
                // TryQueryHoldSumInfo and with any other code that locks the same root.
                lock (userData.HtDataInfo.SyncRoot)
                {
                    holdSumResultResult = this.HandleHoldSumInfo(userData, holdSumResVO.ResultList.ResultCollection);
                }
                return holdSumResultResult;
            }
            #endregion
            return null;
        }

        /// <summary>
        /// 处理持仓汇总信息
        /// </summary>
        /// <param name="userData">用户数据类</param>
        /// <param name="repHoldSumInfoList">响应包中持仓汇总列表</param>
        /// <returns>持仓汇总列表</returns>
        private List<HoldSumResultCollectionVO> HandleHoldSumInfo(UserDataVO userData, List<HoldSumResultCollectionVO> repHoldSumInfoList)
        {
            List<HoldSumResultCollectionVO> holdSumResultResult = new List<HoldSumResultCollectionVO>();

            // The cache lives in HtDataInfo under the HoldSumData name. It is created empty on
            // first use so the cast below always finds a list.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldSumData.ToString(), new List<HoldSumResultCollectionVO>());
            }
            holdSumResultResult = (List<HoldSumResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldSumData.ToString()];
            // With nothing new from the server, the current cache is returned as it is.
            // TryQueryHoldSumInfo takes this path, passing null, after a failure or four empty
            // answers.
            if ( repHoldSumInfoList == null || repHoldSumInfoList.Count == 0)
            {
                return holdSumResultResult ;
            }

            // In the merge case, each incoming row replaces the first cached row with the same
            // CommodityID or is appended. Example: cache [A, B] and response [B', C] give cache
            // [A, B', C]. If the response holds two rows for one commodity, the later one wins.
            if (holdSumResultResult.Count > 0)
            {
                while (repHoldSumInfoList.Count > 0)
                {
                    HoldSumResultCollectionVO holdInfo = repHoldSumInfoList[0];
                    bool ifHave = false;
                    for (int i = 0; i < holdSumResultResult.Count; i++)
                    {
                        if (holdInfo.CommodityID == holdSumResultResult[i].CommodityID)
                        {
                            holdSumResultResult[i] = holdInfo;
                            ifHave = true;
                            break;
                        }
                    }
                    if (!ifHave)
                    {
                        holdSumResultResult.Add(holdInfo);
                    }

                    // Rows are consumed from the front, so the response's own list is empty when
                    // the loop ends.
                    repHoldSumInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldSumInfoList.Count > 0)
                {
                    // With an empty cache, the response list object itself becomes the cache
                    // without being copied, and any duplicate commodity IDs in it are kept.
                    holdSumResultResult = repHoldSumInfoList;
                }
                else
                {
                    return null;
                }
            }
            // Writing the entry back matters for the branch above, where the cached list object
            // was replaced. In the merge branch it stores the same list again.
            userData.HtDataInfo[EUserDataName.HoldSumData.ToString()] = holdSumResultResult;
            // The returned list is the cached instance, not a copy, so later merges change the
            // list that earlier callers hold.
            return holdSumResultResult;
        }

        /// <summary>
        /// 根据持仓汇总条件查询相关信息（异步方式）
        /// </summary>
        /// <param name="holdSumQueryConditionVO">持仓汇总查询条件</param>
        /// <param name="callback">回调方法，参数为持仓汇总列表</param>
        public void TryQueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // Same contract as QueryHoldByAsync, but the queued work runs the polling query in
            // TryQueryHoldSumInfo.
            if (holdSumQueryConditionVO == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdSumQueryConditionVO;//查询条件
            waitCallStateVO.CallBack = callback;//call back 函数
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(this.TryQueryHoldSumInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 主线程通过线程池调用此函数（异步方式）查询持仓汇总相关信息
        /// </summary>
        /// <param name="o">查询条件</param>
        private void TryQueryHoldSumInfoState(object o)
        {
            // There is no null check on the state here. A null state throws on the
            // RequestCondition access, the outer catch logs it, and no callback runs.
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldSumQueryConditionVO cdtion = (HoldSumQueryConditionVO)waitCallStateVO.RequestCondition;
                List<HoldSumResultCollectionVO> holdSumResultCollectionVO;
                try
                {
                    holdSumResultCollectionVO = this.TryQueryHoldSumInfo(cdtion);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    holdSumResultCollectionVO = null;
                }
                waitCallStateVO.CallBack.Invoke(holdSumResultCollectionVO);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 根据持仓汇总条件查询相关信息
        /// </summary>
        /// <param name="holdQueryConditionVO">持仓汇总查询条件</param>
        /// <returns>持仓汇总</returns>
        private List<HoldSumResultCollectionVO> TryQueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }
            #region 发送持仓汇总查询
            HoldSumQueryRequestVO holdsumRequestVO = new HoldSumQueryRequestVO();
            //赋值查询条件
            holdsumRequestVO.UserID = userInfo.UserID;
            holdsumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            holdsumRequestVO.UpdateTime = userData.HoldSumUpdateTime;
            //取得SessionID
            holdsumRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // Stays null unless a non-empty result collection arrives. A null here makes the merge
            // below return the existing cache.
            List<HoldSumResultCollectionVO> holdSumResultResult = null;

            // Up to four requests are sent, and only an empty success is retried, after a
            // one-second sleep. Four empty answers therefore block this pool thread for about four
            // seconds plus request time.
            int i = 0;
            while (i < 4)
            {
                HoldSumQueryResponseVO holdSumResVO = (HoldSumQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(holdsumRequestVO);
       
                // This runs before the RetCode test because the count check further down
                // dereferences ResultList.ResultCollection. A failure code with no list falls
                // through to the RetCode branch.
                if (holdSumResVO == null || (holdSumResVO.Result.RetCode >= 0 && (holdSumResVO.ResultList == null || holdSumResVO.ResultList.ResultCollection == null)))
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("持仓查询出错：返回包为空");
                    break;
                }
                // A server error stops polling at once after the message is recorded for the
                // SaleTrader channel; the cached list is still returned.
                if (holdSumResVO.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", holdSumResVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumResVO.Result.RetMessage, holdSumResVO.Result.RetCode.ToString()));
                    break;
                }
                if (holdSumResVO.ResultList.ResultCollection.Count == 0)
                {
                    i++;
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    // HoldSumUpdateTime moves forward only when rows were received, so a poll that
                    // saw only empty answers leaves the next request using the old time.
                    userData.HoldSumUpdateTime = holdSumResVO.Result.UpdateTime;
                    holdSumResultResult = holdSumResVO.ResultList.ResultCollection;
                    break;
                }

            }

            // Runs after every exit from the loop. A failure or four empty answers thus return the
            // cached list, creating an empty one if absent, rather than the null that
            // QueryHoldSumInfo returns.
            lock (userData.HtDataInfo.SyncRoot)
            {
                holdSumResultResult = this.HandleHoldSumInfo(userData, holdSumResultResult);
            }
            return holdSumResultResult;
            #endregion
        }
    }
}
