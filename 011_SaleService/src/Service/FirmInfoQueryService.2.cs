/*
 * Fetches the member information of the logged-in user from the trading server, in one of two
 * ways. QueryFirmInfoBySync runs directly; QueryFirmInfoByAsync works on a thread pool thread and
 * hands the result to a callback. Both go through QueryFirmInfo, which builds a FirmInfoRequestVO
 * from the current user's ID and session, sends it over the "SaleTrader" communicator and returns
 * the reply's result object. Every failure is logged and reported to the caller as null rather
 * than as an exception.
 */
using System;
using SaleService.VO;
using SYSCommon.VO.CommonVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.Enum;

namespace SaleService.Service
{
    /// <summary>
    /// 会员信息查询服务
    /// </summary>
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 会员信息查询数据获取
        /// </summary>
        /// <returns>会员信息</returns>
        public FirmInfoResultVO QueryFirmInfoBySync()
        {
            try
            {
                FirmInfoResultVO resultVO = QueryFirmInfo();
                return resultVO;
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }
            // Null here means an exception was logged. QueryFirmInfo also returns null on its own
            // for a missing user or a failed reply, so null covers every kind of failure.
            return null;
        }

        /// <summary>
        /// 会员信息查询数据获取(异步)
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryFirmInfoByAsync(System.Threading.WaitCallback callback)
        {
            if (callback == null)
            {
                // A missing callback is logged and the call returns quietly. Nothing is queued and
                // no exception reaches the caller.
                SaleMemoryData.GetInstance().SaleLogger.Error("会员信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO stateObj = new WaitCallStateVO();
            stateObj.CallBack = callback;
            System.Threading.WaitCallback call = new System.Threading.WaitCallback(QueryFirmInfoState);
            // The state object carries only the callback, since this query takes no
            // caller-supplied condition.
            System.Threading.ThreadPool.QueueUserWorkItem(call, stateObj);
        }

        /// <summary>
        /// 会员信息查询数据获取(异步)
        /// </summary>
        /// <param name="o">参数</param>
        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                // Never hit for state queued by QueryFirmInfoByAsync, which always passes a
                // non-null object.
                SaleMemoryData.GetInstance().SaleLogger.Error("会员信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // If the query throws, the error is logged and the callback gets null; if the
                // callback throws, the error is only logged.
                WaitCallStateVO state = (WaitCallStateVO)o;
                FirmInfoResultVO resultVO;
                try
                {
                    resultVO = QueryFirmInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    resultVO = null;
                }
                state.CallBack(resultVO);
            }
            catch (Exception err)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(err.Message.ToString());
            }
        }

        /// <summary>
        /// 会员信息查询数据获取
        /// </summary>
        /// <returns>会员信息</returns>
        private FirmInfoResultVO QueryFirmInfo()
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("会员信息查询出错，用户信息为空");
                return null;
            }
            FirmInfoRequestVO reqVO = new FirmInfoRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmInfoResponseVO repVO = (FirmInfoResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(reqVO);
            FirmInfoResultVO resultVO = null;
            // A missing reply and a reply without a result are treated alike, so the RetCode check
            // below cannot dereference null.
            if (repVO == null || repVO.Result == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("会员信息查询出错：返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // The failed result is stored under "SaleTrader" before logging. resultVO stays
                // null, so the caller gets null.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", repVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("会员信息查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }
            else
            {
                // The reply's Result is itself the member information returned to the caller,
                // reached only when RetCode is zero or above.
                resultVO = repVO.Result;
            }
            return resultVO;
        }

    }
}
