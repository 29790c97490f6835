/*
 * Fetches the logged-in user's SalePurchasetrade result list from the communicator stored under
 * "SalePurchase". The request has no filter beyond the user's ID and session string. A blocking
 * call and a thread-pool call both delegate to QuerySalePurchasetradeInfo, which hands back the
 * response's ResultCollection only for a non-negative RetCode. Each failure, whether no user, no
 * response, a rejection code or a thrown exception, becomes null, so a null list means "no data
 * available" rather than "zero records".
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    ///  发行中签查询服务
    ///  完成发行中签查询
    /// </summary>
    public class SalePurchasetradeQueryService
    {
        /// <summary>
        /// 此方法同步查询发行中签数据
        /// </summary>
        /// <returns>发行中签数据列表</returns>
        public List<SalePurchasetradeQueryResultCollectionVO> QuerySalePurchasetradeBySync()
        {
              // A thrown query is logged with a prefix and reported as null, the same value the
              // query uses for its handled failures.
              try
              {
                  return QuerySalePurchasetradeInfo();
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询发行中签出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步查询发行中签数据
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void QuerySalePurchasetradeByAsync(WaitCallback callback)
        {
            // The callback is queued directly as the state object, since this query needs no
            // condition.
            WaitCallback queryAsyncCallback = new WaitCallback(QuerySalePurchasetradeInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callback);
        }

        /// <summary>
        /// 查询发行中签由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void QuerySalePurchasetradeInfoState(object o)
        {
            // The outer catch covers the cast of o and anything the callback throws. The inner
            // catch converts a failed query into null so the callback is still called.
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SalePurchasetradeQueryResultCollectionVO> salePurchasetradeQueryResultCollectionVOs;
                try
                {
                    salePurchasetradeQueryResultCollectionVOs = QuerySalePurchasetradeInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    salePurchasetradeQueryResultCollectionVOs = null;
                }
                // The callback is invoked on a pool thread with the list or null.
                callback(salePurchasetradeQueryResultCollectionVOs);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询发行中签信息
        /// </summary>
        /// <returns>发行中签数据列表</returns>
        private List<SalePurchasetradeQueryResultCollectionVO> QuerySalePurchasetradeInfo()
        {
            // The current user is looked up per call. With no user, the request is never built and
            // null comes back.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行中签查询出错，用户信息为空");
                return null;
            }

            SalePurchasetradeQueryRequestVO salePurchasetradeQueryRequestVO = new SalePurchasetradeQueryRequestVO();
            salePurchasetradeQueryRequestVO.UserID = curUserInfo.UserID;
            salePurchasetradeQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The cast assumes that the "SalePurchase" communicator returns a
            // SalePurchasetradeQueryResponseVO for this request. A mismatch throws and is caught
            // by the callers.
            SalePurchasetradeQueryResponseVO salePurchasetradeQueryResponseVO = (SalePurchasetradeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].
                GetRepsonseVOByRequestVO(salePurchasetradeQueryRequestVO);
            List<SalePurchasetradeQueryResultCollectionVO> ret = null;
            if (salePurchasetradeQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行中签查询出错，返回包为空");
            }
            else if (salePurchasetradeQueryResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode records the Result through SetRetMessage under
                // "SalePurchase", logs message and code, and leaves ret null.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", salePurchasetradeQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("发行中签查询出错：{0}({1})", salePurchasetradeQueryResponseVO.Result.RetMessage, salePurchasetradeQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // The success path returns the collection held by the response itself, not a copy.
                ret = salePurchasetradeQueryResponseVO.ResultList.ResultCollection; 
            }

            return ret;
        }
    }
}
