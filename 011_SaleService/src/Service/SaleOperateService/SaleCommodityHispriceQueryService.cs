/*
 * Asks the trade server for a commodity's price history, using the start time, direction and
 * record count from a condition object. The synchronous call returns the response directly. The
 * asynchronous call packs the condition and callback into a WaitCallStateVO and runs the same
 * query on a pool thread, passing the response, or null after an exception, to the callback. A
 * response with a negative RetCode is logged but still returned.
 */
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilLog;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 商品历史价格查询
    /// </summary>
    public class SaleCommodityHispriceQueryService
    {
        /// <summary>
        /// 同步查询商品历史价格资金记录
        /// </summary>
        /// <returns></returns>
        public SaleCommodityHispriceQueryResponseVO SaleCommodityHispriceQueryBySync(SaleCommodityHispriceQueryConditionVO condition)
        {
            // A null condition returns null before any request is built.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询商品历史价格出错，参数condition值为null");
                return null;
            }
            try
            {
                return SaleCommodityHispriceQueryInfo(condition);
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("同步查询商品历史价格出错:{0}", ex.Message.ToString()));
            }
            return null;
        }
        /// <summary>
        /// 异步查询商品历史价格记录
        /// </summary>
        /// <returns></returns>
        public void SaleCommodityHispriceQueryByAsync(SaleCommodityHispriceQueryConditionVO condition, WaitCallback callback)
        {
            // With a null condition or callback, nothing is queued, so the callback is never
            // invoked.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询商品历史价格出错，参数为null");
                return;
            }
            WaitCallStateVO stateObj = new WaitCallStateVO();
            stateObj.RequestCondition = condition;
            stateObj.CallBack = callback;
            WaitCallback waitCallbackObj = new WaitCallback(SaleCommodityHispriceQueryInfoState);
            ThreadPool.QueueUserWorkItem(waitCallbackObj, stateObj);
        }
        /// <summary>
        /// 异步查询商品历史价格资金记录
        /// </summary>
        /// <returns></returns>
        private void SaleCommodityHispriceQueryInfoState(object o)
        {
            try
            {
                // The inner catch still delivers null to the callback when the query throws; the
                // outer catch covers the casts and exceptions thrown by the callback.
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleCommodityHispriceQueryConditionVO conditionObj = (SaleCommodityHispriceQueryConditionVO)state.RequestCondition;
                SaleCommodityHispriceQueryResponseVO resultCollectionRs;
                try
                {
                    resultCollectionRs = SaleCommodityHispriceQueryInfo(conditionObj);
                }
                catch (System.Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    resultCollectionRs = null;
                }
                state.CallBack.Invoke(resultCollectionRs);
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 商品历史价格查询
        /// </summary>
        /// <returns></returns>
        private SaleCommodityHispriceQueryResponseVO SaleCommodityHispriceQueryInfo(SaleCommodityHispriceQueryConditionVO condition)
        {
            SaleCommodityHispriceQueryRequestVO req = new SaleCommodityHispriceQueryRequestVO();
            req.CommodityID = condition.Commodity;
            req.StartTime = condition.StartTime;
            // Convert throws when the condition's value cannot be converted or does not fit, for
            // example a Direction of 40000, which is beyond the Int16 range; the callers' catch
            // blocks turn that into null.
            req.Direction = System.Convert.ToInt16(condition.Direction);
            req.RecordCount = System.Convert.ToInt64(condition.RecordCount);
            SaleCommodityHispriceQueryResponseVO reponseVo =
                (SaleCommodityHispriceQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(req);
 
            if (reponseVo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询商品历史价格出错，返回包为空");
            }
            else if (reponseVo.Result.RetCode < 0)
            {
                // On a negative RetCode the result is stored under the "SaleDelivery"
                // return-message key and logged with its code.
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", reponseVo.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("查询商品历史价格出错：{0}({1})", reponseVo.Result.RetMessage, reponseVo.Result.RetCode.ToString()));
            }
 
            // The response is returned even when RetCode is negative, so callers must check
            // Result.RetCode themselves; only a missing reply gives null.
            return reponseVo;
        }
    }
}
