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
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询行情出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("异步查询行情出错，参数callback值为空");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCommDataState), state);
        }

        private void QueryCommDataState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<CommDataCollectionVO> list = QueryCommData((CommDataQueryConditionVO)state.RequestCondition);
                state.CallBack(list);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<CommDataCollectionVO> QueryCommData(CommDataQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("行情查询出错，用户信息为空");
                return null;
            }
            CommDataQueryRequestVO reqVO = new CommDataQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = conditionVO.CommodityID;
            CommDataQueryResponseVO repVO = (CommDataQueryResponseVO)ReactMemoryData.GetInstance().GetBinaryResponseVO(reqVO);
            if (repVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("行情查询出错，返回包为空");
                return null;
            }
            if (repVO.RetCode < 0)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("行情查询出错：{0}({1})", repVO.RetMessage, repVO.RetCode));
                return null;
            }
            List<CommDataCollectionVO> list = repVO.ResultList.CommDataList;
            Dictionary<string, CommDataCollectionVO> commDataCollection = new Dictionary<string, CommDataCollectionVO>();
            foreach (CommDataCollectionVO commData in list)
            {
                commDataCollection[commData.CommodityID] = commData;
            }
            CommDataCollectionHandle.CommDataCollectionAdd(commDataCollection);
            return list;
        }
    }
}
