/*
 * Fetches quotes over the binary channel on a background request, indexes the returned rows by
 * commodity ID for CommDataCollectionHandle and hands the same list back. A missing reply or a
 * negative return code yields null and stores nothing.
 */
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.VO;

namespace ReactService.Service
{
    /// <summary>
    /// 交易员行情查询服务 (binary)
    /// </summary>
    public class CommDataQueryService
    {
        /// <summary>
        /// 行情查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called with the quote list, or null when the query failed</param>
        public void QueryCommDataByAsync(CommDataQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("异步查询行情出错，参数{0}值为空", conditionVO, callback, QueryCommData);
        }

        private List<CommDataCollectionVO> QueryCommData(CommDataQueryConditionVO conditionVO)
        {
            // Only the commodity ID comes from the condition; the user ID and session ID come from
            // the user information that SendBinary passes to the lambda.
            CommDataQueryResponseVO repVO = ServiceRequest.SendBinary<CommDataQueryResponseVO>("行情查询", userInfo =>
            {
                CommDataQueryRequestVO reqVO = new CommDataQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                return reqVO;
            });
            if (repVO == null || repVO.RetCode < 0)
            {
                return null;
            }
            List<CommDataCollectionVO> list = repVO.ResultList.CommDataList;
            Dictionary<string, CommDataCollectionVO> commDataCollection = new Dictionary<string, CommDataCollectionVO>();
            foreach (CommDataCollectionVO commData in list)
            {
                // A later row with the same commodity ID overwrites an earlier one, so the
                // dictionary may hold fewer entries than the list.
                commDataCollection[commData.CommodityID] = commData;
            }
            CommDataCollectionHandle.CommDataCollectionAdd(commDataCollection);
            return list;
        }
    }
}
