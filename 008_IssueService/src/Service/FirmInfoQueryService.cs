/*
 * Fetches the member's basic information from the trading server for the logged-in user, either
 * returning it directly or passing it to a callback on a thread-pool thread. Both paths run
 * QueryFirmInfo, which builds a FirmInfoRequestVO from the current user's ID and session and sends
 * it through the "IssueTrader" communicator. Failures are logged and come back as a null result
 * instead of an exception.
 */
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System;
using System.Threading;

namespace IssueService.Service
{
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 会员信息查询
        /// </summary>
        /// <returns>会员基本信息结果值对象</returns>
        public FirmInfoResultVO QueryFirmInfoBySync()
        {
            try
            {
                FirmInfoResultVO res = QueryFirmInfo();
                return res;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // Null covers both thrown errors and the null that QueryFirmInfo returns for a
                // missing user or a failed reply, so the log is the only place the cause appears.
                return null;
            }
        }

        /// <summary>
        /// 会员信息查询
        /// </summary>
        /// <param name="callback">异步处理方法</param>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            // A missing callback is only logged, so the call returns quietly and nothing is
            // queued.
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO espStateVO = new WaitCallStateVO();
            espStateVO.CallBack = callback;
            WaitCallback igc = new WaitCallback(QueryFirmInfoState);
            ThreadPool.QueueUserWorkItem(igc, espStateVO);
        }

        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO espStateVO = (WaitCallStateVO)o;
                FirmInfoResultVO res;
                try
                {
                    res = QueryFirmInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    res = null;
                }
                // The callback runs on the pool thread and gets null when the query threw; if the
                // callback itself throws, the outer catch logs it.
                espStateVO.CallBack(res);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reduces the reply to one of three outcomes: a missing reply or Result is logged and
        /// gives null; a negative RetCode goes to SetRetMessage for "IssueTrader", is logged and
        /// gives null; otherwise the reply's Result is returned as received.
        /// </summary>
        private FirmInfoResultVO QueryFirmInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null) 
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息查询出错，用户信息为空");
                return null;
            }
            FirmInfoRequestVO reqFirmInfo = new FirmInfoRequestVO();
            reqFirmInfo.UserID = userInfo.UserID;
            // A logged-in user whose UserLogoedInfo is null makes this line throw, and the sync
            // and async wrappers catch that and turn it into null.
            reqFirmInfo.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmInfoResponseVO repFirmInfo = (FirmInfoResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqFirmInfo);
            FirmInfoResultVO firmInfo = null;
            if (repFirmInfo == null || repFirmInfo.Result == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息查询出错：返回包为空");
            }
            else if (repFirmInfo.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repFirmInfo.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("会员信息查询出错：{0}({1})", repFirmInfo.Result.RetMessage, repFirmInfo.Result.RetCode.ToString()));
            }
            else
            {
                firmInfo = repFirmInfo.Result;
            }
            return firmInfo;
        }
    }
}
