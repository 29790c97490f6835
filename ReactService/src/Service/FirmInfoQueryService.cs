using System;
using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Handle;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 账户信息查询服务
    /// </summary>
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 账户信息查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the FirmInfoQueryResultVO, or null when the query failed</param>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("账户信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO stateObj = new WaitCallStateVO();
            stateObj.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmInfoState), stateObj);
        }

        private void QueryFirmInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                FirmInfoQueryResultVO resultVO = QueryFirmInfo();
                state.CallBack(resultVO);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private FirmInfoQueryResultVO QueryFirmInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("账户信息查询出错，用户信息为空");
                return null;
            }
            FirmInfoQueryRequestVO reqVO = new FirmInfoQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmInfoQueryResponseVO repVO = (FirmInfoQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("账户信息查询出错：返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("账户信息查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            FirmInfoCollectionHandle.FirmInfoCollectionAdd(repVO.Result);
            return repVO.Result;
        }
    }
}
