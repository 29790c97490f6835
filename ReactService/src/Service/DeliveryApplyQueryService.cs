using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 延后交收申请查询服务
    /// </summary>
    public class DeliveryApplyQueryService
    {
        /// <summary>
        /// 延后交收申请查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryDeliveryApplyByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请查询异步查询出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryApplyState), stateVO);
        }

        private void QueryDeliveryApplyState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<DeliveryApplyCollectionVO> result = QueryDeliveryApply();
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<DeliveryApplyCollectionVO> QueryDeliveryApply()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请查询出错，用户信息为空");
                return null;
            }
            DeliveryApplyQueryRequestVO reqVO = new DeliveryApplyQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            DeliveryApplyQueryResponseVO repVO = (DeliveryApplyQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("延后交收申请查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<DeliveryApplyCollectionVO> list = new List<DeliveryApplyCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.DeliveryApplyInfoList != null)
            {
                list = repVO.ResultList.DeliveryApplyInfoList;
            }
            return list;
        }
    }
}
