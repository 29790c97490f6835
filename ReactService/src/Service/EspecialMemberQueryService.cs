/*
 * Queries trading counterparties on a background request and caches the result in one of two
 * handles, chosen by IsGetDefault. The default counterparties go to EspecialMemberCollectionHandle
 * as the list; any other query goes to AllEspecialMemberCollectionHandle as a Hashtable keyed by
 * member ID. The reply's list goes back to the caller either way, and a query without a list
 * returns null and stores nothing.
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
    /// 交易对手查询服务
    /// </summary>
    public class EspecialMemberQueryService
    {
        /// <summary>
        /// 交易对手查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryEspecialMemberByAsync(EspecialMemberQueryConditionVO conditionVO, WaitCallback callback)
        {
            ServiceRequest.Start("交易对手查询异步出错，参数{0}值为空", conditionVO, callback, QueryEspecialMember);
        }

        private List<EspecialMemberCollectionVO> QueryEspecialMember(EspecialMemberQueryConditionVO conditionVO)
        {
            List<EspecialMemberCollectionVO> list = ServiceRequest.QueryList<EspecialMemberQueryResponseVO, EspecialMemberCollectionVO>("交易对手查询", userInfo =>
            {
                EspecialMemberQueryRequestVO reqVO = new EspecialMemberQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                reqVO.IsGetDefault = conditionVO.IsGetDefault;
                return reqVO;
            }, x => x.Result, x => x.ResultList == null ? null : x.ResultList.EspecialMemberQueryList);
            if (list == null)
            {
                return null;
            }
            // The default counterparties and the whole list are kept apart.
            if (conditionVO.IsGetDefault == 1)
            {
                // Only the value 1 selects this branch; 0 or any other value falls through to the
                // table.
                EspecialMemberCollectionHandle.EspecialMemberCollectionAdd(list);
            }
            else
            {
                System.Collections.Hashtable allMember = new System.Collections.Hashtable();
                foreach (EspecialMemberCollectionVO member in list)
                {
                    // The first row for an ID is kept and later duplicates are skipped, because
                    // Hashtable.Add throws on an existing key; for example, IDs X, Y, X store the
                    // first X and Y.
                    if (!allMember.ContainsKey(member.EspecialMemberID))
                    {
                        allMember.Add(member.EspecialMemberID, member);
                    }
                }
                AllEspecialMemberCollectionHandle.AllEspecialMemberCollectionAdd(allMember);
            }
            return list;
        }
    }
}
