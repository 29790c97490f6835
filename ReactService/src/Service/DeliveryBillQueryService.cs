using System;
using System.Collections.Generic;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 交收仓单查询服务
    /// </summary>
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 交收仓单查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryDeliveryBillByAsync(DeliveryBillQueryConditionVO conditionVO, WaitCallback callback)
        {
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收仓单查询异步出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收仓单查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryBillState), stateVO);
        }

        private void QueryDeliveryBillState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<DeliveryBillCollectionVO> result = QueryDeliveryBill((DeliveryBillQueryConditionVO)state.RequestCondition);
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<DeliveryBillCollectionVO> QueryDeliveryBill(DeliveryBillQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收仓单查询出错，用户信息为空");
                return null;
            }
            DeliveryBillQueryRequestVO reqVO = new DeliveryBillQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.sessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = conditionVO.CommodityID;
            reqVO.DeliveryQty = conditionVO.DeliveryQty;
            DeliveryBillQueryResponseVO repVO = (DeliveryBillQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收仓单查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("交收仓单查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<DeliveryBillCollectionVO> list = new List<DeliveryBillCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.DeliveryBillInfoList != null)
            {
                list = repVO.ResultList.DeliveryBillInfoList;
            }
            return list;
        }
    }
}
