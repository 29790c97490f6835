/*
 * Revokes conditional orders on the trading server, one request per order number, and returns the
 * server replies either directly or through a callback on a thread-pool thread. Both public entry
 * points end in ConditionRevoke, which reads the logged-in user from CommonMemoryData and sends
 * each request through the "IssueTrader" communicator held by IssueMemoryData. The async path
 * packs the condition and callback into a WaitCallStateVO, and ConditionRevokeState unpacks it on
 * the pool thread. Failures are logged rather than raised, except null arguments, which throw on
 * the caller's thread.
 */
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System;
using System.Collections.Generic;
using System.Threading;

namespace IssueService.Service
{
    public class ConditionRevokeService
    {
        /// <summary>
        /// 条件下单撤销委托单（同步）
        /// </summary>
        /// <param name="conditionRevokeConditionVO">条件下单撤销委托单条件值对象</param>
        /// <returns></returns>
        public List<ConditionRevokeResponseVO> ConditionRevokeBySync(ConditionRevokeConditionVO conditionRevokeConditionVO)
        {
            // This check sits outside the try, so a null condition reaches the caller as an
            // ArgumentException instead of being logged.
            if (conditionRevokeConditionVO == null)
                throw new ArgumentException("同步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");

            try
            {
                List<ConditionRevokeResponseVO> res = ConditionRevoke(conditionRevokeConditionVO);
                return res;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing user or a null order-number list, is logged
                // and becomes an empty list, so callers cannot tell it apart from a request with
                // no order numbers.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return new List<ConditionRevokeResponseVO>();
            }
        }

        /// <summary>
        /// 条件下单撤销委托单（异步）
        /// </summary>
        /// <param name="conditionRevokeConditionVO">条件下单撤销委托单条件值对象</param>
        /// <param name="callback">异步处理方法</param>
        public void ConditionRevokeByAsync(ConditionRevokeConditionVO conditionRevokeConditionVO, WaitCallback callback)
        {
            // Both arguments are checked here, before queuing, so the caller sees the exception
            // while still on its own thread.
            if (conditionRevokeConditionVO == null)
                throw new ArgumentException("异步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");
            if (callback == null)
                throw new ArgumentException("异步条件下单撤销委托单出错，参数callback值为null");

            WaitCallStateVO espStateVO = new WaitCallStateVO();
            espStateVO.RequestCondition = conditionRevokeConditionVO;
            espStateVO.CallBack = callback;
            WaitCallback igc = new WaitCallback(ConditionRevokeState);
            ThreadPool.QueueUserWorkItem(igc, espStateVO);
        }

        private void ConditionRevokeState(object o)
        {
            if (o == null) throw new Exception("条件下单撤销委托单出错,参数为空");

            // This runs on a pool thread with nobody to catch an exception, so it logs instead of
            // rethrowing; a failed request hands the callback an empty list, as the sync call returns.
            try
            {
                WaitCallStateVO espStateVO = (WaitCallStateVO)o;
                ConditionRevokeConditionVO conditionRevokeConditionVO = (ConditionRevokeConditionVO)espStateVO.RequestCondition;
                List<ConditionRevokeResponseVO> res;
                try
                {
                    res = ConditionRevoke(conditionRevokeConditionVO);
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    res = new List<ConditionRevokeResponseVO>();
                }
                // The callback receives the list typed as object and must cast it back to
                // List<ConditionRevokeResponseVO>.
                espStateVO.CallBack(res);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sends one revoke request per entry in ConditionOrderNo, reusing a single request object
        /// whose ConditionOrderNo is overwritten on each pass, and collects the replies in input
        /// order. A null reply is logged and skipped, while a reply with a negative RetCode is
        /// still added, so the result can be shorter than the input and may hold failures. Example:
        /// for order numbers [n1, n2, n3], where n2 gets no reply, the list holds two responses; an
        /// empty input sends nothing and returns an empty list.
        /// </summary>
        private List<ConditionRevokeResponseVO> ConditionRevoke(ConditionRevokeConditionVO ConditionRevokeReqVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null) throw new Exception("条件下单撤销委托单出错，用户信息为空");
            List<ConditionRevokeResponseVO> repCondRevokeList = new List<ConditionRevokeResponseVO>();
            ConditionRevokeRequestVO reqCondRevoke = new ConditionRevokeRequestVO();
            reqCondRevoke.UserID = userInfo.UserID;
            reqCondRevoke.CustomerID = ConditionRevokeReqVO.CustomerID;
            reqCondRevoke.SessionID = userInfo.UserLogoedInfo.SessionID;
            for (int i = 0; i < ConditionRevokeReqVO.ConditionOrderNo.Count; i++)
            {
                reqCondRevoke.ConditionOrderNo = ConditionRevokeReqVO.ConditionOrderNo[i];
                ConditionRevokeResponseVO repCondRevoke = (ConditionRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqCondRevoke);
                if (repCondRevoke == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("条件下单撤销委托单出错：返回包为空");
                    continue;
                }
                if (repCondRevoke.Result.RetCode < 0)
                {
                    // The failure goes to IssueMemoryData under the "IssueTrader" name as well as
                    // to the log, but it is not removed from the result, so callers must check
                    // RetCode in each returned response.
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repCondRevoke.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("条件下单撤销委托单出错：{0}({1})", repCondRevoke.Result.RetMessage, repCondRevoke.Result.RetCode.ToString()));
                }
                repCondRevokeList.Add(repCondRevoke);
            }
            return repCondRevokeList;
        }
    }
}
