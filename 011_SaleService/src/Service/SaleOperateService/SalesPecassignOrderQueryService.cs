/*
 * Queries the current user's directed-allotment orders over the "SalePurchase" communicator,
 * either synchronously or on a thread-pool worker that passes the list to a callback. The request
 * takes no caller condition: QuerySaleSpecassignOrderInfo fills it from the logged-in user's ID
 * and session alone. A missing user, a null response or a negative RetCode yields null, and a
 * negative RetCode also stores the Result through SetRetMessage.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class SalesPecassignOrderQueryService
    {
        /// <summary>
        /// With no parameters, this method has no argument check; errors inside the query are
        /// logged and return null.
        /// </summary>
        public List<SaleSpecassignOrderQueryResultCollectionVO> QuerySaleSpecassignOrderBySync()
        {
            try
            {
                List<SaleSpecassignOrderQueryResultCollectionVO> waitReasonCollectionVO = QuerySaleSpecassignOrderInfo();
                return waitReasonCollectionVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询定向配售委托出错:{0}", ex.Message.ToString()));

                return null;
            }
        }

        /// <summary>
        /// No condition is needed, so the callback itself is queued as the work item's state
        /// instead of being wrapped in a WaitCallStateVO.
        /// </summary>
        public void QuerySaleSpecassignOrderByAsync(WaitCallback callback)
        {
            
            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(QuerySaleSpecassignOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback,callback);
        }

        private void QuerySaleSpecassignOrderInfoState(object o)
        {
            try
            {
                // The state object is the callback queued by QuerySaleSpecassignOrderByAsync, cast
                // back to WaitCallback.
                WaitCallback waitCallback = (WaitCallback)o;
               

                List<SaleSpecassignOrderQueryResultCollectionVO> waitReasonCollectionVO;
                try
                {
                    waitReasonCollectionVO = QuerySaleSpecassignOrderInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    waitReasonCollectionVO = null;
                }

                // The callback receives null on any failure and the result collection on success.
                waitCallback(waitReasonCollectionVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private List<SaleSpecassignOrderQueryResultCollectionVO> QuerySaleSpecassignOrderInfo()
        {
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配售委托查询出错，用户信息为空");
                // No request is sent without a logged-in user.
                return null;
            }
            SalesPecassignOrderQueryRequestVO salesPecassignOrderQueryRequestVO = new SalesPecassignOrderQueryRequestVO();
            salesPecassignOrderQueryRequestVO.UserID = customerInfo.UserID;
            salesPecassignOrderQueryRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID.ToString();

            SaleSpecassignOrderQueryResponseVO saleSpecassignOrderQueryResponseVO = (SaleSpecassignOrderQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(salesPecassignOrderQueryRequestVO);
            // The list stays null unless the response is present and its RetCode is 0 or higher.
            List<SaleSpecassignOrderQueryResultCollectionVO> saleSpecassignOrderQueryResultCollectionVO = null;
            if (saleSpecassignOrderQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配售委托查询出错，返回包为空");
            }

            else if (saleSpecassignOrderQueryResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode, the Result is stored through SetRetMessage under
                // "SalePurchase" so it can be read later, and the error is logged.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleSpecassignOrderQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("定向配售委托查询出错：{0}({1})", saleSpecassignOrderQueryResponseVO.Result.RetMessage, saleSpecassignOrderQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A non-negative RetCode is treated as success, and the response's own collection
                // is returned.
                saleSpecassignOrderQueryResultCollectionVO = saleSpecassignOrderQueryResponseVO.ResultList.ResultCollection;
            }
            return saleSpecassignOrderQueryResultCollectionVO;
        }
    }
}
