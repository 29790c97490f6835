using System;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 延后交收申请服务
    /// </summary>
    public class DeliveryApplyService
    {
        /// <summary>
        /// 延后交收申请(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void DeliveryApplyByAsync(DeliveryApplyConditionVO conditionVO, WaitCallback callback)
        {
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请异步出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryApplyState), stateVO);
        }

        private void DeliveryApplyState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                DeliveryApplyResponseVO result = DeliveryApply((DeliveryApplyConditionVO)state.RequestCondition);
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private DeliveryApplyResponseVO DeliveryApply(DeliveryApplyConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请出错，用户信息为空");
                return null;
            }
            DeliveryApplyRequestVO reqVO = new DeliveryApplyRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.HoldID = conditionVO.HoldID;
            reqVO.BillID = conditionVO.BillID;
            reqVO.DeliveryQty = conditionVO.DeliveryQty;
            DeliveryApplyResponseVO repVO = (DeliveryApplyResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("延后交收申请出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                // The refused reply is handed back with the text of its error code.
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("延后交收申请出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
            }
            return repVO;
        }
    }
}
