/*
 * Fetches the list of delivery applications for the logged-in user from the "SaleDelivery"
 * communicator, either synchronously or through a callback on a thread-pool thread. Both paths
 * call QuerySaleDeliveryInfo, which builds a request holding only the user ID and session, sends
 * it, and unwraps ResultList.ResultCollection from a successful response. The async path passes
 * the caller's WaitCallback itself as the work-item state, with no wrapper object. Every failure
 * comes back as a logged null list.
 */
using System;
using System.Collections.Generic;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilCommon;
using SaleService.VO.SaleTradeVO;

namespace SaleService.Service.SaleOperateService
{
    public class SaleDeliveryQueryService
    {
      /// <summary>
      /// A null return covers every failure case: no current user, an empty response, a negative
      /// RetCode, or an exception thrown by the query.
      /// </summary>
      public List<SaleDeliveryQueryResultCollectionVO> QuerySaleDeliveryBySync()
        {
            try
            {

                List<SaleDeliveryQueryResultCollectionVO> responeVO = this.QuerySaleDeliveryInfo();
                return responeVO;
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("同步查询交收申请出错:{0}", exp.Message.ToString()));
                return null;
            }
        }


        public void QuerySaleDeliveryByAsync(WaitCallback callback)
        {
            WaitCallback callbackSec = new WaitCallback(this.QuerySaleDeliveryInfoState);
            ThreadPool.QueueUserWorkItem(callbackSec, callback);
        }

        private void QuerySaleDeliveryInfoState(Object o)
        {
            try
            {
                // The cast recovers the callback queued by QuerySaleDeliveryByAsync. If the cast
                // or the callback throws, the outer catch logs it, so the exception does not
                // escape the pool thread.
                WaitCallback callback =(WaitCallback) o;
               

                List<SaleDeliveryQueryResultCollectionVO> responeVO;
                try
                {
                    responeVO = this.QuerySaleDeliveryInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responeVO = null;
                }


                callback(responeVO);
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(exp.Message.ToString());
            }
        }

        private List<SaleDeliveryQueryResultCollectionVO> QuerySaleDeliveryInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "交收申请查询出错，用户信息为空");
                return null;
            }

            SaleDeliveryQueryRequestVO reqPackageInfo = new SaleDeliveryQueryRequestVO();
            reqPackageInfo.UserID = userInfoVO.UserID;
            reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            ////得到返回的包
            SaleDeliveryQueryResponseVO responeVO = (SaleDeliveryQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(reqPackageInfo);
            // Starts null and is set only in the success branch, so both failure branches fall
            // through to return null.
            List<SaleDeliveryQueryResultCollectionVO> resultValue = null;      
            //返回包为空
            if (responeVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "交收申请查询出错，返回包为空");

            }
            //判断服务器端是否处理该请求
            else if (responeVO.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", responeVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("交收申请查询出错：{0}({1})", responeVO.Result.RetMessage, responeVO.Result.RetCode.ToString()));

            }
            else
            {
                // Success means a non-null response with a RetCode of zero or above; only then is
                // the collection inside ResultList taken.
                resultValue = responeVO.ResultList.ResultCollection;
            }
            return resultValue;

        }
    }
}
