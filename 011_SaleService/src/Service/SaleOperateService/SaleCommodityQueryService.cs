/*
 * Fetches the list of commodities on sale from the server through the "SalePurchase" communicator.
 * QuerySaleCommodityBySync returns the list directly. QuerySaleCommodityByAsync queues
 * QuerySaleCommodityInfoState with the caller's callback itself as the work-item state, and that
 * worker passes the result to the callback on a pool thread. Both share QuerySaleCommodityInfo,
 * and every failure, whether logged inside it or thrown from it, reaches the caller as null rather
 * than as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using SaleService.Enum;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 发行商品查询服务类
    /// </summary>
    public class SaleCommodityQueryService
    {
        #region 发行商品查询（同步）
        /// <summary>
        /// 同步调用发行商品查询函数
        /// </summary>
        /// <returns>发行商品查询服务器返回包</returns>
        public List<SaleCommodityQueryResultCollectionVO> QuerySaleCommodityBySync()
        {
            // 同步调用发行商品查询函数
            try
            {
                return this.QuerySaleCommodityInfo();
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询发行商品出错:{0}",ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 发行商品查询（异步）
        /// <summary>
        /// 异步调用发行商品查询函数
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QuerySaleCommodityByAsync(WaitCallback callback)
        {
            // There is no argument check. A null callback is still queued, and the worker's call
            // to it throws a NullReferenceException that the outer catch logs.
            WaitCallback asyncCallBack = new WaitCallback(this.QuerySaleCommodityInfoState);

            // 异步处理请求
            ThreadPool.QueueUserWorkItem(asyncCallBack, callback);
        }

        /// <summary>
        /// 发行商品查询函数的异步回调处理
        /// </summary>
        /// <param name="o">回调函数</param>
        private void QuerySaleCommodityInfoState(Object o)
        {
            try
            {
                // The state is the bare callback, not a WaitCallStateVO, since this query has no
                // request condition to carry.
                WaitCallback callback = (WaitCallback)o;
                List<SaleCommodityQueryResultCollectionVO> retValue;
                try
                {
                    retValue = this.QuerySaleCommodityInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    // The callback is still invoked after a failure, with null.
                    retValue = null;
                }
                callback(retValue);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 发行商品查询（共用部分）
        /// <summary>
        /// 发送发行商品查询请求
        /// </summary>
        /// <returns>返回服务器返回的发行商品查询结果</returns>
        private List<SaleCommodityQueryResultCollectionVO> QuerySaleCommodityInfo()
        {
            // 获取当前用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行商品查询出错，用户信息为空");
                return null;
            }

            // 获取用户在内存中缓存的数据
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            // The query needs cached user data to exist; without it, nothing is sent and null is
            // returned.
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行商品查询出错，用户数据为空");
                return null;
            }

            // 填充发行商品查询请求结构
            SaleCommodityQueryRequestVO request = new SaleCommodityQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

            // 向服务器发送请求，接收返回包
            SaleCommodityQueryResponseVO response = (SaleCommodityQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request);
            // Stays null unless the server answers with a non-negative RetCode, so null stands for
            // no response and rejection alike.
            List<SaleCommodityQueryResultCollectionVO> saleCommodityQueryResultCollectionVO = null;
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("发行商品查询出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("发行商品查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }
            else
            {
                // The collection is returned as the response holds it, with no copying or
                // filtering.
                saleCommodityQueryResultCollectionVO = response.ResultList.ResultCollection;
            }

            return saleCommodityQueryResultCollectionVO;
        }
        #endregion
    }
}
