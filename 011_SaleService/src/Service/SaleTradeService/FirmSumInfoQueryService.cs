/*
 * Fetches a summary result for the logged-in user from the "SaleTrader" communicator and returns
 * the FirmSumInfoResultVO held in the response's Result, not the response itself.
 * QueryFirmSumInfoBySync calls QueryFirmSumInfo directly. QueryFirmSumInfoByAsync puts only the
 * callback into a WaitCallStateVO and queues QueryFirmSumInfoState, which runs the same query and
 * passes the result or null to that callback. A null return stands for every failure: no user, no
 * response or Result, a negative RetCode, or an exception.
 */
using System;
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
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleService.Service.SaleTradeService
{
    public class FirmSumInfoQueryService
    {  
        /// <summary>
        /// Exceptions from the query, such as a user without login info, are logged by message
        /// alone, with no prefix naming this query, and returned as null.
        /// </summary>
        public FirmSumInfoResultVO QueryFirmSumInfoBySync()
        {
            try
            {
                FirmSumInfoResultVO resultVO = this.QueryFirmSumInfo();
                return resultVO;
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( exp.Message.ToString());
                return null;
            }
        }

        public void QueryFirmSumInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "会员总资金信息异步查询出错，参数callback值为null");
                return;
            }

            // No RequestCondition is set because the query needs nothing beyond the current user;
            // QueryFirmSumInfoState reads only CallBack.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;

            WaitCallback callbackSec = new WaitCallback(this.QueryFirmSumInfoState);
            ThreadPool.QueueUserWorkItem(callbackSec, state);
        }

        private void QueryFirmSumInfoState(Object o)
        {
            try
            {
                WaitCallStateVO theState = (WaitCallStateVO)o;

                FirmSumInfoResultVO resultVO;
                try
                {
                    resultVO = this.QueryFirmSumInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    resultVO = null;
                }

                // Runs on the thread-pool thread; it gets null if the query throws.
                theState.CallBack(resultVO);
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( exp.Message.ToString());
            }
        }

        private FirmSumInfoResultVO QueryFirmSumInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "总资金信息查询出错，用户信息为空");
                return null;
            }

            FirmSumInfoRequestVO reqPackageInfo = new FirmSumInfoRequestVO();
            reqPackageInfo.UserID = userInfoVO.UserID;
            // SessionID is assigned without the ToString call that the delivery and revoke
            // requests use.
            reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            ////得到返回的包
            FirmSumInfoResponseVO responeVO = (FirmSumInfoResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(reqPackageInfo);
            // Stays null unless a response with a non-null Result and a non-negative RetCode
            // arrives. Checking Result as well as the response means a response without a Result
            // is logged as empty instead of throwing on RetCode.
            FirmSumInfoResultVO resultValue = null;
            //返回包不为空
            if (responeVO != null && responeVO.Result != null)
            {
                //判断服务器端是否处理该请求
                if (responeVO.Result.RetCode < 0)
                {
                   
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", responeVO.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(String.Format("总资金信息查询出错：{0}({1})", responeVO.Result.RetMessage, responeVO.Result.RetCode.ToString()));
                }
                else
                {
                    // On a negative code the Result is not handed out: it is stored via
                    // SetRetMessage under "SaleTrader" and the method returns null.
                    resultValue = responeVO.Result;
                }
            }
            //返回包为空
            else
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "总资金信息查询出错：返回包为空");

            }
            return resultValue;
        }
    }
}
