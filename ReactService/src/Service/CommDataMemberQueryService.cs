/*
 * Fetches quotes for members over the binary channel on a background request. It derives each
 * quote's member and customer prices from the base price and the four spreads. The quotes then go
 * to MemberCommDataColletionHandle, keyed by commodity ID, before the list goes back to the
 * caller. A failed request leaves the handle untouched and yields null.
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
    /// 会员行情查询服务 (binary)
    /// </summary>
    public class CommDataMemberQueryService
    {
        /// <summary>
        /// 行情查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called with the quote list, or null when the query failed</param>
        public void QueryCommDataMemberByAsync(CommDataMemberQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("异步查询会员行情出错，参数{0}值为空", conditionVO, callback, QueryCommDataMember);
        }

        private List<CommDataMemberCollectionVO> QueryCommDataMember(CommDataMemberQueryConditionVO conditionVO)
        {
            // The lambda builds the request from the user information that SendBinary hands it, so
            // only the commodity ID comes from the condition.
            CommDataMemberQueryResponseVO repVO = ServiceRequest.SendBinary<CommDataMemberQueryResponseVO>("会员行情查询", userInfo =>
            {
                CommDataMemberQueryRequestVO reqVO = new CommDataMemberQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.CommodityID = conditionVO.CommodityID;
                return reqVO;
            });
            // A missing reply or a negative RetCode ends the query with null before anything is
            // cached.
            if (repVO == null || repVO.RetCode < 0)
            {
                return null;
            }
            List<CommDataMemberCollectionVO> list = repVO.ResultList.CommDataMemberList;
            Dictionary<string, CommDataMemberCollectionVO> commDataMemberCollection = new Dictionary<string, CommDataMemberCollectionVO>();
            foreach (CommDataMemberCollectionVO commDataMember in list)
            {
                // The reply carries the base price and the spreads; the member's prices and its
                // customers' prices are the base price plus the spreads.
                commDataMember.BuyPrice = commDataMember.BasePrice + commDataMember.MemberBuyPriceDotDiff;
                commDataMember.SellPrice = commDataMember.BasePrice + commDataMember.MemberSellPriceDotDiff;
                // Example: BasePrice 100.0 with SMemberBuyPriceDotDiff 1.5 gives CustomerBuyPrice
                // 101.5; the rows are changed in place, so the returned list carries the same
                // derived prices.
                commDataMember.CustomerBuyPrice = commDataMember.BasePrice + commDataMember.SMemberBuyPriceDotDiff;
                commDataMember.CustomerSellPrice = commDataMember.BasePrice + commDataMember.SMemberSellPriceDotDiff;
                // When rows share a commodity ID, the last one stays in the dictionary, while the
                // returned list keeps all of them.
                commDataMemberCollection[commDataMember.CommodityID] = commDataMember;
            }
            MemberCommDataColletionHandle.CommDataMemberCollectionAdd(commDataMemberCollection);
            return list;
        }
    }
}
