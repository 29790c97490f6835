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
    /// 会员持仓汇总查询服务
    /// </summary>
    public class FirmHoldSumQueryService
    {
        /// <summary>
        /// 会员持仓汇总查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the query failed</param>
        public void QueryFirmHoldSumByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员持仓汇总查询异步查询出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmHoldSumState), stateVO);
        }

        private void QueryFirmHoldSumState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<FirmHoldSumCollectionVO> result = QueryFirmHoldSum();
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<FirmHoldSumCollectionVO> QueryFirmHoldSum()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员持仓汇总查询出错，用户信息为空");
                return null;
            }
            FirmHoldSumQueryRequestVO reqVO = new FirmHoldSumQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmHoldSumQueryResponseVO repVO = (FirmHoldSumQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员持仓汇总查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("会员持仓汇总查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<FirmHoldSumCollectionVO> list = new List<FirmHoldSumCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.FirmHoldSumList != null)
            {
                list = repVO.ResultList.FirmHoldSumList;
            }
            Dictionary<string, FirmHoldSumCollectionVO> firmHoldSumCollection = new Dictionary<string, FirmHoldSumCollectionVO>();
            foreach (FirmHoldSumCollectionVO firmHoldSum in list)
            {
                firmHoldSumCollection[firmHoldSum.CommodityID] = firmHoldSum;
            }
            FirmHoldSumCollectionHandle.FirmHoldSumCollectionAdd(firmHoldSumCollection);
            return list;
        }
    }
}
