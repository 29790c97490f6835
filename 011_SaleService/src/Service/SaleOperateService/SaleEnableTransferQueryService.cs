/*
 * Runs the enable-transfer query for the current user and returns a list of
 * SaleEnableTransferQueryResultCollectionVO, either synchronously or through a thread-pool worker.
 * The query takes no condition: QuerySaleEnableTransferInfo builds the request only from the
 * user's ID and session and sends it over the "SaleDelivery" channel. The async path queues the
 * callback itself as the work item's state. QuerySaleEnableTransferInfoState then casts it back
 * and calls it with the list or null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SaleService.VO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 可过户申请查询
    /// </summary>
    public class SaleEnableTransferQueryService
    {
        /// <summary>
        /// 同步可过户申请查询
        /// </summary>
        /// <returns></returns>
        public List<SaleEnableTransferQueryResultCollectionVO> QuerySaleEnableTransferBySync()
        {
            try
            {
                // Every failure yields null, whether it is no user, no response, a negative
                // RetCode or an exception; an empty list can only come from the server's result
                // collection.
                List<SaleEnableTransferQueryResultCollectionVO> saleEnableTransferQueryResultCollection = QuerySaleEnableTransferInfo();
                return saleEnableTransferQueryResultCollection;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询可过户申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步可过户申请查询
        /// </summary>
        /// <param name="callback"></param>
        public void QuerySaleEnableTransferByAsync(WaitCallback callback)
        {
            // The callback is not checked for null; a null callback passes the cast in the worker
            // and then throws when invoked, which the worker's outer catch logs.
            WaitCallback waitCallback = QuerySaleEnableTransferInfoState;
            // No WaitCallStateVO is needed because there is no condition to carry, so the callback
            // alone is the state.
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// 异步回调可过户申请查询信息
        /// </summary>
        /// <param name="o"></param>
        private void QuerySaleEnableTransferInfoState(object o)
        {
            try
            {
                // If the cast throws, the exception is logged and the callback is never invoked;
                // if the query throws, the exception is logged and the callback gets null.
                WaitCallback callback = (WaitCallback)o;
                List<SaleEnableTransferQueryResultCollectionVO> saleEnableTransferQueryResultCollection;
                try
                {
                    saleEnableTransferQueryResultCollection = QuerySaleEnableTransferInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleEnableTransferQueryResultCollection = null;
                }
                // The list arrives as object; an exception thrown by the callback is caught and
                // logged by the outer catch.
                callback(saleEnableTransferQueryResultCollection);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 可过户申请查询
        /// </summary>
        /// <returns></returns>
        private List<SaleEnableTransferQueryResultCollectionVO> QuerySaleEnableTransferInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("可过户申请查询出错，用户信息为空");
                return null;
            }

            SaleEnableTransferQueryRequestVO saleEnableTransferQueryRequest = new SaleEnableTransferQueryRequestVO();
            saleEnableTransferQueryRequest.UserID = userInfoVO.UserID;            
            // SessionID is sent as a string; a null UserLogoedInfo throws before the request is
            // sent.
            saleEnableTransferQueryRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            SaleEnableTransferQueryResponseVO saleEnableTransferQueryResponse = (SaleEnableTransferQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleEnableTransferQueryRequest);

            List<SaleEnableTransferQueryResultCollectionVO> saleEnableTransferQueryResultCollection = null;
            if (saleEnableTransferQueryResponse == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("可过户申请查询出错，返回包为空");
            }
            else if (saleEnableTransferQueryResponse.Result.RetCode < 0)
            {
                // On a negative RetCode the result is stored via SetRetMessage under
                // "SaleDelivery" and logged with its code, and null is returned, so the caller
                // never sees the response. For example, RetCode -2 is logged as the message
                // followed by (-2).
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleEnableTransferQueryResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("可过户申请查询出错：{0}({1})", saleEnableTransferQueryResponse.Result.RetMessage, saleEnableTransferQueryResponse.Result.RetCode.ToString()));
            }
            else
            {
                // Only a RetCode of 0 or more reaches here; ResultList is read without a null
                // check, so a missing ResultList throws into the caller's catch.
                saleEnableTransferQueryResultCollection = saleEnableTransferQueryResponse.ResultList.ResultCollection;
            }
            return saleEnableTransferQueryResultCollection;
        }
    }
}
