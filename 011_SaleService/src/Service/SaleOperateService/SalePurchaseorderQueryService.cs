/*
 * Lists purchase-order records for the logged-in user through the communicator under
 * "SalePurchase". The only request fields are the user's ID and session string. The synchronous
 * call and the thread-pool call share QuerySalePurchaseorderInfo, which returns the response's
 * ResultCollection only when RetCode is non-negative. No user, no response, a negative code or a
 * thrown exception all yield null instead of a list, so callers need a null test before iterating.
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
    ///  发行申购查询服务
    ///  完成发行申购查询
    /// </summary>
    public class SalePurchaseorderQueryService
    {
        /// <summary>
        /// 此方法同步查询发行申购数据
        /// </summary>
        /// <returns>发行申购数据列表</returns>
        public List<SalePurchaseorderQueryResultCollectionVO> QuerySalePurchaseorderBySync()
        {
              // Exceptions from the query, including a failed response cast, are logged with a
              // prefix and turned into null.
              try
              {
                  return QuerySalePurchaseorderInfo();
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询发行申购出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步查询发行申购数据
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void QuerySalePurchaseorderByAsync(WaitCallback callback)
        {
            // There is no condition to carry, so the callback itself is passed as the work item's
            // state instead of being wrapped in a WaitCallStateVO.
            WaitCallback queryAsyncCallback = new WaitCallback(QuerySalePurchaseorderInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callback);
        }

        /// <summary>
        /// 查询发行申购由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void QuerySalePurchaseorderInfoState(object o)
        {
            // The outer try catches a failed cast of o and exceptions thrown by the callback. The
            // inner try lets a failed query still reach the callback as null.
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SalePurchaseorderQueryResultCollectionVO> salePurchaseorderQueryResultCollectionVOs;
                try
                {
                    salePurchaseorderQueryResultCollectionVOs = QuerySalePurchaseorderInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    salePurchaseorderQueryResultCollectionVOs = null;
                }
                // The callback runs on the pool thread, not on the thread that called
                // QuerySalePurchaseorderByAsync.
                callback(salePurchaseorderQueryResultCollectionVOs);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询发行申购信息
        /// </summary>
        /// <returns>发行申购数据列表</returns>
        private List<SalePurchaseorderQueryResultCollectionVO> QuerySalePurchaseorderInfo()
        {
            // User state is read when the request is built, so the query uses whoever is logged in
            // at that moment. With nobody logged in, it returns null.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行申购查询出错，用户信息为空");
                return null;
            }

            SalePurchaseorderQueryRequestVO salePurchaseorderQueryRequestVO = new SalePurchaseorderQueryRequestVO();
            salePurchaseorderQueryRequestVO.UserID = curUserInfo.UserID;
            salePurchaseorderQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The request uses the same "SalePurchase" communicator as the maximum-quantity and
            // trust-apply queries, and the cast assumes it answers with this response type.
            SalePurchaseorderQueryResponseVO salePurchaseorderQueryResponseVO = (SalePurchaseorderQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].
                GetRepsonseVOByRequestVO(salePurchaseorderQueryRequestVO);
            List<SalePurchaseorderQueryResultCollectionVO> ret = null;
            if (salePurchaseorderQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行申购查询出错，返回包为空");
            }
            else if (salePurchaseorderQueryResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode, the Result is stored via SetRetMessage under
                // "SalePurchase" and logged, and ret stays null.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", salePurchaseorderQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("发行申购查询出错：{0}({1})", salePurchaseorderQueryResponseVO.Result.RetMessage, salePurchaseorderQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Only this success branch reads ResultList. The caller gets the response's own
                // collection object.
                ret = salePurchaseorderQueryResponseVO.ResultList.ResultCollection;
            }

            return ret;
        }
    }
}
