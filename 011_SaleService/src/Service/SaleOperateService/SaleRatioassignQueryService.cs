/*
 * Fetches the current user's ratio allocation records from the "SalePurchase" communicator, either
 * synchronously or on a pool thread with the result passed to a callback. The list is returned
 * only when the reply has a non-negative RetCode. A missing user, a missing reply, a server error
 * or an exception all give null.
 */
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilLog;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 配售比例查询
    /// </summary>
    public class SaleRatioassignQueryService
    {
        /// <summary>
        /// 同步查询配售比例查询记录
        /// </summary>
        /// <returns></returns>
        public List<SaleRatioassignQueryResultCollectionVO> QuerySaleRatioassignBySync()
        {
            try
            {
                return QuerySaleRatioassignInfo();
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("同步查询比例配售出错:{0}", ex.Message.ToString()));
            }
            return null;
        }
        /// <summary>
        /// 异步查询配售比例查询记录
        /// </summary>
        /// <returns></returns>
        public void QuerySaleRatioassignByAsync(WaitCallback callback)
        {
            // The callback itself is the work-item state, because this query takes no request
            // condition.
            WaitCallback waitCallbackObj = new WaitCallback(QuerySaleRatioassignInfoState);
            ThreadPool.QueueUserWorkItem(waitCallbackObj, callback);
        }
        /// <summary>
        /// 异步查询配售比例查询记录
        /// </summary>
        /// <returns></returns>
        private void QuerySaleRatioassignInfoState(object o)
        {
            try
            {
                // A null callback makes the Invoke below throw, and the outer catch only logs it,
                // so nothing is reported back to the caller.
                WaitCallback waitCallback =(WaitCallback)o;
                List<SaleRatioassignQueryResultCollectionVO> resultCollectionRsList;
                try
                {
                    resultCollectionRsList = QuerySaleRatioassignInfo();
                }
                catch (System.Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    resultCollectionRsList = null;
                }
                // The callback receives null when the query threw or returned nothing.
                waitCallback.Invoke(resultCollectionRsList);
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 配售比例查询
        /// </summary>
        /// <returns></returns>
        private List<SaleRatioassignQueryResultCollectionVO> QuerySaleRatioassignInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售查询出错，用户信息为空");
                return null;
            }

            SaleRatioassignQueryRequestVO req = new SaleRatioassignQueryRequestVO();
            req.UserID = userInfo.UserID;
            // The session ID is sent as a string for this request type.
            req.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            SaleRatioassignQueryResponseVO reponseVo =
                (SaleRatioassignQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(req);
            List<SaleRatioassignQueryResultCollectionVO> resultCollectionRsList = null;
            if (reponseVo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售查询出错，返回包为空");
            }
            else if (reponseVo.Result.RetCode < 0)
            {
                // A negative RetCode stores the result as the "SalePurchase" return message and
                // logs it with its code.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", reponseVo.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("比例配售查询出错：{0}({1})", reponseVo.Result.RetMessage, reponseVo.Result.RetCode.ToString()));
            }
            else
            {
                // On success the server's collection is returned as is; in every other branch the
                // result stays null.
                resultCollectionRsList = reponseVo.ResultList.ResultCollection;
            }
            return resultCollectionRsList;
        }
    }
}
