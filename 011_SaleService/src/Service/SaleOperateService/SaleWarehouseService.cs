/*
 * Looks up warehouse records for one commodity on behalf of the current user, either synchronously
 * or on a thread-pool worker. QueryWarehouseInfo builds a request from the user's ID and session
 * and the condition's CommodityID, then sends it over the "SaleDelivery" channel. It unwraps the
 * result list only when RetCode is not negative. The async entry wraps the condition and callback
 * in a WaitCallStateVO for QueryWarehouseInfoState, which calls back with the list or null. Every
 * failure path, sync or async, ends as a logged null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 商品仓库查询
    /// </summary>
    public class SaleWarehouseService
    {
        /// <summary>
        /// 同步商品仓库查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<SaleWarehouseQueryResultCollectionVO> QueryWarehouseBySync(SaleWarehouseQueryConditionVO condition)
        {
            // Null here matches every other failure result, so callers cannot use null to tell a
            // bad argument from a server error.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询商品仓库出错，参数condition值为null");
                return null;
            }

            try
            {
                List<SaleWarehouseQueryResultCollectionVO> saleWarehouseQueryResultCollection = QueryWarehouseInfo(condition);
                return saleWarehouseQueryResultCollection;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询商品仓库出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步商品仓库查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QueryWarehouseByAsync(SaleWarehouseQueryConditionVO condition, WaitCallback callback)
        {
            // One combined check and one message; the callback never runs for a rejected call.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询商品仓库出错，参数为null");
                return;
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;

            WaitCallback waitCallback = QueryWarehouseInfoState;
            // Returns at once; the query and the callback both run later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// 异步回调商品仓库查询信息
        /// </summary>
        /// <param name="o"></param>
        private void QueryWarehouseInfoState(object o)
        {
            try
            {
                // A failure in the cast is only logged and the callback does not run; a failed
                // query is logged and the callback gets null.
                WaitCallStateVO state = (WaitCallStateVO)o;
                // Needs a SaleWarehouseQueryConditionVO in RequestCondition; any other type throws
                // here and is only logged.
                SaleWarehouseQueryConditionVO condition = (SaleWarehouseQueryConditionVO)state.RequestCondition;

                List<SaleWarehouseQueryResultCollectionVO> saleWarehouseQueryResultCollection;
                try
                {
                    saleWarehouseQueryResultCollection = QueryWarehouseInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleWarehouseQueryResultCollection = null;
                }
                // The list is handed over as object; the callback's own exceptions are caught by
                // the outer catch and logged.
                state.CallBack(saleWarehouseQueryResultCollection);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 商品仓库查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private List<SaleWarehouseQueryResultCollectionVO> QueryWarehouseInfo(SaleWarehouseQueryConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品仓库查询出错，用户信息为空");
                return null;
            }

            SaleWarehouseQueryRequestVO saleWarehouseQueryRequest = new SaleWarehouseQueryRequestVO();
            saleWarehouseQueryRequest.UserID = userInfoVO.UserID;
            // CommodityID is passed through as given, with no empty check; what an empty ID
            // returns is decided by the "SaleDelivery" channel.
            saleWarehouseQueryRequest.CommodityID = condition.CommodityID;
            // A null UserLogoedInfo throws here, before any request goes out.
            saleWarehouseQueryRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            SaleWarehouseQueryResponseVO saleWarehouseQueryResponse = (SaleWarehouseQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleWarehouseQueryRequest);

            List<SaleWarehouseQueryResultCollectionVO> saleWarehouseQueryResultCollection = null;
            if (saleWarehouseQueryResponse == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品仓库查询出错，返回包为空");
            }
            else if (saleWarehouseQueryResponse.Result.RetCode < 0)
            {
                // A negative RetCode stores the result via SetRetMessage under "SaleDelivery" and
                // logs the message and code; the method then returns null, dropping the response.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleWarehouseQueryResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品仓库查询出错：{0}({1})", saleWarehouseQueryResponse.Result.RetMessage, saleWarehouseQueryResponse.Result.RetCode.ToString()));
            }
            else
            {
                // Reached only for a RetCode of 0 or more; ResultList is dereferenced unchecked,
                // so a null ResultList throws into the callers' catch blocks.
                saleWarehouseQueryResultCollection = saleWarehouseQueryResponse.ResultList.ResultCollection;
            }
            return saleWarehouseQueryResultCollection;
        }
    }
}
