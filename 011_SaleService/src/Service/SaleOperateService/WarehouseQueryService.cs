/*
 * Queries warehouses for one commodity over the "SalePurchase" communicator, either synchronously
 * or on a thread-pool worker that passes the list to a callback. QueryWarehouseInfo requires both
 * the current user and the cached user data, then sends the user's ID, the session and the
 * condition's CommodityID. Failures are logged, not thrown. The caller gets null for a missing
 * condition, user, user data or response and for a negative RetCode, and gets the response's
 * collection otherwise.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class WarehouseQueryService
    {
        public List<WarehouseQueryResultCollectionVO> QueryWarehouseBySync(WarehouseQueryConditionVO condition)
        {
            //检查参数
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询仓库出错，参数condition值为null");

                // A null condition is logged and gives null, with no request sent.
                return null;
            }
            try
            {
                List<WarehouseQueryResultCollectionVO> warehouseQueryResultCollectionVOList = QueryWarehouseInfo(condition);
                return warehouseQueryResultCollectionVOList;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询仓库出错:{0}",ex.Message.ToString()));

                // Exceptions during the query are logged with the sync prefix and reported as
                // null.
                return null;
            }
        }

        public void QueryWarehouseByAsync(WarehouseQueryConditionVO condition, WaitCallback callback)
        {
            //检查参数
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询仓库出错，参数为null");
                // Either argument being null ends the call without queuing, so the callback is
                // never invoked.
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;

            //查询委托异步线程
            WaitCallback waitCallback = new WaitCallback(QueryWarehouseInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void QueryWarehouseInfoState(object o)
        {
            try
            {
                // The worker unpacks the WaitCallStateVO built by QueryWarehouseByAsync; a cast
                // failure or an exception from the callback reaches the outer catch and is only
                // logged.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                WarehouseQueryConditionVO condition = (WarehouseQueryConditionVO)waitCallStateVO.RequestCondition;

                List<WarehouseQueryResultCollectionVO> warehouseQueryResultCollectionVOList;
                try
                {
                    warehouseQueryResultCollectionVOList = QueryWarehouseInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    warehouseQueryResultCollectionVOList = null;
                }

                // The callback gets null for any failure, including the null results returned by
                // QueryWarehouseInfo without an exception.
                waitCallStateVO.CallBack(warehouseQueryResultCollectionVOList);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private List<WarehouseQueryResultCollectionVO> QueryWarehouseInfo(WarehouseQueryConditionVO condition)
        {
            UserInfoVO customerInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (customerInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，用户信息为空");
                return null;
            }
            // The cached user data must be present, or the query stops with null before building a
            // request.
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，用户数据为空");
                return null;
            }

            WarehouseQueryRequestVO warehouseQueryRequestVO = new WarehouseQueryRequestVO();
            warehouseQueryRequestVO.UserID = customerInfo.UserID;
            // Only CommodityID is copied from the condition; the rest of the request comes from
            // the logged-in user.
            warehouseQueryRequestVO.CommodityID = condition.CommodityID;
            warehouseQueryRequestVO.SessionID = customerInfo.UserLogoedInfo.SessionID.ToString();

            // The response must be a WarehouseQueryResponseVO, or the cast throws and the callers'
            // catch handlers turn it into null.
            WarehouseQueryResponseVO warehouseQueryResponseVO = (WarehouseQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(warehouseQueryRequestVO);
            // The list stays null unless the response arrives with a RetCode of 0 or higher.
            List<WarehouseQueryResultCollectionVO> warehouseQueryResultCollectionVO = null;
            if (warehouseQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，返回包为空");
            }

            else if (warehouseQueryResponseVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", warehouseQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("仓库查询出错：{0}({1})", warehouseQueryResponseVO.Result.RetMessage, warehouseQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success, the response's own collection is returned to the caller.
                warehouseQueryResultCollectionVO = warehouseQueryResponseVO.ResultList.ResultCollection;
            }
            return warehouseQueryResultCollectionVO;
        }
    }
}
