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
    /// 会员资金查询服务
    /// </summary>
    public class FirmFundsQueryService
    {
        /// <summary>
        /// 会员资金查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryFirmFundsInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员资金查询异步查询出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmFundsState), stateVO);
        }

        private void QueryFirmFundsState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<FirmFundsCollectionVO> result = QueryFirmFunds();
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<FirmFundsCollectionVO> QueryFirmFunds()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员资金查询出错，用户信息为空");
                return null;
            }
            FirmFundsQueryRequestVO reqVO = new FirmFundsQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmFundsQueryResponseVO repVO = (FirmFundsQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员资金查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("会员资金查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<FirmFundsCollectionVO> list = new List<FirmFundsCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.FirmFundsInfoList != null)
            {
                list = repVO.ResultList.FirmFundsInfoList;
            }
            FirmFundsCollectionHandle.FirmFundsCollectionAdd(list);
            return list;
        }
    }
}
