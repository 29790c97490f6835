/*
 * Lists transfer records for the logged-in user. This is the only service here that sends through
 * the communicator stored under "SaleDelivery". Synchronous and thread-pool callers share
 * QuerySaleTransferInfo, which sends the user's ID and session string and returns the response's
 * ResultCollection when RetCode is non-negative. No user, no response, a rejection code or an
 * exception all end as null, either returned or passed to the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    ///  过户查询服务
    ///  完成过户查询
    /// </summary>
    public class SaleTransferQueryService
    {
        /// <summary>
        /// 此方法同步查询过户数据
        /// </summary>
        /// <returns>过户数据列表</returns>
        public List<SaleTransferQueryResultCollectionVO> QuerySaleTransferBySync()
        {
              // Exceptions from the query are logged with a prefix and turned into null.
              try
              {
                  return QuerySaleTransferInfo();
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询过户出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步查询过户数据
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void QuerySaleTransferByAsync(WaitCallback callback)
        {
            // The callback is the work item's state object itself, because this query needs no
            // condition.
            WaitCallback queryAsyncCallback = new WaitCallback(QuerySaleTransferInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callback);
        }

        /// <summary>
        /// 查询过户由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void QuerySaleTransferInfoState(object o)
        {
            // The outer try guards the cast of o and the callback invocation. The inner try makes
            // a failed query arrive at the callback as null.
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SaleTransferQueryResultCollectionVO> saleTransferQueryResultCollectionVOs;
                try
                {
                    saleTransferQueryResultCollectionVOs = QuerySaleTransferInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleTransferQueryResultCollectionVOs = null;
                }
                // The callback is called on the pool thread with the list or null.
                callback(saleTransferQueryResultCollectionVOs);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询过户信息
        /// </summary>
        /// <returns>过户数据列表</returns>
        private List<SaleTransferQueryResultCollectionVO> QuerySaleTransferInfo()
        {
            // Login state is read when the request is built. Without a user, null is returned and
            // nothing is sent.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户查询出错，用户信息为空");
                return null;
            }

            SaleTransferQueryRequestVO saleTransferQueryRequestVO = new SaleTransferQueryRequestVO();
            saleTransferQueryRequestVO.UserID = curUserInfo.UserID;
            saleTransferQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // Unlike its neighbours, this request goes to the "SaleDelivery" communicator, and the
            // cast assumes it answers with a SaleTransferQueryResponseVO.
            SaleTransferQueryResponseVO saleTransferQueryResponseVO = (SaleTransferQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].
                GetRepsonseVOByRequestVO(saleTransferQueryRequestVO);
            List<SaleTransferQueryResultCollectionVO> ret = null;
            if (saleTransferQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("过户查询出错，返回包为空");
            }
            else if (saleTransferQueryResponseVO.Result.RetCode < 0)
            {
                // Rejections are recorded through SetRetMessage under "SaleDelivery", the key used
                // to send, so they land with that communicator's messages. ret stays null.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleTransferQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("过户查询出错：{0}({1})", saleTransferQueryResponseVO.Result.RetMessage, saleTransferQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success, the response's own ResultCollection is returned.
                ret = saleTransferQueryResponseVO.ResultList.ResultCollection;
            }

            return ret;
        }
    }
}
