using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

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
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询会员行情出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询会员行情出错，参数callback值为空");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCommDataMemberState), state);
        }

        private void QueryCommDataMemberState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<CommDataMemberCollectionVO> list = QueryCommDataMember((CommDataMemberQueryConditionVO)state.RequestCondition);
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<CommDataMemberCollectionVO> QueryCommDataMember(CommDataMemberQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员行情查询出错，用户信息为空");
                return null;
            }
            CommDataMemberQueryRequestVO reqVO = new CommDataMemberQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = conditionVO.CommodityID;
            CommDataMemberQueryResponseVO repVO = (CommDataMemberQueryResponseVO)ReactMemoryData.GetInstance().GetBinaryResponseVO(reqVO);
            if (repVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员行情查询出错，返回包为空");
                return null;
            }
            if (repVO.RetCode < 0)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("会员行情查询出错：{0}({1})", repVO.RetMessage, repVO.RetCode));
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
                commDataMember.CustomerBuyPrice = commDataMember.BasePrice + commDataMember.SMemberBuyPriceDotDiff;
                commDataMember.CustomerSellPrice = commDataMember.BasePrice + commDataMember.SMemberSellPriceDotDiff;
                commDataMemberCollection[commDataMember.CommodityID] = commDataMember;
            }
            MemberCommDataColletionHandle.CommDataMemberCollectionAdd(commDataMemberCollection);
            return list;
        }
    }
}
