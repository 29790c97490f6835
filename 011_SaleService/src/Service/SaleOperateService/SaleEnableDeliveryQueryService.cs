/*
 * Fetches a result list through the "SaleDelivery" communicator using a
 * SaleEnableDeliveryQueryRequestVO that holds only the current user's ID and session.
 * QuerySaleEnableDeliveryBySync and the thread-pool path both rely on QuerySaleEnableDeliveryInfo.
 * That method reads the current user, sends the request, and returns ResultList.ResultCollection
 * when RetCode is not negative. The async path queues the caller's WaitCallback itself as state;
 * QuerySaleEnableDeliveryInfoState casts it back, runs the query and invokes it with the list or
 * null.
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

namespace SaleService.Service.SaleOperateService
{
    public class SaleEnableDeliveryQueryService
    {
         /// <summary>
         /// Any exception from the query is logged with its message and turned into null. This
         /// includes one raised while reading the session of a user without login info.
         /// </summary>
         public System.Collections.Generic.List<SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleEnableDeliveryQueryResultCollectionVO> QuerySaleEnableDeliveryBySync()
         {
             try
             {


                 return QuerySaleEnableDeliveryInfo();
             }
             catch (Exception exp)
             {
                 SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("同步查询可交收申请出错:{0}", exp.Message.ToString()));
                 return null;
             }
         }


         public void QuerySaleEnableDeliveryByAsync(WaitCallback callback)
         {
             WaitCallback callbackSec = new WaitCallback(this.QuerySaleEnableDeliveryInfoState);
             ThreadPool.QueueUserWorkItem(callbackSec, callback);
         }

         private void QuerySaleEnableDeliveryInfoState(Object o)
         {
             try
             {
                 WaitCallback callback = (WaitCallback)o;
                
                 // Declared outside the inner try so the callback receives either the list or,
                 // when the query throws, null.
                 List<SaleEnableDeliveryQueryResultCollectionVO> responeVO;
                 try
                 {
                     responeVO = QuerySaleEnableDeliveryInfo();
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

         private List<SaleEnableDeliveryQueryResultCollectionVO> QuerySaleEnableDeliveryInfo()
         {
             UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
             if (userInfoVO == null)
             {
                 SaleMemoryData.GetInstance().SaleLogger.Error( "可交收申请查询出错，用户信息为空");
                 return null;
             }

             SaleEnableDeliveryQueryRequestVO reqPackageInfo = new SaleEnableDeliveryQueryRequestVO();
             reqPackageInfo.UserID = userInfoVO.UserID;
            
             // The session ID is sent as a string, and the request carries no other fields beyond
             // the user ID.
             reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

             ////得到返回的包
             SaleEnableDeliveryQueryResponseVO responeVO = (SaleEnableDeliveryQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(reqPackageInfo);
            
             List<SaleEnableDeliveryQueryResultCollectionVO> resultValue = null;     
             //返回包为空
             if (responeVO == null)
             {
                 SaleMemoryData.GetInstance().SaleLogger.Error( "可交收申请查询出错，返回包为空");

             }
             //判断服务器端是否处理该请求
             else if (responeVO.Result.RetCode < 0)
             {
                 // A negative RetCode counts as failure. The result is stored through
                 // SetRetMessage under "SaleDelivery" and logged with its message and code,
                 // leaving resultValue null.
                 SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", responeVO.Result);
                 SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("可交收申请查询出错：{0}({1})", responeVO.Result.RetMessage, responeVO.Result.RetCode.ToString()));

             }
             else
             {
                 resultValue = responeVO.ResultList.ResultCollection;
             }
             return resultValue;
         }
    }
}
