/*
 * Fetches the account information on a background request, step by step rather than through
 * QueryList, and stores the result in FirmInfoCollectionHandle. IdentityStatus reads the stored
 * value from there to decide whether trading is allowed. Each failing step returns null without
 * touching the stored value.
 */
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Handle;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 账户信息查询服务
    /// </summary>
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 账户信息查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the FirmInfoQueryResultVO, or null when the query failed</param>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("账户信息异步查询出错，参数{0}值为null", callback, QueryFirmInfo);
        }

        private FirmInfoQueryResultVO QueryFirmInfo()
        {
            // CurrentUser is given the query label; a null user ends the query before anything is
            // sent.
            UserInfoVO userInfo = ServiceRequest.CurrentUser("账户信息查询");
            if (userInfo == null)
            {
                return null;
            }
            FirmInfoQueryRequestVO reqVO = new FirmInfoQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The explicit cast lets a null reply through, and GetResponseVO records the
            // connection state from it.
            FirmInfoQueryResponseVO repVO = (FirmInfoQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            // This query logs a missing reply with a colon, unlike the others.
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("账户信息查询出错：返回包为空");
                return null;
            }
            // Only a negative RetCode from CheckResult counts as failure; zero or a positive code
            // lets the result be stored.
            if (ServiceRequest.CheckResult("账户信息查询", repVO.Result).RetCode < 0)
            {
                return null;
            }
            FirmInfoCollectionHandle.FirmInfoCollectionAdd(repVO.Result);
            return repVO.Result;
        }
    }
}
