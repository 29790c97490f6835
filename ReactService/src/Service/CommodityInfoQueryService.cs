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
    /// 商品信息查询服务
    /// </summary>
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// 商品信息查询(异步)
        /// </summary>
        /// <param name="conditionVO">条件</param>
        /// <param name="callback">回调函数: called on a pool thread with the result, or null when the request failed</param>
        public void QueryCommodityByAsync(CommodityInfoQueryConditionVO conditionVO, WaitCallback callback)
        {
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("商品信息查询异步出错，参数conditionVO值为空");
                return;
            }
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("商品信息查询异步出错，参数callback值为空");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = conditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCommodityInfoState), stateVO);
        }

        private void QueryCommodityInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<CommodityCollectionVO> result = QueryCommodityInfo((CommodityInfoQueryConditionVO)state.RequestCondition);
                state.CallBack(result);
            }
            catch (Exception err)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
            }
        }

        private List<CommodityCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO conditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }
            CommodityQueryRequestVO reqVO = new CommodityQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = conditionVO.CommodityID;
            CommodityQueryResponseVO repVO = (CommodityQueryResponseVO)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            if (repVO == null || repVO.Result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("商品信息查询出错，返回包为空");
                return null;
            }
            if (repVO.Result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(repVO.Result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("商品信息查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode));
                return null;
            }
            List<CommodityCollectionVO> list = new List<CommodityCollectionVO>();
            if (repVO.ResultList != null && repVO.ResultList.CommodityList != null)
            {
                list = repVO.ResultList.CommodityList;
            }
            // A query of every commodity replaces the collection; a query of one commodity
            // updates its entry.
            Dictionary<string, CommodityCollectionVO> commodityCollection = new Dictionary<string, CommodityCollectionVO>();
            Dictionary<string, CommodityCollectionVO> oldCollection = CommodityCollectionHandle.GetCommodityCollection();
            if (!string.IsNullOrEmpty(conditionVO.CommodityID) && oldCollection != null)
            {
                commodityCollection = new Dictionary<string, CommodityCollectionVO>(oldCollection);
            }
            foreach (CommodityCollectionVO commodity in list)
            {
                commodityCollection[commodity.CommodityID] = commodity;
            }
            CommodityCollectionHandle.CommodityCollectionAdd(commodityCollection);
            return list;
        }
    }
}
