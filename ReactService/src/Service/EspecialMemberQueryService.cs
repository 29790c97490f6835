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
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易对手查询异步出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易对手查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryEspecialMemberState), stateVO);
        }

        private void QueryEspecialMemberState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<EspecialMemberCollectionVO> result = QueryEspecialMember((EspecialMemberQueryConditionVO)state.RequestCondition);
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<EspecialMemberCollectionVO> QueryEspecialMember(EspecialMemberQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易对手查询出错，用户信息为空");
                return null;
            }
            EspecialMemberQueryRequestVO reqVO = new EspecialMemberQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.IsGetDefault = conditionVO.IsGetDefault;
            EspecialMemberQueryResponseVO repVO = (EspecialMemberQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易对手查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("交易对手查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<EspecialMemberCollectionVO> list = new List<EspecialMemberCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.EspecialMemberQueryList != null)
            {
                list = repVO.ResultList.EspecialMemberQueryList;
            }
            // The default counterparties and the whole list are kept apart.
            if (conditionVO.IsGetDefault == 1)
            {
                EspecialMemberCollectionHandle.EspecialMemberCollectionAdd(list);
            }
            else
            {
                System.Collections.Hashtable allMember = new System.Collections.Hashtable();
                foreach (EspecialMemberCollectionVO member in list)
                {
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
