/*
 * Fetches the current user's resale subscription records over the "SalePurchase" channel that
 * SaleMemoryData holds, either on the calling thread or on a thread-pool thread. Both public entry
 * points funnel into QueryResaleApplyInfo, which builds the request from the logged-in user's ID
 * and session, sends it and returns the response's result collection. It returns null when there
 * is no user, no response or a negative return code. The synchronous path turns exceptions into
 * null, while the asynchronous path hands the caller's WaitCallback itself to the pool as state
 * and invokes it with the list or null.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using SaleService.VO.SaleOperateVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 二次发行申购查询服务类
    /// </summary>
    public class ResaleApplyQueryService
    {
      
      #region 二次发行申购信息查询同步
      /// <summary>
      /// 二次发行申购查询同步
      /// </summary>
      /// <returns>返回二次发行申购查询结果集集合;null：异常返回</returns>
        public List<ResaleApplyQueryResultCollectionVO> QueryResaleApplyBySync()
        {
           // Any exception from the query is logged and turned into null, for example a missing
           // "SalePurchase" key in SaleCommunicates, so callers see the same null as for a
           // rejected query.
           try 
	       {	        
                return QueryResaleApplyInfo();
	       }
	       catch (Exception ex)
	       {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询二次发行申购出错:{0}", ex.Message.ToString()));
                return null;
	       }
        }
      #endregion
        #region 二次发行申购异步信息
        /// <summary>
        /// 二次发行申购查询异步
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryResaleApplyByAsync(WaitCallback callback)
        {
          //创建一个线程实例
           WaitCallback waitCallback=new WaitCallback(QueryResaleApplyInfoState);
           
           //将任务添加到线程池中
            ThreadPool.QueueUserWorkItem(waitCallback,callback);
        }
        #endregion

        #region 异步信息
        /// <summary>
        /// 异步信息状态
        /// <param name="o">异步信息状态类，类型为：WaitCallback</param>
        /// </summary>
        private void QueryResaleApplyInfoState(Object o)
        {
           
            // The outer try covers the cast and the callback itself, so no exception escapes the
            // pool thread. With a null callback the Invoke call throws, and this catch only logs
            // it.
            try 
            {	        
                // The state is the caller's callback, passed directly by QueryResaleApplyByAsync
                // rather than wrapped in a WaitCallStateVO.
                WaitCallback waitCallback =(WaitCallback) o;
                List<ResaleApplyQueryResultCollectionVO> result;
                try
                {
                    // The inner catch ensures that a failing query still reaches the callback, as
                    // null, instead of skipping it.
                    result = QueryResaleApplyInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    result = null;
                }
                // The callback receives null on any failure, including an exception from the
                // query.
                waitCallback.Invoke(result);
          
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
           
        }
        #endregion



        #region 二次发行申购信息查询
        /// <summary>
        /// 二次发行申购查询
        /// </summary>
        /// <returns>返回二次发行申购查询search的值</returns>
        private List<ResaleApplyQueryResultCollectionVO> QueryResaleApplyInfo()
        {
            // The current user comes from CommonMemoryData, and without one no request is sent.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行申购查询出错，用户信息为空");
                return null;
            }

            ResaleApplyQueryRequestVO resaleApplyQueryRequest = new ResaleApplyQueryRequestVO();//将二次发行申购查询请求对象实例化
            resaleApplyQueryRequest.UserID = userInfo.UserID;//赋值用户ID
            // The session number from the login information is converted to a string for the
            // request.
            resaleApplyQueryRequest.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();//赋值会话编号

            //定义二次发行申购查询的响应对象
            ResaleApplyQueryResponseVO resaleApplyQueryResponse = (ResaleApplyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(resaleApplyQueryRequest);
            // This stays null unless the response arrives with a non-negative return code.
            List<ResaleApplyQueryResultCollectionVO> resaleApplyQueryResultCollection = null;

            //检测响应包的是否正确
            if (null == resaleApplyQueryResponse)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行申购查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode means rejection. SetRetMessage first fills RetMessage from
                // the error-code table, so the log line carries both the text and the code, and
                // the method returns null.
                if (resaleApplyQueryResponse.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", resaleApplyQueryResponse.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("二次发行申购查询出错：{0}({1})", resaleApplyQueryResponse.Result.RetMessage, resaleApplyQueryResponse.Result.RetCode.ToString()));     //记录系统处理的错误消息日志
                }
                else
                {
                    // On success the collection is returned as the response holds it. ResultList
                    // is not checked here, so a success response without it throws, and both entry
                    // points turn that into null.
                    resaleApplyQueryResultCollection = resaleApplyQueryResponse.ResultList.ResultCollection;
                }

            }
            
            //赋值返回二次发行申购查询的值
            return resaleApplyQueryResultCollection;
        }
        #endregion

    }
}
