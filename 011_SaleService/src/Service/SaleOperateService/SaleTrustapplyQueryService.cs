/*
 * Fetches trust-application records for the logged-in user through the communicator stored under
 * "SalePurchase". The only request fields are the user's ID and session string. The blocking and
 * thread-pool entry points both call QuerySaleTrustapplyInfo, which returns the response's
 * ResultCollection only when RetCode is non-negative. Any failure, whether no user, no response, a
 * rejection or an exception, is reported as null, so callers must treat null and an empty list
 * differently.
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
    ///  托管申请查询服务
    ///  完成托管申请查询
    /// </summary>
    public class SaleTrustapplyQueryService
    {
        /// <summary>
        /// 此方法同步查询托管申请数据
        /// </summary>
        /// <returns>托管申请数据列表</returns>
        public List<SaleTrustapplyQueryResultCollectionVO> QuerySaleTrustapplyBySync()
        {
              // A thrown query is logged with a prefix and becomes null.
              try
              {
                  return QuerySaleTrustapplyInfo();
              }
              catch (Exception ex)
              {
                  SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询托管申请出错:{0}", ex.Message.ToString()));
                  return null;
              }
        }

        /// <summary>
        /// 此方法异步查询托管申请数据
        /// </summary>
        /// <param name="callback"> 回调方法</param>
        public void QuerySaleTrustapplyByAsync(WaitCallback callback)
        {
            // The callback is passed straight through as the work item's state, because no
            // condition needs to travel with it.
            WaitCallback queryAsyncCallback = new WaitCallback(QuerySaleTrustapplyInfoState);
            ThreadPool.QueueUserWorkItem(queryAsyncCallback, callback);
        }

        /// <summary>
        /// 查询托管申请由任务队列异步调用
        /// </summary>
        /// <param name="o">回调委托</param>
        private void QuerySaleTrustapplyInfoState(object o)
        {
            // The outer catch handles a bad cast of o and callback exceptions. The inner catch
            // keeps a failed query from skipping the callback by handing it null.
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<SaleTrustapplyQueryResultCollectionVO> saleTrustapplyQueryResultCollectionVOs;
                try
                {
                    saleTrustapplyQueryResultCollectionVOs = QuerySaleTrustapplyInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleTrustapplyQueryResultCollectionVOs = null;
                }
                // The callback runs on a pool thread with the list or null.
                callback(saleTrustapplyQueryResultCollectionVOs);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询托管申请信息
        /// </summary>
        /// <returns>托管申请数据列表</returns>
        private List<SaleTrustapplyQueryResultCollectionVO> QuerySaleTrustapplyInfo()
        {
            // The current user is read per call. With nobody logged in, the method returns null
            // before building a request.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管申请查询出错，用户信息为空");
                return null;
            }

            SaleTrustapplyQueryRequestVO saleTrustapplyQueryRequestVO = new SaleTrustapplyQueryRequestVO();
            saleTrustapplyQueryRequestVO.UserID = curUserInfo.UserID;
            saleTrustapplyQueryRequestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The request shares the "SalePurchase" communicator with the purchase queries, and
            // the cast assumes this response type comes back.
            SaleTrustapplyQueryResponseVO saleTrustapplyQueryResponseVO = (SaleTrustapplyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].
                GetRepsonseVOByRequestVO(saleTrustapplyQueryRequestVO);
            List<SaleTrustapplyQueryResultCollectionVO> ret = null;
            if (saleTrustapplyQueryResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("托管申请查询出错，返回包为空");
            }
            else if (saleTrustapplyQueryResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode stores the Result via SetRetMessage under "SalePurchase",
                // logs message and code, and leaves ret null.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleTrustapplyQueryResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("托管申请查询出错：{0}({1})", saleTrustapplyQueryResponseVO.Result.RetMessage, saleTrustapplyQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Only the success branch touches ResultList, and it returns the response's own
                // collection.
                ret = saleTrustapplyQueryResponseVO.ResultList.ResultCollection;
            }

            return ret;
        }
    }
}
