/*
 * Fetches the member's total funds from the trading server for the logged-in user, either
 * returning the result directly or passing it to a callback on a thread-pool thread. Both paths
 * run QueryFirmSumInfo, which sends a FirmSumInfoRequestVO with the current user's ID and session
 * through the "IssueTrader" communicator and reduces the reply to its Result or null. Failures are
 * logged and come back as null rather than as exceptions.
 */
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System;
using System.Threading;

namespace IssueService.Service.IssueTradeService
{
    public class FirmSumInfoQueryService
    {
        /// <summary>
        /// 会员总资金查询
        /// </summary>
        /// <returns>会员总资金结果值对象</returns>
        public FirmSumInfoResultVO QueryFirmSumInfoBySync()
        {
            try
            {
                FirmSumInfoResultVO res = QueryFirmSumInfo();
                return res;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // Null means either a thrown error or one of the failures that QueryFirmSumInfo
                // already logged, so the log is the only place the cause appears.
                return null;
            }
        }

        /// <summary>
        /// 会员总资金查询
        /// </summary>
        /// <param name="callback">异步操作方法</param>
        public void QueryFirmSumInfoByAsync(WaitCallback callback)
        {
            // A missing callback is logged, and nothing is queued.
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员总资金信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO espStateVO = new WaitCallStateVO();
            espStateVO.CallBack = callback;
            WaitCallback igc = new WaitCallback(QueryFirmSumInfoState);
            ThreadPool.QueueUserWorkItem(igc, espStateVO);
        }

        private void QueryFirmSumInfoState(object o)
        {
            // There is no separate null check on o: a null state fails when CallBack is read, and
            // the outer catch logs that without calling any callback.
            try
            {
                WaitCallStateVO espStateVO = (WaitCallStateVO)o;
                FirmSumInfoResultVO res;
                try
                {
                    res = QueryFirmSumInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    res = null;
                }
                // The callback gets null when the query threw or QueryFirmSumInfo reported a
                // failure; otherwise it gets the server's FirmSumInfoResultVO typed as object.
                espStateVO.CallBack(res);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// A missing reply or Result and a negative RetCode both return null, but only the negative
        /// RetCode is also handed to SetRetMessage under "IssueTrader". Otherwise the reply's
        /// Result is returned as received.
        /// </summary>
        private FirmSumInfoResultVO QueryFirmSumInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null) 
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("总资金信息查询出错，用户信息为空");
                return null;
            }
            FirmSumInfoRequestVO reqFirmSumFirmInfo = new FirmSumInfoRequestVO();
            reqFirmSumFirmInfo.UserID = userInfo.UserID;
            reqFirmSumFirmInfo.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmSumInfoResponseVO repFirmSumInfo = (FirmSumInfoResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqFirmSumFirmInfo);
            FirmSumInfoResultVO firmInfo = null;
            if (repFirmSumInfo == null || repFirmSumInfo.Result == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("总资金信息查询出错：返回包为空");
            }
            else if (repFirmSumInfo.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repFirmSumInfo.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("总资金信息查询出错：{0}({1})", repFirmSumInfo.Result.RetMessage, repFirmSumInfo.Result.RetCode.ToString()));
            }
            else
            {
                firmInfo = repFirmSumInfo.Result;
            }
            return firmInfo;
        }
    }
}
