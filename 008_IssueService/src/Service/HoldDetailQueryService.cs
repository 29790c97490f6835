/*
 * Queries the holding details of the logged-in user and merges each reply into a per-user cache
 * kept in IssueMemoryData's user data under the HoldDetailData key. Requests carry
 * userData.HoldDetailUpdateTime, and an accepted reply writes its own UpdateTime back there, so
 * each query sends the last timestamp the server returned. QueryHoldDetailInfo makes one request
 * and returns null on any failure, while TryQueryHoldDetailInfo retries while the server sends an
 * empty collection and returns the cache even after a failure. The first is reached synchronously
 * or through a pool thread, the second only through a pool thread, and the async entry points pack
 * the condition and callback into a WaitCallStateVO.
 */
using IssueService.VO;
using IssueService.Enum;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System;
using System.Threading;

namespace IssueService.Service
{
    public class HoldDetailQueryService
    {
        /// <summary>
        /// 持仓明细查询（同步）
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件值对象</param>
        /// <returns>持仓明细结果值对象</returns>
        public List<HoldDetailResultCollectionVO> QueryHoldDetailBySync(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            if (holdDetailQueryConditionVO == null) 
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                // A null condition is logged and returns null, the same value the query gives for
                // any failure.
                return null;
            }
            try
            {
                List<HoldDetailResultCollectionVO> res = QueryHoldDetailInfo(holdDetailQueryConditionVO);
                return res;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询持仓明细出错:{0}",ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 持仓明细查询（异步）
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件值对象</param>
        /// <param name="callback">异步操作方法</param>
        public void QueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            // Bad arguments are logged and the method returns without queuing, so the callback is
            // never invoked for them.
            if (holdDetailQueryConditionVO == null) 
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }
            WaitCallStateVO espStateVO = new WaitCallStateVO();
            espStateVO.RequestCondition = holdDetailQueryConditionVO;
            espStateVO.CallBack = callback;
            WaitCallback igc = new WaitCallback(QueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(igc, espStateVO);
        }

        private void QueryHoldDetailInfoState(object o)
        {
            if (o == null) 
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO espStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)espStateVO.RequestCondition;
                List<HoldDetailResultCollectionVO> res;
                try
                {
                    res = QueryHoldDetailInfo(holdDetailQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    res = null;
                }
                // A thrown query delivers null to the callback; otherwise the callback gets
                // whatever QueryHoldDetailInfo returned, which may itself be null on failure.
                espStateVO.CallBack(res);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds one request from the current user, the requested CommodityID and the stored
        /// update time, then sends it through the "IssueTrader" communicator. Only a reply that has
        /// a ResultList and a non-negative RetCode advances HoldDetailUpdateTime and is merged into
        /// the cache. A missing user, missing user data, missing reply or negative RetCode all
        /// return null and leave both the cache and the timestamp untouched.
        /// </summary>
        private List<HoldDetailResultCollectionVO> QueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }
            HoldDetailQueryRequestVO reqHoldDetail = new HoldDetailQueryRequestVO();
            reqHoldDetail.UserID = userInfo.UserID;
            reqHoldDetail.CommodityID = holdDetailQueryConditionVO.CommodityID;
            // The stored timestamp is sent back to the server; it changes only when a reply is
            // accepted below.
            reqHoldDetail.UpdateTime = userData.HoldDetailUpdateTime;
            reqHoldDetail.SessionID = userInfo.UserLogoedInfo.SessionID;
            HoldDetailResponseVO repHoldDetail = (HoldDetailResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqHoldDetail);
            List<HoldDetailResultCollectionVO> holdDetailList = null;
            if (repHoldDetail == null || repHoldDetail.ResultList == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，返回包为空");
            }
            else if (repHoldDetail.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repHoldDetail.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓明细查询出错：{0}({1})", repHoldDetail.Result.RetMessage, repHoldDetail.Result.RetCode.ToString()));
            }
            else
            {
                // The timestamp is advanced before the merge, so the next request carries the
                // reply's UpdateTime even if the merge throws.
                userData.HoldDetailUpdateTime = repHoldDetail.Result.UpdateTime;
                // If ResultCollection is null, HandleHoldDetailInfo returns the cached list
                // unchanged.
                holdDetailList = HandleHoldDetailInfo(userData, repHoldDetail.ResultList.ResultCollection);
                return holdDetailList;
            }
            return holdDetailList;
        }

