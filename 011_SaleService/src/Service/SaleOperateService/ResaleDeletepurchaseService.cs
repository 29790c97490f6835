/*
 * Cancels one resale subscription, chosen by the PurchaseID in a ResaleDeletepurchaseConditionVO,
 * over the "SalePurchase" channel, either synchronously or on a thread-pool thread. Both entry
 * points check their arguments first. ResaleDeletepurchaseInfo then builds the request from the
 * current user's ID and session plus the PurchaseID, and returns the whole response object. A
 * rejected cancel is still returned, with RetMessage filled in, so callers must read
 * Result.RetCode. Null means there was no user, no response, bad input or an exception. The
 * asynchronous path packs the condition and the callback into one WaitCallStateVO for the pool.
 */
using System;
using System.Threading;

using SaleService.VO.SaleOperateVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;


namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 二次竞价撤单申购服务类
    /// </summary>
    public class ResaleDeletepurchaseService
    {

        #region 撤销二次竞价同步
        /// <summary>
        /// 撤销二次竞价同步
        /// </summary>
        /// <param name="condition">请求信息条件</param>
        /// <returns>ResaleDeletepurchaseResponseVO:返回二次竞价撤单申购结果集; null:异常返回</returns>
        public ResaleDeletepurchaseResponseVO ResaleDeletepurchaseBySync(ResaleDeletepurchaseConditionVO condition)
        {
            // A null condition is rejected before any request, because ResaleDeletepurchaseInfo
            // reads condition.PurchaseID.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步撤销二次申购出错，参数condition值为null");
                return null;
            }

            // Exceptions from building or sending the request are logged and reported as null, the
            // same as a missing user or response.
            try
            {
                return ResaleDeletepurchaseInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步撤销二次申购出错:{0}",ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 撤销二次竞价异步

        /// <summary>
        /// 异步撤销二次竞价
        /// </summary>
        /// <param name="condition">请求信息条件</param>
        /// <param name="callback">回调函数</param>
        public void ResaleDeletepurchaseByAsync(ResaleDeletepurchaseConditionVO condition, WaitCallback callback)
        {
            // Both values are needed by the worker, one to build the request and one to report
            // back. Invalid arguments are therefore only logged: nothing is queued and the
            // callback is never called.
            if ((condition == null) || (callback == null))
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步撤销二次申购出错，参数为null");
                return;
            }

            // 创建线程类实例 
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // The thread pool passes a single state object, so the condition and the callback
            // travel together in WaitCallStateVO.
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;

            // 创建线程回调实例
            WaitCallback waitCallback = new WaitCallback(ResaleDeletepurchaseInfoState);
           
            //将任务添加到线程池中
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        #endregion

          #region 异步状态
        /// <summary>
        /// 异步状态
        /// </summary>
        /// <param name="o">异步信息状态类，类型为：WaitCallStateVO</param>
        private void ResaleDeletepurchaseInfoState(Object o)
        {
            // This try surrounds the casts and the callback call, none of which the inner catch
            // covers.
            try
            {
                // The cast holds for work queued by ResaleDeletepurchaseByAsync, which always
                // stores a WaitCallStateVO with a ResaleDeletepurchaseConditionVO.
                WaitCallStateVO waitCallbackStateVO = (WaitCallStateVO)o;
                ResaleDeletepurchaseConditionVO condition = (ResaleDeletepurchaseConditionVO)waitCallbackStateVO.RequestCondition;
                ResaleDeletepurchaseResponseVO result;
                try
                {
                    // A failing request is caught here so that the callback below still runs,
                    // receiving null.
                    result = ResaleDeletepurchaseInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    result = null;
                }
                // The callback gets the response even when its RetCode is negative, so it has to
                // check the code itself.
                waitCallbackStateVO.CallBack(result);              
            }
            catch (Exception ex)
            {
                // A failed request has already handed null to the callback; an exception here
                // (a bad cast or the callback itself) is only logged.
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 撤销二次竞价
        /// <summary>
        /// 撤销二次竞价
        /// </summary>
        /// <param name="condition">撤销二次竞价查询时的查询条件</param>
        /// <returns>ResaleDeletepurchaseResponseVO:返回撤单申购结果集; null:异常返回</returns>
        private ResaleDeletepurchaseResponseVO ResaleDeletepurchaseInfo(ResaleDeletepurchaseConditionVO condition)
        {
            // Without a logged-in user in CommonMemoryData, nothing is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤销二次申购出错，用户信息为空");
                return null;
            }

            ResaleDeletepurchaseRequestVO resaleDeletepurchaseRequest = new ResaleDeletepurchaseRequestVO();//二次申购撤单请求对象
            resaleDeletepurchaseRequest.UserID = userInfo.UserID;//用户ID
            // PurchaseID selects the subscription to cancel. The user ID and session identify who
            // asks.
            resaleDeletepurchaseRequest.PurchaseID = condition.PurchaseID;//申购编号
            resaleDeletepurchaseRequest.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();//会话编号

            //返回撤销二次申购的值
            ResaleDeletepurchaseResponseVO resaleDeletepurchaseResponse = (ResaleDeletepurchaseResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(resaleDeletepurchaseRequest);
            
            // A null response is logged here and then returned unchanged as null.
            if (null == resaleDeletepurchaseResponse)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤销二次申购出错，返回包为空");
            }
            else
            {
                // On a negative RetCode the message is looked up and logged, but the response is
                // still returned to the caller.
                if (resaleDeletepurchaseResponse.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase",resaleDeletepurchaseResponse.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤销二次申购出错：{0}({1})", resaleDeletepurchaseResponse.Result.RetMessage,resaleDeletepurchaseResponse.Result.RetCode.ToString()));     //记录系统处理的错误消息日志
                }
            }

            //返回撤销二次申购的值
            return resaleDeletepurchaseResponse;
        }
        #endregion

    }

}
