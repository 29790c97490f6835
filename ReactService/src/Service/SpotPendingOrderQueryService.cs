using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 现货挂单查询服务
    /// </summary>
    public class SpotPendingOrderQueryService
    {
        /// <summary>
        /// 现货挂单查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QuerySpotPendingOrderByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("现货挂单查询异步查询出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySpotPendingOrderState), stateVO);
        }

        private void QuerySpotPendingOrderState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<SpotPendingOrderCollectionVO> result = QuerySpotPendingOrder();
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<SpotPendingOrderCollectionVO> QuerySpotPendingOrder()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("现货挂单查询出错，用户信息为空");
                return null;
            }
            SpotPendingOrderQueryRequestVO reqVO = new SpotPendingOrderQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            SpotPendingOrderQueryResponseVO repVO = (SpotPendingOrderQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("现货挂单查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("现货挂单查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<SpotPendingOrderCollectionVO> list = new List<SpotPendingOrderCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.SpotPendingOrderInfoList != null)
            {
                list = repVO.ResultList.SpotPendingOrderInfoList;
            }
            SpotPendingOrderCollectionHandle.EspecialMemberCollectionAdd(list);
            return list;
        }
    }
}