        /// <summary>
        /// Merges a reply into the cached list stored in userData.HtDataInfo, creating an empty
        /// cache on first use, and returns the cache itself, not a copy, so callers share the list
        /// that later merges change. A reply entry whose HoldNo matches a cached entry replaces it
        /// in place, and other entries are appended. Example: cache [A, B] and reply [B', C] give
        /// [A, B', C]. A null or empty reply returns the cache untouched.
        /// </summary>
        private List<HoldDetailResultCollectionVO> HandleHoldDetailInfo(UserDataVO userData, List<HoldDetailResultCollectionVO> repHoldDetailInfoList)
        {
            List<HoldDetailResultCollectionVO> holdDetailInfoList = new List<HoldDetailResultCollectionVO>();
            // The cache key is the name of EUserDataName.HoldDetailData and does not include
            // CommodityID, so holdings queried for different commodities gather in one list.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldDetailData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldDetailData.ToString(), new List<HoldDetailResultCollectionVO>());
            }
            holdDetailInfoList = (List<HoldDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()];
            if (repHoldDetailInfoList == null || repHoldDetailInfoList.Count == 0)
            {
                return holdDetailInfoList;
            }
            // Each reply entry is searched linearly among the cached entries, so the merge makes
            // up to cached count times reply count comparisons.
            if (holdDetailInfoList.Count > 0)
            {
                while (repHoldDetailInfoList.Count > 0)
                {
                    HoldDetailResultCollectionVO repHoldDetailInfo = repHoldDetailInfoList[0];
                    bool exist = false;
                    for (int i = 0; i < holdDetailInfoList.Count; i++)
                    {
                        if (repHoldDetailInfo.HoldNo == holdDetailInfoList[i].HoldNo)
                        {
                            holdDetailInfoList[i] = repHoldDetailInfo;
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        holdDetailInfoList.Add(repHoldDetailInfo);
                    }
                    // Entries are removed from the reply's list as they are merged, so the list
                    // passed in is empty afterwards.
                    repHoldDetailInfoList.RemoveAt(0);
                }
            }
            else if (repHoldDetailInfoList.Count > 0)
            {
                // With an empty cache, the reply's list object itself becomes the cache without a
                // copy, and later merges change it.
                holdDetailInfoList = repHoldDetailInfoList;
            }
            else
            {
                return null;
            }
            // The write-back matters for the branch that made the reply's list the cache; in the
            // merge branch it stores the object that is already there.
            userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()] = holdDetailInfoList;
            return holdDetailInfoList;
        }

        /// <summary>
        /// 持仓明细查询（异步）
        /// 异步中循环查询
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件值对象</param>
        /// <param name="callback">异步操作方法</param>
        public void TryQueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            if (holdDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }
            WaitCallStateVO espStateVO = new WaitCallStateVO();
            espStateVO.RequestCondition = holdDetailQueryConditionVO;
            espStateVO.CallBack = callback;
            WaitCallback igc = new WaitCallback(TryQueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(igc, espStateVO);
        }

        private void TryQueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO espStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)espStateVO.RequestCondition;
                List<HoldDetailResultCollectionVO> res;
                try
                {
                    res = TryQueryHoldDetailInfo(holdDetailQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    res = null;
                }
                espStateVO.CallBack(res);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sends the same request up to four times while the server answers with an empty
        /// collection, sleeping one second after each empty answer, so four empty answers hold the
        /// pool thread for about four seconds. A missing reply or a negative RetCode ends the loop
        /// at once, and a non-empty collection advances HoldDetailUpdateTime and is kept. Unless
        /// the user or user data is missing, the result always goes through HandleHoldDetailInfo,
        /// so after a failure or four empty answers the caller still gets the current cache rather
        /// than null.
        /// </summary>
        private List<HoldDetailResultCollectionVO> TryQueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }
            HoldDetailQueryRequestVO reqHoldDetail = new HoldDetailQueryRequestVO();
            reqHoldDetail.UserID = userInfo.UserID;
            reqHoldDetail.CommodityID = holdDetailQueryConditionVO.CommodityID;
            reqHoldDetail.UpdateTime = userData.HoldDetailUpdateTime;
            reqHoldDetail.SessionID = userInfo.UserLogoedInfo.SessionID;
            List<HoldDetailResultCollectionVO> holdDetailList = null;
            // times counts only empty answers; every other branch leaves the loop through break.
            int times = 0;
            while (times < 4)
            {
                HoldDetailResponseVO repHoldDetail = (HoldDetailResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqHoldDetail);
                // ResultCollection is checked here as well, because its Count is read below.
                if (repHoldDetail == null || repHoldDetail.ResultList == null || repHoldDetail.ResultList.ResultCollection == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，返回包为空");
                    break;
                }
                else if (repHoldDetail.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repHoldDetail.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓明细查询出错：{0}({1})", repHoldDetail.Result.RetMessage, repHoldDetail.Result.RetCode.ToString()));
                    break;
                }
                else if (repHoldDetail.ResultList.ResultCollection.Count == 0)
                {
                    times++;
                    Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    // The request is not rebuilt between attempts, so every retry sends the
                    // original UpdateTime; the stored timestamp advances only here.
                    userData.HoldDetailUpdateTime = repHoldDetail.Result.UpdateTime;
                    holdDetailList = repHoldDetail.ResultList.ResultCollection;
                    break;
                }
            }
            // holdDetailList is still null after an error or four empty answers, and
            // HandleHoldDetailInfo then returns the cache unchanged.
            holdDetailList = HandleHoldDetailInfo(userData, holdDetailList);
            return holdDetailList;
        }
    }
}
